namespace ObdeVio.DataContracts
{
    /// <summary>A request by customer id and e-mail.</summary>
    public class RequestDataContract
    {
        public string CustomerID { get; set; }
        public string Email { get; set; }
    }
}
