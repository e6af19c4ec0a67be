/*
 * Configures a custom-view highlight style: whether views fit the barcode, the custom view
 * provider, the status icon settings, and a minimum highlight width and height as integers.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Internals;

internal interface IBarcodePickViewHighlightStyleCustomView : IOwnedBy<BarcodePickViewHighlightStyleCustomView>
{
    bool FitViewsToBarcode { get; set; }
    IBarcodePickViewHighlightStyleCustomViewProvider CustomViewProvider { get; set; }
    BarcodePickStatusIconSettings StatusIconSettings { get; set; }
    int MinimumHighlightWidth { get; set; }
    int MinimumHighlightHeight { get; set; }
}
