namespace ObdeVio.DataContractsEshop
{
    /// <summary>An order line; for the supermarket deals, the deal's discount (or, with none, a message in DravolioOrderID).</summary>
    public class OrdersDetailDataContract
    {
        public string DravolioOrderID { get; set; }
        public string Discount { get; set; }
    }
}
