namespace ObdeVio.DataContractsEshop
{
    /// <summary>A card payment: the request for its checkout page and, after it, the transaction's codes.</summary>
    public class VivaTransactionDataContract
    {
        public string PassKey { get; set; }
        public string Token { get; set; }
        public decimal Amount { get; set; }
        public string chargeToken { get; set; }
        public string bearerToken { get; set; }
        public bool Installments { get; set; }
        public bool IfIris { get; set; }
        public string OrderCode { get; set; }
        public string customerTrns { get; set; }
    }
}
