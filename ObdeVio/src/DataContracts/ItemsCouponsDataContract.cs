namespace ObdeVio.DataContracts
{
    /// <summary>A search or listing of items with their coupons (E:SearchAllItemsWithCouponsV2, E:GetPromoItem…): what to look for and the filters chosen.</summary>
    public class ItemsCouponsDataContract
    {
        public string Token { get; set; }
        public string PassKey { get; set; }
        public string Zip { get; set; }
        public string Itemcode { get; set; }
        public string ItemDescr { get; set; }
        public string IfWeight { get; set; }
        public string TeamId { get; set; }
        public string BrandName { get; set; }
        public string ExtraFilter { get; set; }
        public bool? IfOkFromService { get; set; }
        public int? IsNew { get; set; }
        public string ServiceResponse { get; set; }
    }
}
