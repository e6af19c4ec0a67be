/*
 * Lets an app place its own Android views on barcodes tracked by a BarcodeBatch. All work is done
 * by a platform implementation that Container resolves from a named-argument dictionary. Creation
 * always goes through Create, which rejects a null BarcodeBatch, while the view may be absent.
 * Per-barcode view, anchor and offset calls pass the TrackedBarcode through after a null check.
 * The listener and guide flag live on the implementation, and Dispose releases it.
 */
namespace Evsanix.DataCapture.Barcode.Batch.UI.Overlay;

using Android.Views;
using Common.Internals;
using Data;
using Internals;
using Capture;
using Core.Common.Geometry;
using Core.UI;
using Core.UI.Overlay;

/// <summary>
/// An overlay used in conjunction with <see cref="BarcodeBatch"/> to report the barcodes captured inside
/// a context on top of a live preview. Once created, this overlay has to be added to a
/// <see cref="DataCaptureView"/>. Views can be added on top of tracked barcodes by implementing the
/// <see cref="IBarcodeBatchAdvancedOverlayListener"/> protocol.
/// </summary>
public class BarcodeBatchAdvancedOverlay : IDataCaptureOverlay
{
    /// <summary>
    /// Only state of the overlay. Every member forwards through it.
    /// </summary>
    private readonly PlatformSafeWrapper<IBarcodeBatchAdvancedOverlay> native;

    /// <summary>
    /// Private, so code outside this class reaches the overlay only through
    /// IDataCaptureOverlay.GetPlatformSafeWrapper.
    /// </summary>
    private IBarcodeBatchAdvancedOverlay Implementation => this.native.Implementation;

    /// <summary>
    /// Private constructor: Create is the only way in, and it has already validated barcodeBatch.
    /// </summary>
    private BarcodeBatchAdvancedOverlay(BarcodeBatch barcodeBatch, DataCaptureView? view)
    {
        // The dictionary keys "barcodeBatch" and "view" are looked up by name when the
        // implementation is resolved, so renaming them here would break resolution. The view entry
        // may hold null.
        var implementation = Container.Resolve<IBarcodeBatchAdvancedOverlay>(
            new Dictionary<string, object?>()
            {
                { "barcodeBatch", barcodeBatch },
                { "view", view }
            });
        // Store the wrapper before calling SetOwner, which reaches the implementation through it.
        this.native = new (implementation);
        // Links the platform overlay back to this managed object.
        this.native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Builds a new wrapper around the same implementation on every call, so callers share the
    /// platform object but not the wrapper instance.
    /// </summary>
    PlatformSafeWrapper<IDataCaptureOverlay?> IDataCaptureOverlay.GetPlatformSafeWrapper()
    {
        return new PlatformSafeWrapper<IDataCaptureOverlay?>(this.native.Implementation);
    }

    /// <summary>
    /// Creates a new instance of <a class="go-source" to-file="Barcode/Batch/UI/Overlay/BarcodeBatchAdvancedOverlay.swift" to-type="class">BarcodeBatchAdvancedOverlay</a>.
    /// </summary>
    /// <param name="barcodeBatch">BarcodeBatch instance.</param>
    /// <param name="view">The view on which the overlay will be set.</param>
    /// <returns>New instance of <see cref="BarcodeBatchAdvancedOverlay"/>.</returns>
    public static BarcodeBatchAdvancedOverlay Create(BarcodeBatch barcodeBatch, DataCaptureView view)
    {
        // Only barcodeBatch is checked. The view reaches the constructor as given.
        return new BarcodeBatchAdvancedOverlay(
            ArgumentValidation.RequireNotNull(barcodeBatch, nameof(barcodeBatch)),
            view);
    }

    /// <summary>
    /// Creates a new instance of <a class="go-source" to-file="Barcode/Batch/UI/Overlay/BarcodeBatchAdvancedOverlay.swift" to-type="class">BarcodeBatchAdvancedOverlay</a>.
    /// </summary>
    /// <param name="barcodeBatch">BarcodeBatch instance.</param>
    /// <returns>New instance of <see cref="BarcodeBatchAdvancedOverlay"/>.</returns>
    /// <remarks>
    /// Set this overlay on a <see cref="DataCaptureView"/> once you have at least one <see cref="IBarcodeBatchAdvancedOverlayListener"/>
    /// to add views on tracked barcodes. You can obtain an instance of <see cref="DataCaptureView"/> by using
    /// <see cref="DataCaptureView.Create(DataCaptureContext, CameraSettings)"/>.
    /// </remarks>
    public static BarcodeBatchAdvancedOverlay Create(BarcodeBatch barcodeBatch)
    {
        // Passes a null view, so the overlay is created unattached and still has to be added to a
        // DataCaptureView to appear.
        return new BarcodeBatchAdvancedOverlay(
            ArgumentValidation.RequireNotNull(barcodeBatch, nameof(barcodeBatch)),
            null);
    }

    /// <summary>
    /// Gets or sets a listener that passes events to delegates for
    /// adding views on tracked barcodes.
    /// </summary>
    /// <value>The listener.</value>
    public IBarcodeBatchAdvancedOverlayListener? Listener
    {
        // Returns the listener stored on the implementation, or null if none is set.
        get => this.Implementation.Listener;
        // Assigning null is passed through, which leaves the implementation without a listener.
        set => this.Implementation.Listener = value;
    }

    /// <summary>
    /// If true, the overlay shows scan area guides like dimming outside the
    /// scan area and viewfinder rectangle.
    /// </summary>
    /// <value>Whether scan area guides should be displayed or not.</value>
    public bool ShouldShowScanAreaGuides
    {
        // Read from the implementation.
        get => this.Implementation.ShouldShowScanAreaGuides;
        // Forwarded directly; the guides are drawn by the implementation.
        set => this.Implementation.ShouldShowScanAreaGuides = value;
    }

    /// <summary>
    /// Using Native Android or iOS Views, set the view to show on top of a tracked barcode.
    /// </summary>
    /// <param name="trackedBarcode">Barcode for which the view will be set.</param>
    /// <param name="view">The view (Native Android or iOS) to show.</param>
    public void SetViewForTrackedBarcode(TrackedBarcode trackedBarcode, View? view) =>
        this.Implementation.SetViewForTrackedBarcode(
            ArgumentValidation.RequireNotNull(trackedBarcode, nameof(trackedBarcode)),
            view);

    /// <summary>
    /// Set where the anchor point of the view should be placed on the tracked barcode.
    /// </summary>
    /// <param name="trackedBarcode">Barcode for which the view will be anchored.</param>
    /// <param name="anchor">The new anchor.</param>
    public void SetAnchorForTrackedBarcode(TrackedBarcode trackedBarcode, Anchor anchor) =>
        this.Implementation.SetAnchorForTrackedBarcode(
            ArgumentValidation.RequireNotNull(trackedBarcode, nameof(trackedBarcode)),
            anchor);

    /// <summary>
    /// Set the offset that will apply on a tracked barcode. This offset is applied on the barcode
    /// position, from which the anchor of the view was determined.
    /// </summary>
    /// <param name="trackedBarcode">Barcode for which the view will be offset.</param>
    /// <param name="offset">Offset of the view, as a PointWithUnit.</param>
    public void SetOffsetForTrackedBarcode(TrackedBarcode trackedBarcode, PointWithUnit offset) =>
        this.Implementation.SetOffsetForTrackedBarcode(
            ArgumentValidation.RequireNotNull(trackedBarcode, nameof(trackedBarcode)),
            offset);

    /// <summary>
    /// Clears all the Tracked Barcode Views.
    /// </summary>
    public void ClearTrackedBarcodeViews() => this.Implementation.ClearTrackedBarcodeViews();

    /// <summary>
    /// Dispose of any unmanaged resources.
    /// </summary>
    public void Dispose() => this.Implementation.Dispose();
}
