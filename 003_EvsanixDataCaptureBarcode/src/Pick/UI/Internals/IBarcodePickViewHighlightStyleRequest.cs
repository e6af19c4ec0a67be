/*
 * Describes what a highlight style request carries: the item data, its product identifier and the
 * current pick state.
 */
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Internals;

internal interface IBarcodePickViewHighlightStyleRequest : IOwnedBy<BarcodePickViewHighlightStyleRequest>
{
    string ItemData { get; }
    string ProductIdentifier { get; }
    BarcodePickState State { get; }
}
