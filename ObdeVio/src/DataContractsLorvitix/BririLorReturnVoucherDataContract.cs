
/*
 * Holds two bool flags that default to false and a response string.
 */
namespace ObdeVio.DataContractsLorvitix
{
    public class BririLorReturnVoucherDataContract 
    {
        public bool IfOkFromService { get; set; }
        public bool IsCustomerEnable { get; set; }
        public string ServiceResponse { get; set; }
    }
}
