/*
 * Bundles the capture mode, its session and the frame data into a read-only payload for
 * BarcodeCapture's BarcodeScanned and SessionUpdated events; the arguments are not null-checked.
 */
namespace Evsanix.DataCapture.Barcode.Capture;

using Evsanix.DataCapture.Core.Data;

public class BarcodeCaptureEventArgs : global::System.EventArgs
{
    public BarcodeCaptureEventArgs(
        BarcodeCapture barcodeCapture,
        BarcodeCaptureSession session,
        IFrameData frameData
    )
    {
        this.BarcodeCapture = barcodeCapture;
        this.Session = session;
        this.FrameData = frameData;
    }

    public BarcodeCapture BarcodeCapture { get; }
    public BarcodeCaptureSession Session { get; }
    public IFrameData FrameData { get; }
}
