namespace ObdeVio.DataContracts
{
    /// <summary>A card transaction (L:GetCustomersTransactions); the app numbers the latest ones and keeps their year.</summary>
    public class GetTransactionsHeader
    {
        public string Saledate { get; set; }
        public string SaleYear { get; set; }
        public int AscendingNumberInt { get; set; }
        public string AscendingNumber { get; set; }
        public string TransactionID { get; set; }
        public string CustomerID { get; set; }
        public decimal Amount { get; set; }
        public int Points { get; set; }
        public int Storeid { get; set; }
        public string StoreDescr { get; set; }
    }
}
