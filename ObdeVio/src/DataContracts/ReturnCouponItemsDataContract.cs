/*
 * Groups one coupon's values for an item as string auto-properties, including flags, discount,
 * date and count. Nothing here parses or checks them, so callers must convert values such as
 * ToDate or CountPerCustomer themselves.
 */
namespace ObdeVio.DataContracts
{
    public class ReturnCouponItemsDataContract
    {
        public string CountPerCustomer { get; set; }
        public string CouponDescr { get; set; }
        public string CouponDescrLong { get; set; }
        public string CouponID { get; set; }
        public string Discount { get; set; }
        public string IfCoupon { get; set; }
        public string IfTeam { get; set; }
        public string Itemcode { get; set; }
        public string PhotoID { get; set; }
        public string ToDate { get; set; }
        public string discountKategory { get; set; }
    }
}
