/*
 * Wraps a platform barcode-capture implementation, resolved from Container, in a public mode type
 * that a DataCaptureContext can run. The two Create factories reject null settings and call the
 * private constructor. That constructor resolves the implementation, wraps it, registers this
 * object as its owner and attaches the mode to the context when one is given. Every property,
 * listener call and event accessor then forwards to that one implementation, so the state lives
 * there. Recommended camera settings come from a static registry that is resolved separately.
 */
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Data;
using Evsanix.DataCapture.Barcode.Capture.Internals;
using Evsanix.DataCapture.Barcode.Feedback;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Capture;

public class BarcodeCapture : IDataCaptureMode, global::System.IDisposable
{
    /// <summary>
    /// Resolved only when RecommendedCameraSettings is first read. With PublicationOnly, racing
    /// threads may each resolve, but only the first stored result is kept and shared.
    /// </summary>
    private static readonly global::System.Lazy<IBarcodeCaptureStatic> StaticRegistry =
        new global::System.Lazy<IBarcodeCaptureStatic>(
            Container.Resolve<IBarcodeCaptureStatic>,
            global::System.Threading.LazyThreadSafetyMode.PublicationOnly);

    internal IBarcodeCapture Implementation => this.native.Implementation;

    readonly PlatformSafeWrapper<IBarcodeCapture> native;


    /// <summary>
    /// native is assigned before the context receives this mode, so Implementation is already
    /// usable from that point on. With the settings-only Create, context is null and the mode is
    /// attached to no context.
    /// </summary>
    BarcodeCapture(DataCaptureContext? context, BarcodeCaptureSettings settings)
    {
        var implementation = Container.Resolve<IBarcodeCapture>((("context", context), ("settings", settings)));
        this.native = new PlatformSafeWrapper<IBarcodeCapture>(implementation);
        implementation.SetOwner(this);
        context?.SetMode(this);
    }

    /// <summary>
    /// Builds a new wrapper around the same implementation on each call, typed as IDataCaptureMode.
    /// </summary>
    PlatformSafeWrapper<IDataCaptureMode> IDataCaptureMode.GetPlatformSafeWrapper()
    {
        return new PlatformSafeWrapper<IDataCaptureMode>(this.native.Implementation);
    }

    /// <summary>
    /// Only settings is null-checked; a null context passes through to the constructor's
    /// null-conditional SetMode.
    /// </summary>
    public static BarcodeCapture Create(
        DataCaptureContext context,
        BarcodeCaptureSettings settings
    ) =>
    new BarcodeCapture(context, ArgumentValidation.RequireNotNull(settings));

    public static BarcodeCapture Create(
        BarcodeCaptureSettings settings
    ) =>
    new BarcodeCapture(null, ArgumentValidation.RequireNotNull(settings));

    public bool Enabled
    {
        get => this.Implementation.Enabled;
        set => this.Implementation.Enabled = value;
    }

    public PointWithUnit? PointOfInterest
    {
        get => this.Implementation.PointOfInterest;
        set => this.Implementation.PointOfInterest = value;
    }

    public global::System.Threading.Tasks.Task ApplySettingsAsync(BarcodeCaptureSettings settings)
    {
        settings = ArgumentValidation.RequireNotNull(settings);
        return this.Implementation.ApplySettingsAsync(settings);
    }

    public BarcodeCaptureFeedback Feedback
    {
        get => this.Implementation.Feedback;
        set => this.Implementation.Feedback = ArgumentValidation.RequireNotNull(value);
    }

    public void AddListener(IBarcodeCaptureListener listener)
    {
        listener = ArgumentValidation.RequireNotNull(listener);
        this.Implementation.AddListener(listener);
    }

    public void RemoveListener(IBarcodeCaptureListener listener)
    {
        listener = ArgumentValidation.RequireNotNull(listener);
        this.Implementation.RemoveListener(listener);
    }

    public static CameraSettings RecommendedCameraSettings =>
        StaticRegistry.Value.GetRecommendedCameraSettings();

    public DataCaptureContext? Context => this.Implementation.Context;

    /// <summary>
    /// Handlers are added to and removed from the implementation's event, not stored in this class.
    /// </summary>
    public event global::System.EventHandler<BarcodeCaptureEventArgs> BarcodeScanned
    {
        add => this.Implementation.BarcodeScanned += value;
        remove => this.Implementation.BarcodeScanned -= value;
    }

    public event global::System.EventHandler<BarcodeCaptureEventArgs> SessionUpdated
    {
        add => this.Implementation.SessionUpdated += value;
        remove => this.Implementation.SessionUpdated -= value;
    }

    /// <exclude/>
    public void Dispose() => this.Implementation.Dispose();
}
