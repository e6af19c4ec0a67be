/*
 * Holds one order row as settable properties with no logic, keeping order, line-item, coupon,
 * point and marketplace values in one flat shape. Monetary, quantity and point values are nullable
 * numbers, so null means no value was given, unlike OrdersCouponsDataContract, where the same
 * names are strings. Booleans are plain bool and read false when never set.
 */
namespace ObdeVio.DataContracts
{
    public class OrdersDataContract
    {
        public int Id { get; set; }
        public int Storeid { get; set; }
        public string Token { get; set; }
        public string Token_guest { get; set; }
        public string Customerid { get; set; }
        public string SaleDate { get; set; }
        /// <summary>
        /// A new instance holds null here, not 0, and lifted arithmetic carries that through:
        /// Amount + 1m is null while Amount is null, not 1.
        /// </summary>
        public decimal? Amount { get; set; }
        public string Status { get; set; }
        public string SAddress { get; set; }
        public decimal? NewAmount { get; set; }
        public int DetID { get; set; }
        public string Itemcode { get; set; }
        public int PromoId { get; set; }
        public int OfferId { get; set; }
        public decimal? Qty { get; set; }
        public decimal? PosPrice { get; set; }
        public string AnswerOk { get; set; }
        public string DeliveryDate { get; set; }
        public string PassKey { get; set; }
        public string Pin { get; set; }
        public string CouponTeam { get; set; }
        public string CouponID { get; set; }
        public string CouponDiscountKategory { get; set; }
        public decimal? CouponDiscount { get; set; }
        public decimal? AmountWithCoupon { get; set; }
        public string CouponToDate { get; set; }
        public string CouponDescr { get; set; }
        /// <summary>
        /// Count and point values use int? rather than decimal?, so a fraction such as 1.5 cannot
        /// be stored in CouponCountPerCustomer, CustomerPoint or AmountPoint, while ItemPoint and
        /// AmountDoublePoint can hold it.
        /// </summary>
        public int? CouponCountPerCustomer { get; set; }
        public string CouponCondition { get; set; }
        public int? CustomerPoint { get; set; }
        public string LastPointMove { get; set; }
        public int? AmountPoint { get; set; }
        public decimal? ItemPoint { get; set; }
        public decimal? AmountDoublePoint { get; set; }
        public string PhotoData { get; set; }
        public bool IfAlcohol { get; set; }
        public bool IfWeight { get; set; }
        public decimal? EvoucherCubitAmount { get; set; }
        public string IfOtherSupplier { get; set; }
        public bool IfOkItemsFromMarketPlace { get; set; }
        public string ErrorTextMarketPlace { get; set; }
        public string ErrorItemsMarketPlace { get; set; }
        public string MarketPlaceDeliveryDaysMax { get; set; }
        public bool IfMonthlyPack { get; set; }
        public bool IfTermsAccepted { get; set; }
        public string TotalizatorValue { get; set; }
        public string LuckyTrolleyAmount { get; set; }
        public bool IsPreAuth { get; set; }
        public bool IfSmartCheckOut { get; set; }
        public string LifeCard { get; set; }
        public string SelectedChop { get; set; }

    }
}
