/*
 * Bridges a cross-platform BarcodeArView to an Android native AR view. CreatePlatformView builds a
 * FrameLayout, creates the native view inside it from the virtual view's capture objects and
 * settings, and hands both to a wrapper that forwards calls to the native view. ConnectHandler
 * then copies the eight provider, visibility and position properties and signals the virtual view
 * that it is ready. After that, the property mapper pushes single property changes and the command
 * mapper forwards start, stop and lifecycle commands. DisconnectHandler signals the virtual view
 * and clears its pending commands before disposing the wrapper.
 */
using Android.Views;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Evsanix.DataCapture.Barcode.Ar.Capture;
using Evsanix.DataCapture.Barcode.Ar.UI;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Maui;

public class BarcodeArViewHandler : ViewHandler<BarcodeArView, BarcodeArViewMauiWrapper> {
    /// <summary>
    /// Chained from ViewMapper so the base view properties still map. Each entry copies one
    /// property from the virtual view onto the wrapper, which sets it on the native view.
    /// </summary>
    private static readonly IPropertyMapper<BarcodeArView, BarcodeArViewHandler> PropertyMapper =
        new PropertyMapper<BarcodeArView, BarcodeArViewHandler>(ViewMapper) {
            [nameof(BarcodeArView.HighlightProvider)] = MapHighlightProvider,
            [nameof(BarcodeArView.AnnotationProvider)] = MapAnnotationProvider,
            [nameof(BarcodeArView.ShouldShowTorchControl)] = MapShouldShowTorchControl,
            [nameof(BarcodeArView.ShouldShowZoomControl)] = MapShouldShowZoomControl,
            [nameof(BarcodeArView.ShouldShowCameraSwitchControl)] = MapShouldShowCameraSwitchControl,
            [nameof(BarcodeArView.TorchControlPosition)] = MapTorchControlPosition,
            [nameof(BarcodeArView.ZoomControlPosition)] = MapZoomControlPosition,
            [nameof(BarcodeArView.CameraSwitchControlPosition)] = MapCameraSwitchControlPosition,
        };

    /// <summary>
    /// Chained from ViewCommandMapper. Each command ignores its argument and calls the same-named
    /// wrapper method, which calls the native view.
    /// </summary>
    private static readonly CommandMapper<BarcodeArView, BarcodeArViewHandler> CommandMapper =
        new(ViewCommandMapper) {
            [nameof(BarcodeArView.Start)] = MapStart,
            [nameof(BarcodeArView.Stop)] = MapStop,
            [nameof(BarcodeArView.Pause)] = MapPause,
            [nameof(BarcodeArView.Reset)] = MapReset,
            [nameof(BarcodeArView.OnResume)] = MapOnResume,
            [nameof(BarcodeArView.OnPause)] = MapOnPause,
        };

    /// <summary>
    /// Lets callers supply their own mappers; the parameterless constructor below uses the static
    /// ones.
    /// </summary>
    public BarcodeArViewHandler(IPropertyMapper mapper, CommandMapper? commandMapper = null)
        : base(mapper, commandMapper) { }

    /// <summary>
    /// Resolves the Android Context from the MAUI services. It falls back to the application
    /// context when there is no MauiContext or no Context is registered.
    /// </summary>
    private global::Android.Content.Context Context => (MauiContext?.Services.GetService(typeof(global::Android.Content.Context)) as global::Android.Content.Context) ?? global::Android.App.Application.Context;

    public BarcodeArViewHandler() : this(PropertyMapper, CommandMapper) { }

    protected override void ConnectHandler(BarcodeArViewMauiWrapper platformView) {
        base.ConnectHandler(platformView);

        // Runs before NotifyHandlerReady, so the native view already carries the virtual view's
        // settings when the virtual view is signalled.
        InitializeView();

        VirtualView.NotifyHandlerReady();
    }

    protected override void DisconnectHandler(BarcodeArViewMauiWrapper platformView) {
        // The virtual view is signalled and its pending commands are cleared while the wrapper and
        // native view still exist.
        VirtualView.NotifyHandlerDisconnected();
        VirtualView.ClearPendingCommands();

        // The wrapper's Dispose also disposes the native view it owns, so the native view is
        // released here too.
        platformView.Dispose();

        base.DisconnectHandler(platformView);
    }

    /// <summary>
    /// Requires the wrapper's owner to be set, because every wrapper property dereferences Owner
    /// with the null-forgiving operator; CreatePlatformView sets it before this runs.
    /// </summary>
    private void InitializeView() {
        PlatformView.AnnotationProvider = VirtualView.AnnotationProvider;
        PlatformView.HighlightProvider = VirtualView.HighlightProvider;

        PlatformView.ShouldShowTorchControl = VirtualView.ShouldShowTorchControl;
        PlatformView.ShouldShowZoomControl = VirtualView.ShouldShowZoomControl;
        PlatformView.ShouldShowCameraSwitchControl = VirtualView.ShouldShowCameraSwitchControl;

        PlatformView.TorchControlPosition = VirtualView.TorchControlPosition;
        PlatformView.ZoomControlPosition = VirtualView.ZoomControlPosition;
        PlatformView.CameraSwitchControlPosition = VirtualView.CameraSwitchControlPosition;
    }

    private static void MapHighlightProvider(BarcodeArViewHandler handler, BarcodeArView view) {
        handler.PlatformView.HighlightProvider = view.HighlightProvider;
    }

    private static void MapAnnotationProvider(BarcodeArViewHandler handler, BarcodeArView view) {
        handler.PlatformView.AnnotationProvider = view.AnnotationProvider;
    }

    private static void MapShouldShowTorchControl(BarcodeArViewHandler handler, BarcodeArView view) {
        handler.PlatformView.ShouldShowTorchControl = view.ShouldShowTorchControl;
    }

    private static void MapShouldShowZoomControl(BarcodeArViewHandler handler, BarcodeArView view) {
        handler.PlatformView.ShouldShowZoomControl = view.ShouldShowZoomControl;
    }

    private static void MapShouldShowCameraSwitchControl(BarcodeArViewHandler handler, BarcodeArView view) {
        handler.PlatformView.ShouldShowCameraSwitchControl = view.ShouldShowCameraSwitchControl;
    }

    private static void MapTorchControlPosition(BarcodeArViewHandler handler, BarcodeArView view) {
        handler.PlatformView.TorchControlPosition = view.TorchControlPosition;
    }

    private static void MapZoomControlPosition(BarcodeArViewHandler handler, BarcodeArView view) {
        handler.PlatformView.ZoomControlPosition = view.ZoomControlPosition;
    }

    private static void MapCameraSwitchControlPosition(BarcodeArViewHandler handler, BarcodeArView view) {
        handler.PlatformView.CameraSwitchControlPosition = view.CameraSwitchControlPosition;
    }

    /// <summary>
    /// The command argument is unused by this and all the other command mappings.
    /// </summary>
    private static void MapStart(BarcodeArViewHandler handler, BarcodeArView view, object? arg) {
        handler.PlatformView.Start();
    }

    private static void MapStop(BarcodeArViewHandler handler, BarcodeArView view, object? arg) {
        handler.PlatformView.Stop();
    }

    private static void MapPause(BarcodeArViewHandler handler, BarcodeArView view, object? arg) {
        handler.PlatformView.Pause();
    }

    private static void MapReset(BarcodeArViewHandler handler, BarcodeArView view, object? arg) {
        handler.PlatformView.Reset();
    }

    private static void MapOnResume(BarcodeArViewHandler handler, BarcodeArView view, object? arg) {
        handler.PlatformView.OnResume();
    }

    private static void MapOnPause(BarcodeArViewHandler handler, BarcodeArView view, object? arg) {
        handler.PlatformView.OnPause();
    }

    protected override BarcodeArViewMauiWrapper CreatePlatformView() {
        // The FrameLayout gets CoordinatorLayout parameters because the wrapper, a
        // CoordinatorLayout, adds it as its child when attached.
        var parentLayout = new FrameLayout(Context) {
            LayoutParameters = new CoordinatorLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
        };
        // The native view is created against parentLayout, so the frame is the container it lives
        // in.
        var arView = Evsanix.DataCapture.Barcode.Ar.UI.BarcodeArView.Create(
            parentLayout,
            VirtualView.BarcodeAr,
            VirtualView.DataCaptureContext,
            VirtualView.BarcodeArViewSettings,
            VirtualView.CameraSettings ?? null
        );
        // Makes the native view fill the frame, which in turn fills the wrapper.
        arView.LayoutParameters =
            new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        
        // The wrapper receives the frame as its child; the native view is linked only as owner,
        // for forwarding and disposal.
        var wrapper = new BarcodeArViewMauiWrapper(Context, parentLayout);
        wrapper.SetOwner(arView);

        return wrapper;
    }
}
