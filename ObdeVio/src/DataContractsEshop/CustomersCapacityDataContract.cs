/*
 * Holds a customer's delivery and end dates as strings, the store id and remaining time as ints,
 * and bool flags that default to false.
 */
namespace ObdeVio.DataContractsEshop
{
    public class CustomersCapacityDataContract
    {
        public string Customerid { get; set; }
        public string DeliveryDate { get; set; }
        public int Storeid { get; set; }
        public bool IfTakeFromStore { get; set; }
        public string EndDate { get; set; }
        public bool IfBulkTrans { get; set; }
        public string SAddress { get; set; }
        public string SAddressDescr { get; set; }
        /// <summary>
        /// A bare int with no unit given, so 0 is both its default and a possible real value.
        /// </summary>
        public int RemainingTime { get; set; }
        public bool IfOkFromService { get; set; }
        public string ServiceResponse { get; set; }
    }
}
