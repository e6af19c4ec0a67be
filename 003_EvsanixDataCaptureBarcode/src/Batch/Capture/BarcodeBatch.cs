/*
 * Runs multi-barcode tracking as a capture mode. Every member forwards to a platform
 * implementation that Container resolves with the context and settings. Create validates the
 * settings and builds the mode, and when a context is given, attaches the mode to it. Settings
 * updates are asynchronous, and listeners and SessionUpdated handlers are stored on the
 * implementation. Recommended camera settings come from a static helper that is resolved lazily
 * once per process.
 */
namespace Evsanix.DataCapture.Barcode.Batch.Capture;

using Common.Internals;
using Core.Capture;
using Data;
using Core.Source;
using Internals;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

/// <summary>
/// Barcode Batch can be used to track barcodes that appear on screen, and to display augmented realities on top of
/// barcodes, synchronously on the screen.
/// </summary>
/// <remarks>
/// Use this AR variant if any of the following is true:<br/>
/// a. You expect to view and track multiple barcodes at a time as is necessary for most industrial use cases.<br/>
/// b. You need to track codes across frames to display AR information.
/// <para/>
/// Barcode Batch requires a DataCaptureContext that also has to be set on a DataCaptureView. Additionally to add a barcode batch view
/// on the screen, a <see cref="Barcode.Batch.UI.Overlay.BarcodeBatchAdvancedOverlay"/> needs to be added to the DataCaptureView. The latter in turn needs to
/// use an ARPXTrackedCodesOverlayDelegate to feed the view's content.
/// 
/// Unlike <see cref="Barcode.Capture.BarcodeCapture"/>, Barcode Batch is available both for display on Android and iOS tablets.
/// </remarks>
public class BarcodeBatch : IDataCaptureMode
{
    /// <summary>
    /// Only instance state. Every member goes through it.
    /// </summary>
    private readonly PlatformSafeWrapper<IBarcodeBatch> native;

    /// <summary>
    /// Resolved at most once and only on first use of RecommendedCameraSettings.
    /// ExecutionAndPublication keeps concurrent first calls from resolving twice.
    /// </summary>
    private static readonly Lazy<IBarcodeBatchStatic> StaticRegistry = new (
        Container.Resolve<IBarcodeBatchStatic>,
        LazyThreadSafetyMode.ExecutionAndPublication);

    /// <summary>
    /// Internal, so other library types can reach the platform mode.
    /// </summary>
    internal IBarcodeBatch Implementation => this.native.Implementation;

    /// <summary>
    /// Context may be null; settings has already been checked by Create.
    /// </summary>
    private BarcodeBatch(DataCaptureContext? context, BarcodeBatchSettings settings)
    {
        // The keys "context" and "settings" are matched by name at resolution, so they must stay
        // as written.
        var implementation = Container.Resolve<IBarcodeBatch>(
            new Dictionary<string, object?>()
            {
                { "context", context },
                { "settings", settings }
            });
        // Stored first, because SetOwner and the interface method both reach the implementation
        // through this wrapper.
        this.native = new (implementation);
        // Links the implementation back to this managed mode before any context sees it.
        this.native.Implementation.SetOwner(this);
        // Attaching comes last, so the context receives a fully built mode. With a null context
        // the mode is created but not attached.
        context?.SetMode(this);
    }

    /// <summary>
    /// Returns the implementation's own wrapper rather than building a new one, unlike the
    /// overlays.
    /// </summary>
    PlatformSafeWrapper<IDataCaptureMode?> IDataCaptureMode.GetPlatformSafeWrapper()
    {
        return this.native.Implementation.GetPlatformSafeWrapper();
    }

    /// <summary>
    /// Create a new instance of <a class="go-source" to-file="Barcode/Batch/Capture/BarcodeBatch.swift" to-type="class">BarcodeBatch</a>.
    /// </summary>
    /// <param name="context">Data Capture Context.</param>
    /// <param name="settings">Barcode batch settings.</param>
    /// <returns>New instance of <see cref="BarcodeBatch"/>.</returns>
    public static BarcodeBatch Create(
        DataCaptureContext? context,
        BarcodeBatchSettings settings)
    {
        // Only settings is validated; a null context is allowed and skips attachment.
        return new BarcodeBatch(context, ArgumentValidation.RequireNotNull(settings, nameof(settings)));
    }

    /// <summary>
    /// Controls if barcode batch is in enabled state.
    /// </summary>
    /// <value>Whether barcode batch is enabled.</value>
    public bool Enabled
    {
        // Read from the implementation.
        get => this.Implementation.Enabled;
        // Forwarded directly to the implementation.
        set => this.Implementation.Enabled = value;
    }

    /// <summary>
    /// Updates the barcode batch's settings.
    /// </summary>
    /// <param name="settings">The new settings.</param>
    /// <returns>Task.</returns>
    public Task ApplySettingsAsync(BarcodeBatchSettings settings)
    {
        // A null settings argument throws right away instead of returning a faulted task.
        // Otherwise the returned task is the implementation's own.
        return this.Implementation.ApplySettingsAsync(ArgumentValidation.RequireNotNull(settings, nameof(settings)));
    }

    /// <summary>
    /// Add a listener to observe the state of this mode.
    /// </summary>
    /// <param name="listener">The listener to add.</param>
    public void AddListener(IBarcodeBatchListener listener)
    {
        // Null is rejected before the listener is stored by the implementation.
        this.Implementation.AddListener(ArgumentValidation.RequireNotNull(listener, nameof(listener)));
    }

    /// <summary>
    /// Remove a previously added listener from this mode.
    /// </summary>
    /// <param name="listener">Listener that should be removed.</param>
    public void RemoveListener(IBarcodeBatchListener listener)
    {
        // Null is rejected. Removal relies on the implementation's matching of the same listener
        // instance that was added.
        this.Implementation.RemoveListener(ArgumentValidation.RequireNotNull(listener, nameof(listener)));
    }

    /// <summary>
    /// The recommended camera settings.
    /// </summary>
    /// <value>The recommended camera settings.</value>
    /// <remarks>
    /// Recommended camera settings to be used with BarcodeBatch.
    /// </remarks>
    public static CameraSettings RecommendedCameraSettings =>
        StaticRegistry.Value.GetRecommendedCameraSettings();

    /// <summary>
    /// Gets the data capture context that the mode is registered with.
    /// </summary>
    /// <value>The context.</value>
    public DataCaptureContext? Context => this.Implementation.Context;

    /// <summary>
    /// Fired when a barcode or multiple barcodes get tracked.
    /// </summary>
    public event EventHandler<BarcodeBatchEventArgs> SessionUpdated
    {
        // Handlers are stored on the implementation's event, not on this class, so they stay
        // attached as long as the implementation keeps them.
        add => this.Implementation.SessionUpdated += value;
        // Removes a handler from the implementation's event. It has to be the same delegate that
        // was added.
        remove => this.Implementation.SessionUpdated -= value;
    }

    /// <summary>
    /// Dispose of any unmanaged resources.
    /// </summary>
    public void Dispose()
    {
        // Forwarded directly. Repeated calls are handled, if at all, by the implementation.
        this.Implementation.Dispose();
    }
}
