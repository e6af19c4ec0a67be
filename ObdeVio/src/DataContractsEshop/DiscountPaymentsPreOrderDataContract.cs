/*
 * Holds one coupon payment line with an optional Amount, dates kept as strings, and a result flag
 * with its error text.
 */
namespace ObdeVio.DataContractsEshop
{
    public class DiscountPaymentsPreOrderDataContract
    {
        public string CreateDate { get; set; }
        public string CouponID { get; set; }
        public string CouponDescr { get; set; }
        /// <summary>
        /// Nullable, so a missing amount stays null rather than reading as 0.
        /// </summary>
        public decimal? Amount { get; set; }
        public string CouponExpireDate { get; set; }
        public bool IfOkFromService { get; set; }
        public string ErrorFromService { get; set; }
    }
}
