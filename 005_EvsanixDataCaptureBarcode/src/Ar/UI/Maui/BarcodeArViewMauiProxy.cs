/*
 * Hosts a native barcode AR view inside an Android CoordinatorLayout and exposes it through the
 * internal IBarcodeArViewController contract. The constructor stores the capture context, mode,
 * view settings and camera settings, then builds a FrameLayout and has the native view factory
 * create the AR view on it. That frame becomes a child of the proxy only when the proxy is
 * attached to a window. From then on, every property, lifecycle call and the tap event pass
 * straight through to the one native view, and the proxy keeps no state of its own beyond it.
 */
using System;
using Android.Content;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Evsanix.DataCapture.Barcode.Ar.Capture;
using Evsanix.DataCapture.Barcode.Ar.UI;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Source;
using NativeBarcodeArView = Evsanix.DataCapture.Barcode.Ar.UI.BarcodeArView;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Maui;
/// <summary>
/// Contract the proxy implements. Each member matches one member of the native AR view with the
/// same name, so the proxy can forward every call without translating it.
/// </summary>
internal interface IBarcodeArViewController
{
    IBarcodeArHighlightProvider HighlightProvider { get; set; }
    IBarcodeArAnnotationProvider AnnotationProvider { get; set; }
    bool ShouldShowTorchControl { get; set; }
    bool ShouldShowZoomControl { get; set; }
    bool ShouldShowCameraSwitchControl { get; set; }
    Anchor TorchControlPosition { get; set; }
    Anchor ZoomControlPosition { get; set; }
    Anchor CameraSwitchControlPosition { get; set; }

    void Start();
    void Stop();
    void Pause();
    void Reset();
    void OnResume();
    void OnPause();

    event EventHandler<HighlightForBarcodeTappedEventArgs> HighlightForBarcodeTapped;
}

public class BarcodeArViewMauiProxy : CoordinatorLayout, IBarcodeArViewController
{
    /// <summary>
    /// Set once in the constructor through CreateNativeView and cleared only by Dispose. Every
    /// member below dereferences it, so none of them may be used after disposal.
    /// </summary>
    private NativeBarcodeArView nativeView;
    /// <summary>
    /// Built in the constructor but not added as a child there. OnAttachedToWindow adds it, so the
    /// view tree is complete only after the first attach.
    /// </summary>
    private FrameLayout frameLayout;
    private readonly Context context;
    private readonly DataCaptureContext dataCaptureContext;
    private readonly BarcodeAr mode;
    private readonly BarcodeArViewSettings settings;
    private readonly CameraSettings cameraSettings;

    public BarcodeArViewMauiProxy(
        Context context,
        DataCaptureContext dataCaptureContext,
        BarcodeAr mode,
        BarcodeArViewSettings settings,
        CameraSettings cameraSettings) : base(context)
    {
        this.context = context;
        this.dataCaptureContext = dataCaptureContext;
        this.mode = mode;
        this.settings = settings;
        this.cameraSettings = cameraSettings;

        CreateNativeView();
    }

    /// <summary>
    /// The Parent check keeps a second attach, such as after the proxy is detached and reattached,
    /// from adding the same frame twice. Android would throw for a child that already has a parent.
    /// </summary>
    protected override void OnAttachedToWindow()
    {
        base.OnAttachedToWindow();

        if (frameLayout != null && frameLayout.Parent == null)
        {
            AddView(frameLayout);
        }
    }

    /// <summary>
    /// Only the managed disposal path releases the native view. The base class is disposed
    /// afterwards, so the proxy's own Android peer outlives the child it owns.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            nativeView.Dispose();
            nativeView = null;
        }
        base.Dispose(disposing);
    }

    #region IBarcodeArViewController Implementation
    public IBarcodeArHighlightProvider HighlightProvider
    {
        get => nativeView.HighlightProvider;
        set => nativeView.HighlightProvider = value;
    }
    public IBarcodeArAnnotationProvider AnnotationProvider
    {
        get => nativeView.AnnotationProvider;
        set => nativeView.AnnotationProvider = value;
    }

    public bool ShouldShowTorchControl
    {
        get => nativeView.ShouldShowTorchControl;
        set => nativeView.ShouldShowTorchControl = value;
    }

    public bool ShouldShowZoomControl
    {
        get => nativeView.ShouldShowZoomControl;
        set => nativeView.ShouldShowZoomControl = value;
    }

    public bool ShouldShowCameraSwitchControl
    {
        get => nativeView.ShouldShowCameraSwitchControl;
        set => nativeView.ShouldShowCameraSwitchControl = value;
    }

    public Anchor TorchControlPosition
    {
        get => nativeView.TorchControlPosition;
        set => nativeView.TorchControlPosition = value;
    }

    public Anchor ZoomControlPosition
    {
        get => nativeView.ZoomControlPosition;
        set => nativeView.ZoomControlPosition = value;
    }

    public Anchor CameraSwitchControlPosition
    {
        get => nativeView.CameraSwitchControlPosition;
        set => nativeView.CameraSwitchControlPosition = value;
    }

    public void Start() => nativeView.Start();
    public void Stop() => nativeView.Stop();
    public void Pause() => nativeView.Pause();
    public void Reset() => nativeView.Reset();
    public void OnResume() => nativeView.OnResume();
    public void OnPause() => nativeView.OnPause();

    /// <summary>
    /// Handlers are attached directly to the native view's event rather than stored here. Removing
    /// a handler therefore needs the same delegate instance that was added.
    /// </summary>
    public event EventHandler<HighlightForBarcodeTappedEventArgs> HighlightForBarcodeTapped
    {
        add => nativeView.HighlightForBarcodeTapped += value;
        remove => nativeView.HighlightForBarcodeTapped -= value;
    }
    #endregion

    /// <summary>
    /// Runs once, from the constructor, and must come before any forwarding member because they all
    /// read nativeView.
    /// </summary>
    private void CreateNativeView()
    {
        frameLayout = new FrameLayout(context);
        // LayoutParams here resolves to the CoordinatorLayout parameter type, so the frame fills
        // the proxy when OnAttachedToWindow adds it.
        frameLayout.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
        // The factory receives the frame as its container, and the mode comes before the data
        // capture context in this overload's argument order.
        nativeView = NativeBarcodeArView.Create(frameLayout,
                                    mode,
                                    dataCaptureContext,
                                    settings,
                                    cameraSettings ?? null);
        // The AR view is given FrameLayout parameters that match its container, so it fills the
        // whole frame.
        nativeView.LayoutParameters = new FrameLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
    }
}
