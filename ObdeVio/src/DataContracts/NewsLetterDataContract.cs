namespace ObdeVio.DataContracts
{
    /// <summary>Signs a customer up for the newsletter (E:AddNewEmail).</summary>
    public class NewsLetterDataContract
    {
        public string Token { get; set; }
        public string CustomerID { get; set; }
        public string Pin { get; set; }
        public string Email { get; set; }
    }
}
