namespace ObdeVio.DataContracts
{
    /// <summary>A list of texts from the server (the home page's promo captions).</summary>
    public class OkStringsDataContract
    {
        public bool IfOkFromService { get; set; }
        public List<string> ListOfStrings { get; set; }
    }
}
