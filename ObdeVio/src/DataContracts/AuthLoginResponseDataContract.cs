namespace ObdeVio.DataContracts
{
    /// <summary>E:Login's answer: whether card and PIN were accepted, the login token for E:GetCred, or why not.</summary>
    public class AuthLoginResponseDataContract
    {
        public bool IsAuthSuccessful { get; set; }
        public string Token { get; set; }
        public string ErrorMessage { get; set; }
    }
}
