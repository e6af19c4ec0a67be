namespace ObdeVio.DataContracts
{
    /// <summary>The server's plain answer: whether it went well, its message or link.</summary>
    public class BasicResponseDataContract
    {
        public bool IfOkFromService { get; set; }
        public string ServiceResponse { get; set; }
        public string ReturnAnswerFromService { get; set; }
        public bool IsCustomerEnable { get; set; }
        public bool Checker { get; set; }
        public string Message { get; set; }
    }
}
