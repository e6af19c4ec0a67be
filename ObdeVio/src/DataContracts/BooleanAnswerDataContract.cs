/*
 * A flat property bag with no logic. It holds the status pair IfOkFromService and ServiceResponse,
 * then the customer's name, address, phones, e-mail and card name, Ch1Sex to Ch4Sex, and
 * ReturnAnswerFromService. Any member that is never set stays false or null.
 */
namespace ObdeVio.DataContracts
{
    /// <summary>The server's answer: whether it went well, its message, and the customer's details where asked.</summary>
    public class BooleanAnswerDataContract
    {
        public bool IfOkFromService { get; set; }
        public string ServiceResponse { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string AddressNo { get; set; }
        public string Area { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string Telephone { get; set; }
        public string MobilePhone { get; set; }
        public string EMail { get; set; }
        public string NameCard { get; set; }
        public string Ch1Sex { get; set; }
        public string Ch2Sex { get; set; }
        public string Ch3Sex { get; set; }
        public string Ch4Sex { get; set; }
        public string ReturnAnswerFromService { get; set; }
    }
}
