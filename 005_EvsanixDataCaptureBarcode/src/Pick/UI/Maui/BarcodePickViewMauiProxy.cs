/*
 * Hosts a native barcode pick view inside an Android CoordinatorLayout and exposes its lifecycle,
 * listener registration and finish event. The constructor stores the capture context, pick mode,
 * view settings and optional camera settings, then builds a centred RelativeLayout. The native
 * view is created on that container, and the container is added as a child immediately. All public
 * members forward to that single native view, so they can be used only between construction and
 * disposal.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;

using AndroidX.CoordinatorLayout.Widget;

using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.UI;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;
using NativeBarcodePickView = Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickView;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Maui;

/// <summary>
/// Contract for the pick proxy. It lists OnDestroy, Freeze and listener registration, but not
/// OnPause or OnResume, which the class still exposes publicly.
/// </summary>
internal interface IBarcodePickViewController
{
    void OnDestroy();
    void Freeze();
    void RemoveListener(IBarcodePickViewListener listener);
    void AddListener(IBarcodePickViewListener listener);
    void RemoveActionListener(IBarcodePickActionListener listener);
    void AddActionListener(IBarcodePickActionListener listener);
    void Stop();
    void Start();
    void Reset();

    event EventHandler<FinishButtonTappedEventArgs> FinishButtonTapped;
}

public class BarcodePickViewMauiProxy : CoordinatorLayout, IBarcodePickViewController
{
    #region Events
    /// <summary>
    /// Subscriptions are stored on the native view's event, not in the proxy. This is why the event
    /// can only be used while nativeView is set.
    /// </summary>
    public event EventHandler<FinishButtonTappedEventArgs> FinishButtonTapped
    {
        add => nativeView.FinishButtonTapped += value;
        remove => nativeView.FinishButtonTapped -= value;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Set during construction by CreateNativeView and cleared by Dispose. It is the only target of
    /// every forwarded call.
    /// </summary>
    private NativeBarcodePickView nativeView;
    private readonly Context context;
    private readonly DataCaptureContext dataCaptureContext;
    private readonly BarcodePick mode;
    private readonly BarcodePickViewSettings settings;
    private readonly CameraSettings cameraSettings;
    #endregion

    /// <summary>
    /// The camera settings may be null, in which case CreateNativeView picks the factory overload
    /// that takes no camera settings.
    /// </summary>
    public BarcodePickViewMauiProxy(Context context, DataCaptureContext dataCaptureContext, BarcodePick mode, BarcodePickViewSettings settings, CameraSettings cameraSettings)
        : base(context)
    {
        this.context = context;
        this.dataCaptureContext = dataCaptureContext;
        this.mode = mode;
        this.settings = settings;
        this.cameraSettings = cameraSettings;
        var frameLayout = CreateNativeView();
        AddView(frameLayout);
    }

    /// <summary>
    /// As in the other proxies, only the managed path disposes the native view, and it does so
    /// before the base class is disposed.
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

    // IBarcodePickViewController implementation
    public void OnDestroy() => nativeView.OnDestroy();
    /// <summary>
    /// OnPause and OnResume are public here even though IBarcodePickViewController does not declare
    /// them. Callers that hold the interface cannot reach them.
    /// </summary>
    public void OnPause() => nativeView.OnPause();
    public void OnResume() => nativeView.OnResume();
    public void Freeze() => nativeView.Freeze();
    public void Reset() => nativeView.Reset();
    /// <summary>
    /// Listener lists live in the native view. The proxy adds and removes the exact instance it is
    /// given, without checking for duplicates or null.
    /// </summary>
    public void RemoveListener(IBarcodePickViewListener listener) => nativeView.RemoveListener(listener);
    public void AddListener(IBarcodePickViewListener listener) => nativeView.AddListener(listener);
    public void RemoveActionListener(IBarcodePickActionListener listener) => nativeView.RemoveActionListener(listener);
    public void AddActionListener(IBarcodePickActionListener listener) => nativeView.AddActionListener(listener);
    public void Stop() => nativeView.Stop();
    public void Start() => nativeView.Start();

    private RelativeLayout CreateNativeView()
    {
        var container = new RelativeLayout(context);
        container.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent)
        {
            Gravity = (int)GravityFlags.Center
        };

        // A null cameraSettings selects the four-argument factory overload, and a non-null value
        // is passed through as the fifth argument.
        if (cameraSettings != null)
        {
            nativeView = NativeBarcodePickView.Create(container,
                                            dataCaptureContext,
                                            mode,
                                            settings,
                                            cameraSettings);
        }
        else
        {
            nativeView = NativeBarcodePickView.Create(container,
                                            dataCaptureContext,
                                            mode,
                                            settings);
        }
        // Set after either branch, so the pick view fills the container whichever overload created
        // it.
        nativeView.LayoutParameters = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
        return container;
    }
}
