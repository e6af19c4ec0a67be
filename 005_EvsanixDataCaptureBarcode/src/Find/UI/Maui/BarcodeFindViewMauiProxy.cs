/*
 * Hosts a native barcode find view inside an Android CoordinatorLayout and exposes it through the
 * internal IBarcodeFindViewController contract. The constructor stores the capture context, find
 * mode and view settings, builds a centred RelativeLayout container, has the native factory create
 * the find view on it, and adds the container as a child right away. Unlike the AR proxy, this
 * proxy does not wait for attachment to a window. The visibility switches, hint and button texts,
 * search lifecycle calls and the finish event all forward to that single native view. Disposal
 * releases the native view, and after that none of these members can be used.
 */
using System;
using Android.Content;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Evsanix.DataCapture.Barcode.Find.Capture;
using Evsanix.DataCapture.Barcode.Find.UI;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using NativeBarcodeFindView = Evsanix.DataCapture.Barcode.Find.UI.BarcodeFindView;

namespace Evsanix.DataCapture.Barcode.Find.UI.Maui;

/// <summary>
/// Contract the proxy implements. It covers UI visibility switches, the user-facing hint and button
/// texts, the search lifecycle and the finish-button event, each named as on the native find view.
/// </summary>
internal interface IBarcodeFindViewController
{
    bool ShouldShowUserGuidanceView { get; set; }
    bool ShouldShowHints { get; set; }
    bool ShouldShowCarousel { get; set; }
    bool ShouldShowPauseButton { get; set; }
    bool ShouldShowFinishButton { get; set; }
    bool ShouldShowProgressBar { get; set; }
    bool ShouldShowTorchControl { get; set; }
    bool ShouldShowZoomControl { get; set; }
    Anchor TorchControlPosition { get; set; }
    string TextForCollapseCardsButton { get; set; }
    string TextForAllItemsFoundSuccessfullyHint { get; set; }
    string TextForPointAtBarcodesToSearchHint { get; set; }
    string TextForMoveCloserToBarcodesHint { get; set; }
    string TextForTapShutterToPauseScreenHint { get; set; }
    string TextForTapShutterToResumeSearchHint { get; set; }
    string TextForItemListUpdatedHint { get; set; }
    string TextForItemListUpdatedWhenPausedHint { get; set; }

    void StartSearching();
    void PauseSearching();
    void StopSearching();
    void OnResume();
    void OnPause();

    event EventHandler<FinishButtonTappedEventArgs> FinishButtonTapped;
}

public class BarcodeFindViewMauiProxy : CoordinatorLayout, IBarcodeFindViewController
{
    #region Properties
    /// <summary>
    /// Assigned by CreateNativeView during construction and set to null by Dispose. Every property,
    /// method and event below dereferences it.
    /// </summary>
    private NativeBarcodeFindView nativeView;
    private readonly Context context;
    private readonly DataCaptureContext dataCaptureContext;
    private readonly BarcodeFind mode;
    private readonly BarcodeFindViewSettings settings;

    public bool ShouldShowUserGuidanceView
    {
        get => nativeView.ShouldShowUserGuidanceView;
        set => nativeView.ShouldShowUserGuidanceView = value;
    }

    public bool ShouldShowHints
    {
        get => nativeView.ShouldShowHints;
        set => nativeView.ShouldShowHints = value;
    }

    public bool ShouldShowCarousel
    {
        get => nativeView.ShouldShowCarousel;
        set => nativeView.ShouldShowCarousel = value;
    }

    public bool ShouldShowPauseButton
    {
        get => nativeView.ShouldShowPauseButton;
        set => nativeView.ShouldShowPauseButton = value;
    }

    public bool ShouldShowFinishButton
    {
        get => nativeView.ShouldShowFinishButton;
        set => nativeView.ShouldShowFinishButton = value;
    }

    public bool ShouldShowProgressBar
    {
        get => nativeView.ShouldShowProgressBar;
        set => nativeView.ShouldShowProgressBar = value;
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

    public Anchor TorchControlPosition
    {
        get => nativeView.TorchControlPosition;
        set => nativeView.TorchControlPosition = value;
    }

    /// <summary>
    /// The text properties hold no value of their own. Reading one returns whatever the native view
    /// currently holds, and writing one replaces it there.
    /// </summary>
    public string TextForCollapseCardsButton
    {
        get => nativeView.TextForCollapseCardsButton;
        set => nativeView.TextForCollapseCardsButton = value;
    }

    public string TextForAllItemsFoundSuccessfullyHint
    {
        get => nativeView.TextForAllItemsFoundSuccessfullyHint;
        set => nativeView.TextForAllItemsFoundSuccessfullyHint = value;
    }

    public string TextForPointAtBarcodesToSearchHint
    {
        get => nativeView.TextForPointAtBarcodesToSearchHint;
        set => nativeView.TextForPointAtBarcodesToSearchHint = value;
    }

    public string TextForMoveCloserToBarcodesHint
    {
        get => nativeView.TextForMoveCloserToBarcodesHint;
        set => nativeView.TextForMoveCloserToBarcodesHint = value;
    }

    public string TextForTapShutterToPauseScreenHint
    {
        get => nativeView.TextForTapShutterToPauseScreenHint;
        set => nativeView.TextForTapShutterToPauseScreenHint = value;
    }

    public string TextForTapShutterToResumeSearchHint
    {
        get => nativeView.TextForTapShutterToResumeSearchHint;
        set => nativeView.TextForTapShutterToResumeSearchHint = value;
    }

    public string TextForItemListUpdatedHint
    {
        get => nativeView.TextForItemListUpdatedHint;
        set => nativeView.TextForItemListUpdatedHint = value;
    }

    public string TextForItemListUpdatedWhenPausedHint
    {
        get => nativeView.TextForItemListUpdatedWhenPausedHint;
        set => nativeView.TextForItemListUpdatedWhenPausedHint = value;
    }
    #endregion

    /// <summary>
    /// The mode and settings are stored before CreateNativeView runs, because that method reads
    /// these fields to build the native view.
    /// </summary>
    public BarcodeFindViewMauiProxy(
        Context context,
        DataCaptureContext dataCaptureContext,
        BarcodeFind mode,
        BarcodeFindViewSettings settings)
        : base(context)
    {
        this.context = context;
        this.dataCaptureContext = dataCaptureContext;
        this.mode = mode;
        this.settings = settings;

        // The container is returned rather than stored. After AddView the proxy reaches it only
        // through its children, and it reaches the find view through nativeView.
        var frameLayout = CreateNativeView();
        AddView(frameLayout);
    }

    /// <summary>
    /// Handlers go straight onto the native view's event. Unsubscribing therefore needs the same
    /// delegate instance, and it works only while the native view exists.
    /// </summary>
    public event EventHandler<FinishButtonTappedEventArgs> FinishButtonTapped
    {
        add => nativeView.FinishButtonTapped += value;
        remove => nativeView.FinishButtonTapped -= value;
    }

    /// <summary>
    /// Start, pause and stop each forward to the native view's search lifecycle. The order in which
    /// they may be called is whatever the native view accepts.
    /// </summary>
    public void StartSearching() =>
        nativeView.StartSearching();

    public void PauseSearching() =>
        nativeView.PauseSearching();

    public void StopSearching() =>
        nativeView.StopSearching();

    public void OnResume() => nativeView.OnResume();
    public void OnPause() => nativeView.OnPause();

    /// <summary>
    /// Only the managed disposal path releases the native view, and it clears the field before the
    /// base CoordinatorLayout is disposed.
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

    /// <summary>
    /// Builds the container and the native view together and assigns nativeView as a side effect.
    /// The caller adds the returned container to the proxy.
    /// </summary>
    private RelativeLayout CreateNativeView()
    {
        var container = new RelativeLayout(context);
        // The LayoutParams type resolves to CoordinatorLayout's parameters, which carry a gravity.
        // Center places the container in the middle of the proxy while it fills both dimensions.
        container.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent)
        {
            Gravity = (int)Android.Views.GravityFlags.Center
        };

        // In this factory the data capture context comes before the mode, the reverse of the AR
        // view's factory.
        nativeView = NativeBarcodeFindView.Create(container,
                                                dataCaptureContext,
                                                mode,
                                                settings);

        // The find view is given RelativeLayout parameters that match its container, so it fills
        // the whole container.
        nativeView.LayoutParameters = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);

        return container;
    }
}
