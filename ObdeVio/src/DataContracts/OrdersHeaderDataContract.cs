/*
 * A plain property bag. SaleDate, Amount and DeliveryDate are strings, so their format is whatever
 * the caller writes. IfOkFromService and ServiceResponse carry a reply's status.
 */
namespace ObdeVio.DataContracts
{
    /// <summary>An order's header as the app sends it (E:GetSuperMarketDealsCoupon).</summary>
    public class OrdersHeaderDataContract
    {
        public string PassKey { get; set; }
        public string Token { get; set; }
        public string Status { get; set; }
        public int Id { get; set; }
        public string SaleDate { get; set; }
        public string Amount { get; set; }
        public string DeliveryDate { get; set; }
        public string SAddress { get; set; }
        public bool IfOkFromService { get; set; }
        public string ServiceResponse { get; set; }
    }
}
