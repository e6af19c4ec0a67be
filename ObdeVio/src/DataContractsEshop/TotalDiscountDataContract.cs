namespace ObdeVio.DataContractsEshop
{
    /// <summary>Asks for the payment vouchers (cubits) checked against the customer's basket.</summary>
    public class TotalDiscountDataContract
    {
        public string PassKey { get; set; }
        public string Token { get; set; }
    }
}
