namespace ObdeVio.DataContracts
{
    /// <summary>The request of the item lists and searches (page in IfWeight, sort in ItemDescr) and the rows of the brand filter answers.</summary>
    public class ItemsCouponsDataContract
    {
        public string PassKey { get; set; }
        public string Zip { get; set; }
        public string Token { get; set; }
        public string Itemcode { get; set; }
        public string IfWeight { get; set; }
        public string ItemDescr { get; set; }
        public string BrandName { get; set; }
        public string TeamId { get; set; }
        public string ExtraFilter { get; set; }
        public string iffavorites { get; set; }
        public string ifquickbasket { get; set; }
        public int IsNew { get; set; }
        public bool? IfOkFromService { get; set; }
    }
}
