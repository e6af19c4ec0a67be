/*
 * Groups a sender's names, email, phone number, a recipient and a message as strings that are not
 * validated and start as null.
 */
namespace ObdeVio.DataContracts
{
    public class SendEmailDataContract
    {
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string Recipient { get; set; }
        public string Message { get; set; }

    }
}
