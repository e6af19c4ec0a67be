/*
 * Collects a new customer's address, contact details, four Ch sex fields and a store id as
 * strings, together with an int code and a bool flag.
 */
namespace ObdeVio.DataContractsEshop
{
    public class CreateNewBririLorDataContract
    {
        public string Address { get; set; }
        public string AddressNo { get; set; }
        public string Area { get; set; }
        public string Ch1Sex  { get; set; }
        public string Ch2Sex { get; set; }
        public string Ch3Sex { get; set; }
        public string Ch4Sex { get; set; }
        public string City { get; set; }
        public string EMail { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MobilePhone { get; set; }
        /// <summary>
        /// A non-nullable int, so it reads 0 when unset, and leading zeros are lost: a code typed
        /// as 0123 is stored as 123.
        /// </summary>
        public int OTPCode { get; set; }
        public string Storeid { get; set; }
        public string Telephone { get; set; }
        public string Zip { get; set; }
        /// <summary>
        /// Defaults to false unless it is set.
        /// </summary>
        public bool IfPrintCard { get; set; }
    }
}
