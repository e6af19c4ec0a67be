/*
 * Creates a barcode-count capture list from a listener and a list of target barcodes. Both values
 * are handed to Container as named parameters, and the resolved implementation is wrapped with
 * this object registered as its owner. Dispose forwards to that implementation.
 */
using Evsanix.DataCapture.Barcode.Count.Capture.List.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture.List;

public class BarcodeCountCaptureList : global::System.IDisposable
{
    internal IBarcodeCountCaptureList Implementation => this.native.Implementation;

    readonly PlatformSafeWrapper<IBarcodeCountCaptureList> native;

    /// <summary>
    /// Unlike the session wrappers, this constructor does not null-check its arguments; it passes
    /// listener and targetBarcodes straight to Container.
    /// </summary>
    BarcodeCountCaptureList(
        IBarcodeCountCaptureListListener listener,
        global::System.Collections.Generic.IList<TargetBarcode> targetBarcodes)
    {
        var implementation = Container.Resolve<IBarcodeCountCaptureList>((
            ("listener", listener),
            ("targetBarcodes", targetBarcodes)
        ));
        this.native = new PlatformSafeWrapper<IBarcodeCountCaptureList>(implementation);
        implementation.SetOwner(this);
    }

    public static BarcodeCountCaptureList Create(
        IBarcodeCountCaptureListListener listener,
        global::System.Collections.Generic.IList<TargetBarcode> targetBarcodes) =>
        new BarcodeCountCaptureList(listener, targetBarcodes);

    /// <exclude/>
    public void Dispose() => this.Implementation.Dispose();
}
