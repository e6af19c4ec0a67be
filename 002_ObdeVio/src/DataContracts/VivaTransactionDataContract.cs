namespace ObdeVio.DataContracts
{
    /// <summary>A card payment of an order (E:GetVivaOrderSmartCheckOutForMobile, E:CheckOrderSmartCheckOutForMobile).</summary>
    public class VivaTransactionDataContract
    {
        public string Token { get; set; }
        public string PassKey { get; set; }
        public decimal Amount { get; set; }
        public bool Installments { get; set; }
        public bool IfIris { get; set; }
        public string OrderCode { get; set; }
        public string customerTrns { get; set; }
        public string chargeToken { get; set; }
        public string bearerToken { get; set; }
    }
}
