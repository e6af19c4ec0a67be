/*
 * Pairs an item data string with its product identifier, as delivered to the product provider
 * callback.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Data.Internals;

internal interface IBarcodePickProductProviderCallbackItem : IOwnedBy<BarcodePickProductProviderCallbackItem>
{
    string ItemData { get; }
    string ProductIdentifier { get; }
}
