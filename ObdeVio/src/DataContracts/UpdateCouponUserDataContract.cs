/*
 * Carries ids, a pass key, a token, a coupon id, Qtys and Ifdel, all as strings, so Qtys and Ifdel
 * need parsing before any numeric or boolean use.
 */
namespace ObdeVio.DataContracts
{
    public class UpdateCouponUserDataContract
    {
        public string FormID { get; set; }
        public string PassKey { get; set; }
        public string CustomerID { get; set; }
        public string Token { get; set; }
        public string CouponID { get; set; }
        public string Qtys { get; set; }
        public string Ifdel { get; set; }
    }
}
