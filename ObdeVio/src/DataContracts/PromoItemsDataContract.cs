/*
 * Holds one promotional item as a flat set of auto-properties with no logic, so each value is read
 * back exactly as it was assigned. Prices, quantities and several flags use nullable types, so a
 * value that was never set stays null instead of reading as 0 or false. Discounts, coupon amounts,
 * dates and counts are kept as strings and are not parsed or range-checked. A bool flag and a
 * response string sit beside the item data, so one instance carries both the item and that result.
 */
using ObdeVio.ViewModels;
using System;
using System.Text.Json.Serialization;

namespace ObdeVio.DataContracts
{
    public class PromoItemsDataContract
    {
        /// <summary>
        /// Id and OfferID are plain ints, so an instance where they were never set reads 0 rather
        /// than null.
        /// </summary>
        public int Id { get; set; }
        public int OfferID { get; set; }
        public string Itemcode { get; set; }
        public string ItemDescr { get; set; }
        /// <summary>
        /// Nullable decimal: null means no price was set, which a caller must tell apart from a
        /// real price of 0.
        /// </summary>
        public decimal? StartPrice { get; set; }
        public bool? IsElveLor { get; set; }
        /// <summary>
        /// Kept as text rather than a number, so any arithmetic on it needs the caller to parse it
        /// first.
        /// </summary>
        public string Discount { get; set; }
        public decimal? PosPrice { get; set; }
        public string OfferDescr { get; set; }
        public string PhotoData { get; set; }
        public string IFPackage { get; set; }
        public string ExtraInfo { get; set; }
        public bool? IfWeight { get; set; }
        public decimal? PassKey { get; set; }
        public string CouponTeam { get; set; }
        public string CouponID { get; set; }
        public string CouponDiscountKategory { get; set; }
        public string CouponDiscount { get; set; }
        public string AmountWithCoupon { get; set; }
        public string CouponToDate { get; set; }
        public string CouponDescr { get; set; }
        public string CouponCountPerCustomer { get; set; }
        public string CouponCondition { get; set; }
        public decimal? MaxQty { get; set; }
        public decimal? ItemQty { get; set; }
        public decimal? OrderQty { get; set; }
        public bool? ifShowItemQty { get; set; }
        public string PhotoLink { get; set; }
        /// <summary>
        /// Non-nullable, so it reads false until set, while ServiceResponse below stays null until
        /// set.
        /// </summary>
        public bool IfOkFromService { get; set; }
        public string ServiceResponse { get; set; }
        public string UserQty { get; set; }
        public bool? IfHasQty { get; set; }
        public string UserAmount { get; set; }
        public string OfferCategoryDescr { get; set; }
        public string ItemDescrLink { get; set; }
        public string PhotoLink2 { get; set; }
        public string PhotoLink3 { get; set; }
        public string PhotoLink4 { get; set; }
        public string PhotoLink5 { get; set; }
        public string PhotoLink6 { get; set; }
        public bool? ifFavorite { get; set; }
        public string Page_Title { get; set; }
        public string Meta_Description { get; set; }
        public string Meta_Image { get; set; }
        public string LateOrder { get; set; }
        public string OtherSupplier { get; set; }
        public string DetailDescription { get; set; }
        public string AttributesHtml { get; set; }
        public string SubItemDescrL2 { get; set; }
        public string SubItemDescrL3 { get; set; }
        public string SubItemDescrL4 { get; set; }
        public string StartPrItemVolume { get; set; }
        public string ItemVolume { get; set; }
        public string Point { get; set; }
        public string BrandNameDesciption { get; set; }
        public string BrandNameLink { get; set; }
        public string PageBanner { get; set; }
        public string PageBannerTitle { get; set; }
        public string PageBannerLink { get; set; }
        public string SubItemDescrL5 { get; set; }
        public string CanonicalUrl { get; set; }
        public string SizeNameSelected { get; set; }
        public bool? isBio { get; set; }
        public bool? isVegan { get; set; }
        public bool? isGlutenFree { get; set; }
        public bool? isHouseHold { get; set; }
        public bool? IsLowPriceFromSupplier { get; set; }
        /// <summary>
        /// Only this string carries the nullable annotation, but at runtime every string property
        /// here can hold null.
        /// </summary>
        public string? Type { get; set; }
        public string PromoMonthDiscount { get; set; }
        public decimal? PricePerUnit { get; set; }
        public string ImageData { get; set; }
        /// <summary>
        /// A string, unlike the bool? flags isBio through IsLowPriceFromSupplier above, so it is
        /// not limited to true, false or null.
        /// </summary>
        public string isEnergy { get; set; }
    }
}
