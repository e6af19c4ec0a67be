namespace ObdeVio.DataContracts
{
    /// <summary>A customer's request by session token, with up to two search values.</summary>
    public class CustCheckDataContract
    {
        public string PassKey { get; set; }
        public string Token { get; set; }
        public string Customerid { get; set; }
        public string SearchText { get; set; }
        public string SearchText2 { get; set; }
    }
}
