/*
 * Wraps a platform IBarcodeBatchSession handed in by code inside the assembly. It exposes the
 * tracked barcodes added, updated and removed in a frame, all tracked barcodes and the frame's
 * sequence id, each read straight from the implementation on every access.
 */
using Evsanix.DataCapture.Barcode.Batch.Capture.Internals;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Batch.Capture;

public class BarcodeBatchSession : IDisposable
{
    public IList<TrackedBarcode> AddedTrackedBarcodes => Implementation.AddedTrackedBarcodes;

    /// <summary>
    /// Removed entries are int identifiers, not TrackedBarcode objects.
    /// </summary>
    public IList<int> RemovedTrackedBarcodes => Implementation.RemovedTrackedBarcodes;

    public IList<TrackedBarcode> UpdatedTrackedBarcodes => Implementation.UpdatedTrackedBarcodes;

    public IDictionary<int, TrackedBarcode> TrackedBarcodes => Implementation.TrackedBarcodes;

    public long FrameSequenceId => Implementation.FrameSequenceId;

    private readonly PlatformSafeWrapper<IBarcodeBatchSession> native;

    private IBarcodeBatchSession Implementation => native.Implementation;

    /// <summary>
    /// Only code inside the assembly can wrap an implementation, and null is rejected before
    /// wrapping.
    /// </summary>
    internal BarcodeBatchSession(IBarcodeBatchSession implementation)
    {
        var validImplementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
        native = new PlatformSafeWrapper<IBarcodeBatchSession>(validImplementation);
        native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Forwards to the implementation, and this wrapper keeps no state of its own.
    /// </summary>
    public void Reset() => Implementation.Reset();

    public void Dispose() => ((IDisposable)Implementation).Dispose();
}
