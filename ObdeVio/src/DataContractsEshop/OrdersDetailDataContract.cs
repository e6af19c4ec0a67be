namespace ObdeVio.DataContractsEshop
{
    /// <summary>An order line; for the supermarket deals, the deal's discount (or, with none, a message in DravolioOrderID).</summary>
    public class OrdersDetailDataContract
    {
        public string DravolioOrderID { get; set; }
        public string Discount { get; set; }
        public string CouponID { get; set; }
        public string Itemcode { get; set; }
        public string ItemDescr { get; set; }
        public decimal Qty { get; set; }
        public decimal PosPrice { get; set; }
        public string SelectedChop { get; set; }
    }
}
