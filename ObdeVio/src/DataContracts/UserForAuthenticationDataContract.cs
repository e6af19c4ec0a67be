/*
 * Holds credential values such as email, password, customer id, pin, pass key and token as plain
 * strings, with no checks.
 */
namespace ObdeVio.DataContracts
{
    public class UserForAuthenticationDataContract
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string CustomerID { get; set; }
        public string Pin { get; set; }
        public string PassKey { get; set; }
        public string Token { get; set; }
    }
}
