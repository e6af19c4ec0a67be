/*
 * Exposes a capture-list session's results as six lists, each forwarded from a wrapped
 * IBarcodeCountCaptureListSession. Internal code constructs it with a non-null implementation, and
 * the constructor registers this object as that implementation's owner.
 */
using Evsanix.DataCapture.Barcode.Count.Capture.List.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Barcode.Batch.Data;

namespace Evsanix.DataCapture.Barcode.Count.Capture.List;

public class BarcodeCountCaptureListSession : global::System.IDisposable
{
    private readonly PlatformSafeWrapper<IBarcodeCountCaptureListSession> native;

    IBarcodeCountCaptureListSession Implementation => this.native.Implementation;

    internal BarcodeCountCaptureListSession(IBarcodeCountCaptureListSession implementation)
    {
        implementation = ArgumentValidation.RequireNotNull(implementation);
        this.native = new PlatformSafeWrapper<IBarcodeCountCaptureListSession>(implementation);
        this.native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Correct, wrong, accepted and rejected entries are TrackedBarcode values. Each getter returns
    /// the implementation's list directly, with no copy.
    /// </summary>
    public global::System.Collections.Generic.IList<TrackedBarcode> CorrectBarcodes =>
        this.Implementation.CorrectBarcodes;

    public global::System.Collections.Generic.IList<TrackedBarcode> WrongBarcodes =>
        this.Implementation.WrongBarcodes;

    /// <summary>
    /// Missing entries are typed as TargetBarcode, which carries data and a quantity, rather than
    /// as scanned barcodes.
    /// </summary>
    public global::System.Collections.Generic.IList<TargetBarcode> MissingBarcodes =>
        this.Implementation.MissingBarcodes;

    /// <summary>
    /// Additional entries are plain Barcode objects, a different type from the tracked lists.
    /// </summary>
    public global::System.Collections.Generic.IList<Evsanix.DataCapture.Barcode.Data.Barcode> AdditionalBarcodes =>
        this.Implementation.AdditionalBarcodes;

    public global::System.Collections.Generic.IList<TrackedBarcode> AcceptedBarcodes =>
        this.Implementation.AcceptedBarcodes;

    public global::System.Collections.Generic.IList<TrackedBarcode> RejectedBarcodes =>
        this.Implementation.RejectedBarcodes;

    /// <exclude/>
    public void Dispose() => this.Implementation.Dispose();
}
