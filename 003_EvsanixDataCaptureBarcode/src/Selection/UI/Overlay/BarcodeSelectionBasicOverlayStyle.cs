/*
 * Basic overlay styles: frame or dot, numbered explicitly 0 and 1.
 */
namespace Evsanix.DataCapture.Barcode.Selection.UI.Overlay;

public enum BarcodeSelectionBasicOverlayStyle
{
    Frame = 0,
    Dot = 1
}
