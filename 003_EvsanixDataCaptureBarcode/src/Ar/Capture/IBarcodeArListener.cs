namespace Evsanix.DataCapture.Barcode.Ar.Capture;

/// <summary>
/// A listener that <see cref="BarcodeAr.AddListener(IBarcodeArListener)"/> registers with the mode.
/// </summary>
public interface IBarcodeArListener
{
    void OnSessionUpdated(BarcodeAr barcodeAr, BarcodeArSession session, Core.Data.IFrameData frameData);
}
