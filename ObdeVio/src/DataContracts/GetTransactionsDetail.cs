namespace ObdeVio.DataContracts
{
    /// <summary>A line of a card transaction, listed by LorvitixTransactionDetailsPage.</summary>
    public class GetTransactionsDetail
    {
        public string TransactionID { get; set; }
        public string Itemcode { get; set; }
        public string ItemDescr { get; set; }
        public decimal Qty { get; set; }
        public decimal Amount { get; set; }
    }
}
