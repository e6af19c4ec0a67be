/*
 * Chooses a core brush for the barcode passed in.
 */
namespace Evsanix.DataCapture.Barcode.Selection.UI.Overlay;

public interface IBarcodeSelectionBrushProvider
{
    Core.UI.Style.Brush BrushForBarcode(Barcode.Data.Barcode barcode);
}
