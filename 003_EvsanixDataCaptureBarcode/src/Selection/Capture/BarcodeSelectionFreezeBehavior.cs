/*
 * Freeze behaviors: manual only, or manual and automatic, numbered explicitly 0 and 1.
 */
namespace Evsanix.DataCapture.Barcode.Selection.Capture;

public enum BarcodeSelectionFreezeBehavior
{
    Manual = 0,
    ManualAndAutomatic = 1
}
