/*
 * Supplies default tracked, aimed, selected and selecting brushes for a given basic overlay style,
 * one for each of the overlay's four brush properties.
 */
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Selection.UI.Overlay.Internals;

public interface IBarcodeSelectionBasicOverlayStatic
{
    Brush GetDefaultTrackedBrushForStyle(BarcodeSelectionBasicOverlayStyle style);
    Brush GetDefaultAimedBrushForStyle(BarcodeSelectionBasicOverlayStyle style);
    Brush GetDefaultSelectedBrushForStyle(BarcodeSelectionBasicOverlayStyle style);
    Brush GetDefaultSelectingBrushForStyle(BarcodeSelectionBasicOverlayStyle style);
}
