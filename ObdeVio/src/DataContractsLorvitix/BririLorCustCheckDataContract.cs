/*
 * Bundles a customer id, token, pass key, pin and two search strings, all plain strings that start
 * as null.
 */
namespace ObdeVio.DataContractsLorvitix
{
    public class BririLorCustCheckDataContract
    {
        public string Customerid { get; set; }
        public string Token { get; set; }
        public string PassKey { get; set; }
        public string Pin { get; set; }
        public string SearchText { get; set; }
        public string SearchText2 { get; set; }
    }
}
