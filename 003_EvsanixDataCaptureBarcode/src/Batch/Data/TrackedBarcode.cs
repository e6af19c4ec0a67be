/*
 * Represents one barcode followed across frames by a BarcodeBatch. It wraps a platform
 * implementation supplied by the library, and its constructor is internal. Location, identifier
 * and decoded barcode are read live from the implementation, so they reflect its current state
 * rather than a snapshot. GetAnchorPosition resolves a named point of the location, and Dispose
 * releases the implementation.
 */
namespace Evsanix.DataCapture.Barcode.Batch.Data;

using Common.Internals;
using Internals;
using Data = Barcode.Data;
using Geometry = Core.Common.Geometry;

/// <summary>
/// Structure containing the information of a tracked barcode.
/// </summary>
public class TrackedBarcode : IDisposable
{
    /// <summary>
    /// Sole state. Every property reads through it on each access.
    /// </summary>
    private readonly PlatformSafeWrapper<ITrackedBarcode> native;

    /// <summary>
    /// Internal, so library code such as the overlays can pass the platform object on.
    /// </summary>
    internal ITrackedBarcode Implementation => this.native.Implementation;

    /// <summary>
    /// Built only by library code from an implementation that already exists.
    /// </summary>
    internal TrackedBarcode(ITrackedBarcode implementation)
    {
        // A null implementation is rejected here, so the wrapper always holds one afterwards.
        var given = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
        // Wraps the implementation so every later access goes through PlatformSafeWrapper.
        this.native = new PlatformSafeWrapper<ITrackedBarcode>(given);
        // Links the platform object back to this managed TrackedBarcode.
        this.native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// The location inside the current preview, in DataCaptureView coordinates.
    /// </summary>
    public Geometry.Quadrilateral Location => this.Implementation.Location;

    /// <summary>
    /// The tracking identifier.
    /// </summary>
    public int Identifier => this.Implementation.Identifier;

    /// <summary>
    /// The barcode that is being tracked.
    /// </summary>
    public Data.Barcode Barcode => this.Implementation.Barcode;

    /// <summary>
    /// Get the position that corresponds to the given anchor inside the barcode's location.
    /// </summary>
    /// <param name="anchor">The corner of the location to get.</param>
    /// <returns>The point corresponding to that anchor, in the view's coordinate system.</returns>
    public Geometry.Point GetAnchorPosition(Geometry.Anchor anchor)
    {
        // Computed by the implementation from the current location, so calls made at different
        // times can return different points as the barcode moves.
        return this.Implementation.GetAnchorPosition(anchor);
    }

    /// <summary>
    /// Releases the platform object. There is no guard here against repeated calls.
    /// </summary>
    public void Dispose()
    {
        // Forwarded directly to the implementation.
        this.Implementation.Dispose();
    }
}
