/*
 * Declares a callback that receives product-provider results as a list of callback items.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Data.Internals;

internal interface IBarcodePickProductProviderCallback : IOwnedBy<BarcodePickProductProviderCallback>
{
    void OnData(IList<BarcodePickProductProviderCallbackItem> data);
}
