/*
 * Declares brushes for each pick state in the rectangular highlight style, with a get and set pair
 * for the normal brush and another for the selected brush; the setters take the brush before the
 * state.
 */
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Internals;

internal interface IBarcodePickViewHighlightStyleRectangular : IOwnedBy<BarcodePickViewHighlightStyleRectangular>
{
    Brush GetBrushForState(BarcodePickState state);
    void SetBrushForState(Brush brush, BarcodePickState state);
    Brush GetSelectedBrushForState(BarcodePickState state);
    void SetSelectedBrushForState(Brush brush, BarcodePickState state);
}
