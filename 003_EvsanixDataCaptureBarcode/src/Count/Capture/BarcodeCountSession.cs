/*
 * Exposes the results of a barcode-count session by forwarding to a wrapped IBarcodeCountSession:
 * the recognized barcodes, the additional barcodes, a frame sequence id and a spatial map.
 * Internal code constructs it with a non-null implementation, and the constructor registers this
 * object as that implementation's owner.
 */
using Evsanix.DataCapture.Barcode.Count.Capture.Internals;
using Evsanix.DataCapture.Barcode.Count.Capture.Map;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture;

public class BarcodeCountSession : global::System.IDisposable
{
    private readonly PlatformSafeWrapper<IBarcodeCountSession> native;

    IBarcodeCountSession Implementation => this.native.Implementation;

    internal BarcodeCountSession(IBarcodeCountSession implementation)
    {
        implementation = ArgumentValidation.RequireNotNull(implementation);
        this.native = new PlatformSafeWrapper<IBarcodeCountSession>(implementation);
        this.native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Returns the implementation's list directly; this class makes no copy.
    /// </summary>
    public global::System.Collections.Generic.IList<Evsanix.DataCapture.Barcode.Data.Barcode> RecognizedBarcodes =>
        this.Implementation.RecognizedBarcodes;

    public global::System.Collections.Generic.IList<Evsanix.DataCapture.Barcode.Data.Barcode> AdditionalBarcodes =>
        this.Implementation.AdditionalBarcodes;

    public long FrameSequenceId => this.Implementation.FrameSequenceId;

    public void Reset() => this.Implementation.Reset();

    public BarcodeSpatialGrid GetSpatialMap() => this.Implementation.GetSpatialMap();

    /// <summary>
    /// Both expected sizes go to the implementation unchecked, so zero or negative values are
    /// handled, or rejected, there.
    /// </summary>
    public BarcodeSpatialGrid GetSpatialMap(int expectedNumberOfRows, int expectedNumberOfColumns) =>
        this.Implementation.GetSpatialMap(expectedNumberOfRows, expectedNumberOfColumns);

    public void Dispose() => this.Implementation.Dispose();
}
