
/*
 * Holds a full customer profile, covering personal details, up to four Ch entries, pets, address,
 * contact and status, almost entirely as strings. A bool result flag, a response string and an
 * optional int code sit beside the profile. Nothing here validates or converts the values.
 */
namespace ObdeVio.DataContractsLorvitix
{
    public class BririLorCustomersDataContract 
    {
        public string CustomerID { get; set; }
        public string Token { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string FatherName { get; set; }
        public string Sex { get; set; }
        /// <summary>
        /// Kept as text, so comparing or sorting birth dates compares characters rather than dates.
        /// </summary>
        public string BirthDate { get; set; }
        public string FamilyStatus { get; set; }
        /// <summary>
        /// Four fixed pairs of sex and birth date; there is no list, so a fifth entry has no place
        /// to go.
        /// </summary>
        public string Ch1Sex { get; set; }
        public string Ch1BirthDate { get; set; }
        public string Ch2Sex { get; set; }
        public string Ch2BirthDate { get; set; }
        public string Ch3Sex { get; set; }
        public string Ch3BirthDate { get; set; }
        public string Ch4Sex { get; set; }
        public string Ch4BirthDate { get; set; }
        public string Dog { get; set; }
        public string Cat { get; set; }
        public string Animals { get; set; }
        public string Address { get; set; }
        public string AddressNo { get; set; }
        public string Zip { get; set; }
        public string Area { get; set; }
        public string City { get; set; }
        public string Occupation { get; set; }
        public string Telephone { get; set; }
        public string MobilePhone { get; set; }
        public string EMail { get; set; }
        public string ForFuture { get; set; }
        public string Status { get; set; }
        public string Storeid { get; set; }
        public string UpdateDate { get; set; }
        public string UpdateDateSort { get; set; }
        public string ifupdate { get; set; }
        public string Pin { get; set; }
        public string PassKey { get; set; }
        /// <summary>
        /// Non-nullable, so it reads false until set, while ServiceResponse stays null.
        /// </summary>
        public bool IfOkFromService { get; set; }
        public string ServiceResponse { get; set; }
        /// <summary>
        /// Nullable here, so an absent code stays null, unlike the non-nullable OTPCode in
        /// CreateNewBririLorDataContract that reads 0.
        /// </summary>
        public int? OTPCode { get; set; }
    }
}
