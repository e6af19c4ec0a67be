namespace ObdeVio.DataContracts
{
    /// <summary>A line of a card transaction, listed by LorvitixTransactionDetailsPage.</summary>
    public class GetTransactionsDetail
    {
    }
}
