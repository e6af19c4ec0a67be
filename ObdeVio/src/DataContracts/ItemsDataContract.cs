namespace ObdeVio.DataContracts
{
    /// <summary>A request about items or the customer's home feed (carousels, promo items and captions, newsletter).</summary>
    public class ItemsDataContract
    {
        public string Token { get; set; }
        public string PassKey { get; set; }
        public string Zip { get; set; }
        public string Itemcode { get; set; }
        public string ItemDescr { get; set; }
        public bool IfWeight { get; set; }
        public string HashCaption { get; set; }
        public string CustomerID { get; set; }
        public string Pin { get; set; }
        public string Email { get; set; }
        public bool IfOkFromService { get; set; }
    }
}
