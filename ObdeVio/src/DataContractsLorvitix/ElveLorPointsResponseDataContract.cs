
/*
 * Carries a customer's id, token, points and prize values as strings, next to a result flag and
 * two response texts.
 */
namespace ObdeVio.DataContractsLorvitix
{
    public class ElveLorPointsResponseDataContract 
    {
        public string CustomerID { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// Text, so point totals must be parsed before any arithmetic.
        /// </summary>
        public string CustomerPoint { get; set; }
        public string CounterPrize { get; set; }
        public string CustPrize { get; set; }
        public string Pin { get; set; }
        public string MobilePhone { get; set; }
        public bool IfokFromService { get; set; }
        public string ServiceResponse { get; set; }
        public string ServiceResponseEng { get; set; }
    }
}
