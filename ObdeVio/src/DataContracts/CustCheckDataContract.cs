namespace ObdeVio.DataContracts
{
    /// <summary>Looks up a customer (by token or id) with search texts.</summary>
    public class CustCheckDataContract
    {
        public string Token { get; set; }
        public string PassKey { get; set; }
        public string Customerid { get; set; }
        public string SearchText { get; set; }
        public string SearchText2 { get; set; }
    }
}
