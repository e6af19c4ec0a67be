/*
 * Exposes a barcode AR camera view as a thin wrapper over a platform IBarcodeArView. Create checks
 * its required arguments, builds a fresh BarcodeArCache and resolves the implementation from the
 * container. Every property, event and lifecycle call then forwards to that implementation. The
 * wrapper converts implicitly to an Android View, and the layout members go through that
 * conversion. Stop and Reset empty the cache before forwarding, and Dispose releases the cache
 * first and then the implementation.
 */
using Android.Views;
using Evsanix.DataCapture.Barcode.Ar.Capture;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight;
using Evsanix.DataCapture.Barcode.Ar.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Ar.UI;

public class BarcodeArView : IDisposable
{
    private readonly PlatformSafeWrapper<IBarcodeArView> native;
    /// <summary>
    /// Owned by this view: it is created in Create and passed to the implementation under the
    /// "cache" key. Stop and Reset empty it, and Dispose disposes it.
    /// </summary>
    private readonly BarcodeArCache barcodeArCache;

    private IBarcodeArView Implementation => native.Implementation;

    private BarcodeArView(View parentView, BarcodeAr barcodeAr, DataCaptureContext dataCaptureContext,
        BarcodeArViewSettings settings, CameraSettings? cameraSettings, BarcodeArCache cache)
    {
        barcodeArCache = cache;
        // The dictionary keys name each argument for the resolver. cameraSettings is the only
        // entry that may be null, because Create does not check it.
        var implementation = Container.Resolve<IBarcodeArView>(new Dictionary<string, object>()
        {
            { "parentView", parentView },
            { "barcodeAr", barcodeAr },
            { "dataCaptureContext", dataCaptureContext },
            { "settings", settings },
            { "cameraSettings", cameraSettings },
            { "cache", cache },
        });
        native = new PlatformSafeWrapper<IBarcodeArView>(implementation);
        // Hands this wrapper to the implementation's SetOwner right after wrapping, before any
        // member of the view can be used.
        native.Implementation.SetOwner(this);
    }

    /// <summary>The layout parameters of the native view this view stands for.</summary>
    public ViewGroup.LayoutParams LayoutParameters { get => ((View)this).LayoutParameters; set => ((View)this).LayoutParameters = value; }

    /// <summary>Places the native view this view stands for.</summary>
    public void Layout(int l, int t, int r, int b) => ((View)this).Layout(l, t, r, b);

    /// <summary>
    /// Returns the implementation itself when it is an Android View. It throws
    /// ArgumentNullException for a null wrapper, and InvalidOperationException naming the
    /// implementation type, or "null", when the implementation is not a View. LayoutParameters and
    /// Layout cast through this operator, so they throw the same way.
    /// </summary>
    public static implicit operator View(BarcodeArView view)
    {
        if (view is null)
        {
            throw new ArgumentNullException(nameof(view));
        }
        
        if (view.native.Implementation is not View nativeView)
        {
            throw new InvalidOperationException($"The underlying implementation ({view.native.Implementation?.GetType()?.Name ?? "null"}) " +
                                                $"is not compatible with the expected native View type ({typeof(View).FullName}). " +
                                                $"This may indicate a platform configuration issue.");
        }
        
        return nativeView;
    }
    
    /// <summary>
    /// Throws through ArgumentValidation if parentView, barcodeAr, dataCaptureContext or settings
    /// is null, while cameraSettings is passed on as given. Each view gets its own new cache.
    /// </summary>
    public static BarcodeArView Create(View parentView, BarcodeAr barcodeAr,
        DataCaptureContext dataCaptureContext,
        BarcodeArViewSettings settings, CameraSettings? cameraSettings)
    {
        var validParentView = ArgumentValidation.RequireNotNull(parentView, nameof(parentView));
        var validBarcodeAr = ArgumentValidation.RequireNotNull(barcodeAr, nameof(barcodeAr));
        var validDataCaptureContext =
            ArgumentValidation.RequireNotNull(dataCaptureContext, nameof(dataCaptureContext));
        var validSettings = ArgumentValidation.RequireNotNull(settings, nameof(settings));
        return new BarcodeArView(validParentView, validBarcodeAr, validDataCaptureContext, validSettings,
            cameraSettings, new BarcodeArCache());
    }

    public IBarcodeArHighlightProvider? HighlightProvider
    {
        get => Implementation.HighlightProvider;
        set => Implementation.HighlightProvider = value;
    }

    public IBarcodeArAnnotationProvider? AnnotationProvider
    {
        get => Implementation.AnnotationProvider;
        set => Implementation.AnnotationProvider = value;
    }

    public bool ShouldShowTorchControl
    {
        get => Implementation.ShouldShowTorchControl;
        set => Implementation.ShouldShowTorchControl = value;
    }

    public bool ShouldShowZoomControl
    {
        get => Implementation.ShouldShowZoomControl;
        set => Implementation.ShouldShowZoomControl = value;
    }

    public bool ShouldShowCameraSwitchControl
    {
        get => Implementation.ShouldShowCameraSwitchControl;
        set => Implementation.ShouldShowCameraSwitchControl = value;
    }

    public Anchor TorchControlPosition
    {
        get => Implementation.TorchControlPosition;
        set => Implementation.TorchControlPosition = value;
    }

    public Anchor ZoomControlPosition
    {
        get => Implementation.ZoomControlPosition;
        set => Implementation.ZoomControlPosition = value;
    }

    public Anchor CameraSwitchControlPosition
    {
        get => Implementation.CameraSwitchControlPosition;
        set => Implementation.CameraSwitchControlPosition = value;
    }

    public void Start() => Implementation.Start();

    /// <summary>
    /// Empties the cache first, cancelling pending removal timers and disposing every cached
    /// highlight and annotation, and only then stops the implementation.
    /// </summary>
    public void Stop()
    {
        barcodeArCache.Clear();
        Implementation.Stop();
    }

    public void Pause() => Implementation.Pause();

    /// <summary>
    /// Follows the same order as Stop: tracking entries, highlights and annotations are dropped
    /// first, then the implementation resets.
    /// </summary>
    public void Reset()
    {
        barcodeArCache.Clear();
        Implementation.Reset();
    }

    public void OnResume() => Implementation.OnResume();
    public void OnPause() => Implementation.OnPause();

    /// <summary>
    /// Handlers are attached straight to the implementation's event, so removing one needs the same
    /// delegate that was added.
    /// </summary>
    public event EventHandler<HighlightForBarcodeTappedEventArgs>? HighlightForBarcodeTapped
    {
        add => Implementation.HighlightForBarcodeTapped += value;
        remove => Implementation.HighlightForBarcodeTapped -= value;
    }

    /// <summary>
    /// Disposes the cache first, which disposes its highlights and annotations. The implementation
    /// is disposed only when the wrapper reports holding a value.
    /// </summary>
    public void Dispose()
    {
        barcodeArCache.Dispose();
        if (native.HasValue)
        {
            ((IDisposable)native.Implementation).Dispose();
        }
    }
}
