namespace ObdeVio.DataContractsEshop
{
    /// <summary>The e-voucher's status as the e-shop pages name it: the card's voucher contract (balance in ServiceResponse).</summary>
    public class ReturnVoucherDataContract : DataContractsLorvitix.BririLorReturnVoucherDataContract
    {
    }
}
