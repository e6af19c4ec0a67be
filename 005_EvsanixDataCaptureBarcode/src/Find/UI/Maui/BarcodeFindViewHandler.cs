/*
 * Connects the cross-platform BarcodeFindView to a native Android find view through the MAUI
 * handler pattern. CreatePlatformView builds a full-size RelativeLayout, creates the native view
 * inside it from the virtual view's data capture context, mode and settings, and returns a
 * BarcodeFindViewMauiWrapper that owns that native view. ConnectHandler then copies a few display
 * flags and notifies the virtual view. After that, the property mapper pushes later property
 * changes to the wrapper, and the command mapper turns named commands into calls on it.
 * DisconnectHandler notifies the virtual view and drops its pending commands before the base class
 * disconnects.
 */
using Android.Widget;
using Evsanix.DataCapture.Barcode.Find.UI;
using Evsanix.DataCapture.Barcode.UI;
using Evsanix.DataCapture.Core.UI;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using NativeBarcodeFindView = Evsanix.DataCapture.Barcode.Find.UI.BarcodeFindView;

namespace Evsanix.DataCapture.Barcode.Find.UI.Maui;

public class BarcodeFindViewHandler : ViewHandler<BarcodeFindView, BarcodeFindViewMauiWrapper>
{
	/// <summary>
	/// Takes custom mappers; the parameterless constructor below supplies this class's static
	/// PropertyMapper and CommandMapper instead.
	/// </summary>
	public BarcodeFindViewHandler(IPropertyMapper mapper, CommandMapper? commandMapper = null) : base(mapper, commandMapper)
	{
    }

    /// <summary>
    /// Resolves the Android Context from the MAUI service provider. It falls back to the
    /// application context when there is no MauiContext or no Context service is registered.
    /// CreatePlatformView uses it for both the layout and the wrapper.
    /// </summary>
    private global::Android.Content.Context Context => (MauiContext?.Services.GetService(typeof(global::Android.Content.Context)) as global::Android.Content.Context) ?? global::Android.App.Application.Context;

    // Constructor used for registering the handler.
    public BarcodeFindViewHandler() : this(PropertyMapper, CommandMapper)
    {
    }

    protected override void ConnectHandler(BarcodeFindViewMauiWrapper platformView)
    {
        base.ConnectHandler(platformView);
        // Pushes four display flags straight to the native view before the virtual view is told
        // the handler is ready.
        InitializeView();
        // Runs last, so the notification comes only after the platform view exists and those flags
        // are applied.
        VirtualView.NotifyHandlerReady();
    }

    protected override void DisconnectHandler(BarcodeFindViewMauiWrapper platformView)
    {
        // Both virtual-view calls run before base.DisconnectHandler, while this handler still
        // holds its views.
        VirtualView.NotifyHandlerDisconnected();
        VirtualView.ClearPendingCommands();
        base.DisconnectHandler(platformView);
    }

    private void InitializeView()
    {
        // Only four flags are copied here; the other flags, the torch position and all texts are
        // left to the property mapper below.
        PlatformView.ShouldShowUserGuidanceView = VirtualView.ShouldShowUserGuidanceView;

        PlatformView.ShouldShowHints = VirtualView.ShouldShowHints;
        PlatformView.ShouldShowCarousel = VirtualView.ShouldShowCarousel;

        PlatformView.ShouldShowPauseButton = VirtualView.ShouldShowPauseButton;
    }

    /// <summary>
    /// Starts from ViewMapper so the standard view properties are still mapped, and adds one entry
    /// per find-view property keyed by the virtual-view property name. The new modifier hides the
    /// inherited static mapper, so the parameterless constructor picks up this one.
    /// </summary>
    new static readonly IPropertyMapper<BarcodeFindView, BarcodeFindViewHandler> PropertyMapper = new PropertyMapper<BarcodeFindView, BarcodeFindViewHandler>(ViewMapper)
    {
        [nameof(VirtualView.ShouldShowUserGuidanceView)] = MapShouldShowUserGuidanceView,
        [nameof(VirtualView.ShouldShowHints)] = MapShouldShowHints,
        [nameof(VirtualView.ShouldShowCarousel)] = MapShouldShowCarousel,
        [nameof(VirtualView.ShouldShowPauseButton)] = MapShouldShowPauseButton,
        [nameof(VirtualView.ShouldShowFinishButton)] = MapShouldShowFinishButton,
        [nameof(VirtualView.ShouldShowProgressBar)] = MapShouldShowProgressBar,
        [nameof(VirtualView.ShouldShowTorchControl)] = MapShouldShowTorchControl,
        [nameof(VirtualView.ShouldShowZoomControl)] = MapShouldShowZoomControl,
        [nameof(VirtualView.TorchControlPosition)] = MapTorchControlPosition,
        [nameof(VirtualView.TextForCollapseCardsButton)] = MapTextForCollapseCardsButton,
        [nameof(VirtualView.TextForAllItemsFoundSuccessfullyHint)] = MapTextForAllItemsFoundSuccessfullyHint,
        [nameof(VirtualView.TextForPointAtBarcodesToSearchHint)] = MapTextForPointAtBarcodesToSearchHint,
        [nameof(VirtualView.TextForMoveCloserToBarcodesHint)] = MapTextForMoveCloserToBarcodesHint,
        [nameof(VirtualView.TextForTapShutterToPauseScreenHint)] = MapTextForTapShutterToPauseScreenHint,
        [nameof(VirtualView.TextForTapShutterToResumeSearchHint)] = MapTextForTapShutterToResumeSearchHint,
        [nameof(VirtualView.TextForItemListUpdatedHint)] = MapTextForItemListUpdatedHint,
        [nameof(VirtualView.TextForItemListUpdatedWhenPausedHint)] = MapTextForItemListUpdatedWhenPausedHint,
    };

    /// <summary>
    /// Flag and position mappers like this one copy the value unconditionally every time the
    /// property is mapped.
    /// </summary>
    private static void MapShouldShowUserGuidanceView(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        handler.PlatformView.ShouldShowUserGuidanceView = view.ShouldShowUserGuidanceView;
    }

    /// <summary>
    /// Text mappers write only when the matching DefaultChanged flag is true, so a hint the app
    /// never set keeps the native view's own default text. With the flag false, this call leaves
    /// the native hint as it was.
    /// </summary>
    private static void MapTextForItemListUpdatedWhenPausedHint(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        if (view.TextForItemListUpdatedWhenPausedHintDefaultChanged)
            handler.PlatformView.TextForItemListUpdatedWhenPausedHint = view.TextForItemListUpdatedWhenPausedHint;
    }

    private static void MapTextForItemListUpdatedHint(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        if (view.TextForItemListUpdatedHintDefaultChanged)
            handler.PlatformView.TextForItemListUpdatedHint = view.TextForItemListUpdatedHint;
    }

    private static void MapTextForTapShutterToResumeSearchHint(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        if (view.TextForTapShutterToResumeSearchHintDefaultChanged)
            handler.PlatformView.TextForTapShutterToResumeSearchHint = view.TextForTapShutterToResumeSearchHint;
    }

    private static void MapTextForTapShutterToPauseScreenHint(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        if (view.TextForTapShutterToPauseScreenHintDefaultChanged)
            handler.PlatformView.TextForTapShutterToPauseScreenHint = view.TextForTapShutterToPauseScreenHint;
    }

    private static void MapTextForPointAtBarcodesToSearchHint(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        if (view.TextForPointAtBarcodesToSearchHintDefaultChanged)
            handler.PlatformView.TextForPointAtBarcodesToSearchHint = view.TextForPointAtBarcodesToSearchHint;
    }

    private static void MapTextForAllItemsFoundSuccessfullyHint(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        if (view.TextForAllItemsFoundSuccessfullyHintDefaultChanged)
            handler.PlatformView.TextForAllItemsFoundSuccessfullyHint = view.TextForAllItemsFoundSuccessfullyHint;
    }

    private static void MapTextForCollapseCardsButton(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        if (view.TextForCollapseCardsButtonDefaultChanged)
            handler.PlatformView.TextForCollapseCardsButton = view.TextForCollapseCardsButton;
    }

    private static void MapTorchControlPosition(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        handler.PlatformView.TorchControlPosition = view.TorchControlPosition;
    }

    private static void MapShouldShowZoomControl(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        handler.PlatformView.ShouldShowZoomControl = view.ShouldShowZoomControl;
    }

    private static void MapShouldShowTorchControl(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        handler.PlatformView.ShouldShowTorchControl = view.ShouldShowTorchControl;
    }

    private static void MapShouldShowProgressBar(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        handler.PlatformView.ShouldShowProgressBar = view.ShouldShowProgressBar;
    }

    private static void MapShouldShowPauseButton(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        handler.PlatformView.ShouldShowPauseButton = view.ShouldShowPauseButton;
    }

    private static void MapShouldShowFinishButton(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        handler.PlatformView.ShouldShowFinishButton = view.ShouldShowFinishButton;
    }

    private static void MapShouldShowCarousel(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        handler.PlatformView.ShouldShowCarousel = view.ShouldShowCarousel;
    }

    private static void MapShouldShowHints(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        handler.PlatformView.ShouldShowHints = view.ShouldShowHints;
    }

    /// <summary>
    /// Unlike the other text mappers, this one has no DefaultChanged check and always writes the
    /// virtual view's value to the native view.
    /// </summary>
    private static void MapTextForMoveCloserToBarcodesHint(BarcodeFindViewHandler handler, BarcodeFindView view)
    {
        handler.PlatformView.TextForMoveCloserToBarcodesHint = view.TextForMoveCloserToBarcodesHint;
    }

    /// <summary>
    /// Maps command names to static handlers that forward to the wrapper; every entry ignores the
    /// argument passed with the command.
    /// </summary>
    new static readonly CommandMapper<BarcodeFindView, BarcodeFindViewHandler> CommandMapper = new(ViewCommandMapper)
    {
        [nameof(BarcodeFindView.PrepareSearching)] = MapPrepareSearching,
        [nameof(BarcodeFindView.OnPause)] = MapOnPause,
        [nameof(BarcodeFindView.OnResume)] = MapOnResume,
        [nameof(BarcodeFindView.StartSearching)] = MapStartSearching,
        [nameof(BarcodeFindView.StopSearching)] = MapStopSearching,
        [nameof(BarcodeFindView.PauseSearching)] = MapPauseSearching,
    };

    private static void MapStopSearching(BarcodeFindViewHandler handler, BarcodeFindView view, object? arg)
    {
        handler.PlatformView.StopSearching();
    }

    private static void MapPauseSearching(BarcodeFindViewHandler handler, BarcodeFindView view, object? arg)
    {
        handler.PlatformView.PauseSearching();
    }

    private static void MapStartSearching(BarcodeFindViewHandler handler, BarcodeFindView view, object? arg)
    {
        handler.PlatformView.StartSearching();
    }


    private static void MapPrepareSearching(BarcodeFindViewHandler handler, BarcodeFindView view, object? arg)
    {
        // Nothing to do - PrepareSearching is not implemented on Android.
    }

    private static void MapOnPause(BarcodeFindViewHandler handler, BarcodeFindView view, object? arg)
    {
        handler.PlatformView.OnPause();
    }

    private static void MapOnResume(BarcodeFindViewHandler handler, BarcodeFindView view, object? arg)
    {
        handler.PlatformView.OnResume();
    }

    protected override BarcodeFindViewMauiWrapper CreatePlatformView()
    {
        // The layout fills its parent and is the container the native find view is created in; the
        // wrapper adds it to itself only once attached to a window.
        var relativeLayout = new RelativeLayout(Context)
        {
                LayoutParameters = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent,
                    RelativeLayout.LayoutParams.MatchParent),
            };

        // The data capture context, BarcodeFind mode and settings are read from the virtual view
        // once, here at creation, so they must already be set; no mapper above updates them later.
        var barcodeFindView = NativeBarcodeFindView.Create(relativeLayout, VirtualView.DataCaptureContext, VirtualView.BarcodeFind, VirtualView.BarcodeFindViewSettings);
        
        // Makes the native view fill the container layout as well.
        barcodeFindView.LayoutParameters = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.MatchParent);
        var uiView = new BarcodeFindViewMauiWrapper(Context, relativeLayout);
        // Setting the native view as owner is what lets every wrapper property, event and method
        // forward to it.
        uiView.SetOwner(barcodeFindView);
        return uiView;
    }
}
