namespace ObdeVio.DataContracts
{
    /// <summary>A service's yes/no answer with its message (for a card payment, the card's name in NameCard).</summary>
    public class BooleanAnswerDataContract
    {
        public bool IfOkFromService { get; set; }
        public string ServiceResponse { get; set; }
        public string ReturnAnswerFromService { get; set; }
        public string NameCard { get; set; }
    }
}
