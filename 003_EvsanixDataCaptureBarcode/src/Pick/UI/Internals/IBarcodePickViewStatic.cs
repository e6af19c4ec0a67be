/*
 * Reports whether the pick view supports a hardware trigger.
 */
namespace Evsanix.DataCapture.Barcode.Pick.UI.Internals;

internal interface IBarcodePickViewStatic
{
    bool HardwareTriggerSupported { get; }
}
