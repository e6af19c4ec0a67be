/*
 * Holds one coupon-list row with every value stored as a string, including ids, quantity, dates
 * and flags. Nothing here converts or validates the values, so numeric and date fields keep
 * whatever text was assigned and start as null.
 */
namespace ObdeVio.DataContracts
{
    public class ReturnDistinctCouponListDataContract
    {
        public string CashID { get; set; }
        public string CouponDescr { get; set; }
        public string Couponid { get; set; }
        public string CreateDate { get; set; }
        public string FormID { get; set; }
        public string IfOkFromStore { get; set; }
        public string Ifok { get; set; }
        public string Itemcode { get; set; }
        public string ListID { get; set; }
        public string PassKey { get; set; }
        public string PhotoString { get; set; }
        /// <summary>
        /// Text, not a number, so it must be parsed before any arithmetic.
        /// </summary>
        public string Qty { get; set; }
        public string Storeid { get; set; }
        public string Team { get; set; }
        public string TransID { get; set; }
        public string Updatedate { get; set; }
        public string barcode { get; set; }
    }
}
