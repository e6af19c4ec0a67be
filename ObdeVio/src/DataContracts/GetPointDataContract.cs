namespace ObdeVio.DataContracts
{
    /// <summary>Asks for a card's points or transactions: by the session's token or by card number and PIN.</summary>
    public class GetPointDataContract
    {
        public string Token { get; set; }
        public string CustomerID { get; set; }
        public string Pin { get; set; }
        public string TransactionID { get; set; }
    }
}
