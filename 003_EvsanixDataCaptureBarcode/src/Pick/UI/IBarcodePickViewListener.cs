/*
 * Receives started, freezed, paused and stopped notifications, and each one passes the pick view.
 */
namespace Evsanix.DataCapture.Barcode.Pick.UI;

public interface IBarcodePickViewListener
{
    void OnStarted(BarcodePickView view);
    void OnFreezed(BarcodePickView view);
    void OnPaused(BarcodePickView view);
    void OnStopped(BarcodePickView view);
}
