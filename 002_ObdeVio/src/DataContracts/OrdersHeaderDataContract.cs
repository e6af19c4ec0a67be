namespace ObdeVio.DataContracts
{
    /// <summary>An order's header as the app sends it (E:GetSuperMarketDealsCoupon).</summary>
    public class OrdersHeaderDataContract
    {
        public string PassKey { get; set; }
        public string Token { get; set; }
        public string Status { get; set; }
    }
}
