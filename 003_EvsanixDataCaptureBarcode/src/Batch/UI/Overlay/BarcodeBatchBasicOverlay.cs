/*
 * Draws highlights over barcodes tracked by a BarcodeBatch by delegating to a platform
 * implementation that Container resolves from a named-argument dictionary. Four Create overloads
 * cover every mix of view and style. Overloads without a style pass null, and the documentation
 * says the Frame style then applies. The style is fixed at creation; the brush, listener, guides
 * and per-barcode brushes can change later. Default brushes come from a static helper that is
 * resolved lazily once per process.
 */
namespace Evsanix.DataCapture.Barcode.Batch.UI.Overlay;

using Capture;
using Data;
using Common.Internals;
using Core.UI;
using Core.UI.Overlay;
using Core.UI.Style;
using Internals;

/// <summary>
/// Overlay used in conjunction with <see cref="BarcodeBatch"/> to report the barcodes captured inside
/// a context on top of a live preview. Once created, this overlay has to be added to a
/// <see cref="DataCaptureView"/>.
/// </summary>
public class BarcodeBatchBasicOverlay : IDataCaptureOverlay
{
    /// <summary>
    /// Only instance state. All properties and methods go through it.
    /// </summary>
    private readonly PlatformSafeWrapper<IBarcodeBatchBasicOverlay> native;

    /// <summary>
    /// Private accessor; outside code uses IDataCaptureOverlay.GetPlatformSafeWrapper instead.
    /// </summary>
    private IBarcodeBatchBasicOverlay Implementation => this.native.Implementation;

    /// <summary>
    /// Style defaults to null, so the overloads without a style share this constructor and leave
    /// the choice to the implementation.
    /// </summary>
    private BarcodeBatchBasicOverlay(
        BarcodeBatch barcodeBatch,
        DataCaptureView? view,
        BarcodeBatchBasicOverlayStyle? style = null)
    {
        // The keys "barcodeBatch", "view" and "style" are matched by name at resolution. Both view
        // and style may be null here.
        var implementation = Container.Resolve<IBarcodeBatchBasicOverlay>(
            new Dictionary<string, object?>()
            {
                { "barcodeBatch", barcodeBatch },
                { "view", view },
                { "style", style }
            });
        // Must be assigned before SetOwner, which goes through the wrapper.
        this.native = new (implementation);
        // Links the platform overlay back to this managed instance.
        this.native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Returns a new wrapper around the same implementation on each call.
    /// </summary>
    PlatformSafeWrapper<IDataCaptureOverlay?> IDataCaptureOverlay.GetPlatformSafeWrapper()
    {
        // The implementation is exposed as the overlay type the data capture view expects.
        return new PlatformSafeWrapper<IDataCaptureOverlay?>(this.native.Implementation);
    }

    /// <summary>
    /// Create a new instance of <a class="go-source" to-file="Barcode/Batch/UI/Overlay/BarcodeBatchBasicOverlay.swift" to-type="class">BarcodeBatchBasicOverlay</a>.
    /// </summary>
    /// <param name="barcodeBatch">BarcodeBatch instance.</param>
    /// <param name="view">View on which the overlay will be set.</param>
    /// <param name="style"><see cref="BarcodeBatchBasicOverlayStyle"/>.</param>
    /// <returns>New instance of <see cref="BarcodeBatchBasicOverlay"/>.</returns>
    public static BarcodeBatchBasicOverlay Create(
        BarcodeBatch barcodeBatch,
        DataCaptureView view,
        BarcodeBatchBasicOverlayStyle style)
    {
        // Only barcodeBatch is validated; view and style are passed on as given.
        return new BarcodeBatchBasicOverlay(
            ArgumentValidation.RequireNotNull(barcodeBatch, nameof(barcodeBatch)),
            view,
            style);
    }

    /// <summary>
    /// Create a new instance of <a class="go-source" to-file="Barcode/Batch/UI/Overlay/BarcodeBatchBasicOverlay.swift" to-type="class">BarcodeBatchBasicOverlay</a>.
    /// </summary>
    /// <param name="barcodeBatch">BarcodeBatch instance.</param>
    /// <param name="style"><see cref="BarcodeBatchBasicOverlayStyle"/>.</param>
    /// <returns>New instance of <see cref="BarcodeBatchBasicOverlay"/>.</returns>
    /// <remarks>
    /// Set this overlay on a <see cref="DataCaptureView"/> to enable recognition of barcodes.
    /// You can obtain an instance of <see cref="DataCaptureView"/> by using
    /// <see cref="DataCaptureView.Create(DataCaptureContext, CameraSettings)"/>.
    /// </remarks>
    public static BarcodeBatchBasicOverlay Create(
        BarcodeBatch barcodeBatch,
        BarcodeBatchBasicOverlayStyle style)
    {
        // Creates the overlay without a view, using the given style.
        return new BarcodeBatchBasicOverlay(
            ArgumentValidation.RequireNotNull(barcodeBatch, nameof(barcodeBatch)),
            null,
            style);
    }

    /// <summary>
    /// Create a new instance of <a class="go-source" to-file="Barcode/Batch/UI/Overlay/BarcodeBatchBasicOverlay.swift" to-type="class">BarcodeBatchBasicOverlay</a>.
    /// </summary>
    /// <param name="barcodeBatch">BarcodeBatch instance.</param>
    /// <param name="view">View on which the overlay will be set.</param>
    /// <returns>New instance of <see cref="BarcodeBatchBasicOverlay"/>.</returns>
    /// <remarks>
    /// Set this overlay on a <see cref="DataCaptureView"/> to enable recognition of barcodes. <see cref="BarcodeBatchBasicOverlayStyle.Frame"/> style will be used as default.
    /// </remarks>
    public static BarcodeBatchBasicOverlay Create(BarcodeBatch barcodeBatch, DataCaptureView view)
    {
        // Omits style, so the constructor default of null applies and the implementation picks the
        // Frame style.
        return new BarcodeBatchBasicOverlay(
            ArgumentValidation.RequireNotNull(barcodeBatch, nameof(barcodeBatch)),
            view);
    }

    /// <summary>
    /// Create a new instance of <a class="go-source" to-file="Barcode/Batch/UI/Overlay/BarcodeBatchBasicOverlay.swift" to-type="class">BarcodeBatchBasicOverlay</a>.
    /// </summary>
    /// <param name="barcodeBatch">BarcodeBatch instance.</param>
    /// <returns>New instance of <see cref="BarcodeBatchBasicOverlay"/>.</returns>
    /// <remarks>
    /// Set this overlay on a <see cref="DataCaptureView"/> to enable recognition of barcodes. <see cref="BarcodeBatchBasicOverlayStyle.Frame"/> style will be used as default.
    /// You can obtain an instance of <see cref="DataCaptureView"/> by using
    /// <see cref="DataCaptureView.Create(DataCaptureContext, CameraSettings)"/>.
    /// </remarks>
    public static BarcodeBatchBasicOverlay Create(BarcodeBatch barcodeBatch)
    {
        // Neither view nor style is given: an unattached overlay with the default style.
        return new BarcodeBatchBasicOverlay(
            ArgumentValidation.RequireNotNull(barcodeBatch, nameof(barcodeBatch)),
            null);
    }

    /// <summary>
    /// Gets or sets a listener whose methods will be called when events occur with this mode.
    /// </summary>
    /// <value>The listener.</value>
    public IBarcodeBatchBasicOverlayListener? Listener
    {
        // Returns the listener held by the implementation, or null.
        get => this.Implementation.Listener;
        // Forwarded unchanged, including null.
        set => this.Implementation.Listener = value;
    }

    /// <summary>
    /// Gets or sets a <see cref="Brush"/> used to color the barcodes.
    /// </summary>
    /// <value>The brush.</value>
    public Brush Brush
    {
        // Returns the overlay-wide brush held by the implementation.
        get => this.Implementation.Brush;
        // Forwarded as given; the managed side does no null check.
        set => this.Implementation.Brush = value;
    }

    /// <summary>
    /// Gets the style of this overlay. To change it, use <see cref="Create(BarcodeBatch, BarcodeBatchBasicOverlayStyle)"/>.
    /// </summary>
    /// <value>The style.</value>
    public BarcodeBatchBasicOverlayStyle Style => this.Implementation.Style;

    /// <summary>
    /// If true, the overlay shows scan area guides like dimming outside the
    /// scan area and viewfinder rectangle.
    /// </summary>
    /// <value>Whether scan area guides should be displayed or not.</value>
    public bool ShouldShowScanAreaGuides
    {
        // Read from the implementation.
        get => this.Implementation.ShouldShowScanAreaGuides;
        // Forwarded directly to the implementation.
        set => this.Implementation.ShouldShowScanAreaGuides = value;
    }

    /// <summary>
    /// <para>
    /// <strong>Since 6.23.1:</strong><br/>
    /// if style is <see cref="BarcodeBatchBasicOverlayStyle.Frame"/>, <see cref="PredefinedCapturePreset.RoundedLightBlueRect"/> rounded brush is returned.
    /// </para>
    /// <para>
    /// If style is <see cref="BarcodeBatchBasicOverlayStyle.Dot"/>, dot style brush is returned.
    /// </para>
    /// </summary>
    /// <returns>The default brush for the given overlay style.</returns>
    public static Brush DefaultBrushForStyle(BarcodeBatchBasicOverlayStyle style)
    {
        // The first call forces StaticRegistry to resolve. Later calls reuse the same static
        // instance and only ask it for the brush of the given style.
        return StaticRegistry.Value.GetDefaultBrushForStyle(style);
    }

    /// <summary>
    /// Set the brush to use for the given barcode. Only supported for the style
    /// <see cref="BarcodeBatchBasicOverlayStyle.Frame"/>.
    /// </summary>
    /// <param name="trackedBarcode">A TrackedBarcode</param>
    /// <param name="brush">brush.</param>
    public void SetBrushForTrackedBarcode(TrackedBarcode trackedBarcode, Brush brush)
    {
        // Rejects a null barcode before forwarding. The brush itself is not checked here.
        ArgumentValidation.RequireNotNull(trackedBarcode, nameof(trackedBarcode));

        // The documentation says per-barcode brushes only apply with the Frame style; that rule is
        // kept by the implementation.
        this.Implementation.SetBrushForTrackedBarcode(trackedBarcode, brush);
    }

    /// <summary>
    /// Clears the <see cref="Brush"/> used for <see cref="TrackedBarcode"/>.
    /// </summary>
    public void ClearTrackedBarcodeBrushes() => this.Implementation.ClearTrackedBarcodeBrushes();

    /// <summary>
    /// Dispose of any unmanaged resources.
    /// </summary>
    public void Dispose() => this.Implementation.Dispose();

    /// <summary>
    /// Lazy with ExecutionAndPublication resolves the static helper exactly once, even under
    /// concurrent first calls, and defers the Container lookup until DefaultBrushForStyle is first
    /// used. If resolution throws, Lazy caches that exception and rethrows it on later calls.
    /// </summary>
    private static readonly Lazy<IBarcodeBatchBasicOverlayStatic> StaticRegistry = new (
        Container.Resolve<IBarcodeBatchBasicOverlayStatic>,
        LazyThreadSafetyMode.ExecutionAndPublication);
}
