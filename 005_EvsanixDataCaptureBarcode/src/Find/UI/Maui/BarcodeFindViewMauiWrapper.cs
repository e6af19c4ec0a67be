/*
 * Wraps the native find view in an Android CoordinatorLayout so MAUI can host it, and exposes it
 * through IBarcodeFindView. The handler passes in the RelativeLayout that contains the native view
 * and then sets the native view as owner. Every property, the FinishButtonTapped event and each
 * search or lifecycle method forwards to that owner. The container layout is added when the
 * wrapper is attached to a window and removed when it is detached, and bound changes are passed on
 * to the owner's layout.
 */
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Evsanix.DataCapture.Barcode.Find.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;
using NativeBarcodeFindView = Evsanix.DataCapture.Barcode.Find.UI.BarcodeFindView;

namespace Evsanix.DataCapture.Barcode.Find.UI.Maui;

public class BarcodeFindViewMauiWrapper : CoordinatorLayout, IBarcodeFindView, IOwnedBy<NativeBarcodeFindView>
{
    /// <summary>
    /// Holds the owning native view; both the Owner setter and SetOwner store it here.
    /// </summary>
    private readonly OwnershipHandler<NativeBarcodeFindView> ownershipHandler;
    private readonly RelativeLayout _relativeLayout;

    public BarcodeFindViewMauiWrapper(global::Android.Content.Context context, RelativeLayout relativeLayout) : base(context)
    {
        // Kept but not added as a child yet; OnAttachedToWindow adds it.
        _relativeLayout = relativeLayout;
        ownershipHandler = new OwnershipHandler<NativeBarcodeFindView>();
    }

    public NativeBarcodeFindView? Owner { get => ownershipHandler.Owner; set => ownershipHandler.SetOwner(value); }

    public void SetOwner(NativeBarcodeFindView owner)
    {
        ownershipHandler.SetOwner(owner);
    }
    
    protected override void OnAttachedToWindow()
    {
        base.OnAttachedToWindow();
        // Adding here rather than in the constructor keeps the layout a child only while the
        // wrapper is attached.
        AddView(_relativeLayout);
    }
    
    protected override void OnDetachedFromWindow()
    {
        // Tells the children the window is gone before the layout is taken out of the hierarchy.
        DispatchWindowVisibilityChanged(Android.Views.ViewStates.Gone);
        // Removal pairs with the add on attach, so the next attach can add the layout again;
        // Android will not add a view that already has a parent.
        RemoveView(_relativeLayout);
        base.OnDetachedFromWindow();
    }

    protected override void OnLayout(bool changed, int left, int top, int right, int bottom) {
        base.OnLayout(changed, left, top, right, bottom);
        // When the bounds changed and an owner is set, the owner is laid out at the origin with
        // the wrapper's own size. For left 0, top 100, right 1080 and bottom 2000, the owner gets
        // 0, 0, 1080, 1900.
        if (changed && Owner is not null) {
            Owner.Layout(0, 0, right - left, bottom - top);
        }
    }

    /// <summary>
    /// Each member from here on goes straight to Owner, so the owner must be set before any of them
    /// is used; CreatePlatformView sets it before returning the wrapper.
    /// </summary>
    public bool ShouldShowUserGuidanceView { 
        get { return Owner.ShouldShowUserGuidanceView; }
        set { Owner.ShouldShowUserGuidanceView = value; }
    }
    
    public bool ShouldShowHints { 
        get { return Owner.ShouldShowHints; }
        set { Owner.ShouldShowHints = value; }
    }
    
    public bool ShouldShowCarousel { 
        get { return Owner.ShouldShowCarousel; }
        set { Owner.ShouldShowCarousel = value; }
    }

    public bool ShouldShowPauseButton {
        get { return Owner.ShouldShowPauseButton; }
        set { Owner.ShouldShowPauseButton = value; }
    }

    public bool ShouldShowFinishButton {
        get { return Owner.ShouldShowFinishButton; }
        set { Owner.ShouldShowFinishButton = value; }
    }

    public bool ShouldShowProgressBar { 
        get { return Owner.ShouldShowProgressBar; }
        set { Owner.ShouldShowProgressBar = value; }
    }

    public bool ShouldShowTorchControl { 
        get { return Owner.ShouldShowTorchControl; }
        set { Owner.ShouldShowTorchControl = value; }
    }

    public bool ShouldShowZoomControl { 
        get { return Owner.ShouldShowZoomControl; }
        set { Owner.ShouldShowZoomControl = value; }
    }

    public Anchor TorchControlPosition {
        get { return Owner.TorchControlPosition; }
        set { Owner.TorchControlPosition = value; }
    }
    
    public string TextForCollapseCardsButton { 
        get { return Owner.TextForCollapseCardsButton; }
        set { Owner.TextForCollapseCardsButton = value; }
    }
    
    public string TextForAllItemsFoundSuccessfullyHint { 
        get { return Owner.TextForAllItemsFoundSuccessfullyHint; }
        set { Owner.TextForAllItemsFoundSuccessfullyHint = value; }
    }
    
    public string TextForPointAtBarcodesToSearchHint { 
        get { return Owner.TextForPointAtBarcodesToSearchHint; }
        set { Owner.TextForPointAtBarcodesToSearchHint = value; }
    }
    
    public string TextForMoveCloserToBarcodesHint { 
        get { return Owner.TextForMoveCloserToBarcodesHint; }
        set { Owner.TextForMoveCloserToBarcodesHint = value; }
    }

    public string TextForTapShutterToPauseScreenHint { 
        get { return Owner.TextForTapShutterToPauseScreenHint; }
        set { Owner.TextForTapShutterToPauseScreenHint = value; }
    }

    public string TextForTapShutterToResumeSearchHint { 
        get { return Owner.TextForTapShutterToResumeSearchHint; }
        set { Owner.TextForTapShutterToResumeSearchHint = value; }
    }
    
    public string TextForItemListUpdatedHint { 
        get { return Owner.TextForItemListUpdatedHint; }
        set { Owner.TextForItemListUpdatedHint = value; }
    }
    
    public string TextForItemListUpdatedWhenPausedHint { 
        get { return Owner.TextForItemListUpdatedWhenPausedHint; }
        set { Owner.TextForItemListUpdatedWhenPausedHint = value; }
    }

    /// <summary>
    /// Subscriptions live on the owner's event rather than on the wrapper; each add or remove goes
    /// to whichever native view is owner at that moment.
    /// </summary>
    public event EventHandler<FinishButtonTappedEventArgs>? FinishButtonTapped {
        add => Owner.FinishButtonTapped += value;
        remove => Owner.FinishButtonTapped -= value;
    }

    /// <summary>
    /// These search and lifecycle calls are what the handler's command mapper invokes.
    /// </summary>
    public void StartSearching() => Owner.StartSearching();

    public void PauseSearching() => Owner.PauseSearching();

    public void StopSearching() => Owner.StopSearching();

    public void OnResume() => Owner.OnResume();

    public void OnPause() => Owner.OnPause();
}
