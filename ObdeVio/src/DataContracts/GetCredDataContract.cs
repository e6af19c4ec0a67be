namespace ObdeVio.DataContracts
{
    /// <summary>E:GetCred's answer: the session token (token256).</summary>
    public class GetCredDataContract
    {
        public string CreateTokenCheck { get; set; }
    }
}
