/*
 * Hosts a barcode counting view inside an Android coordinator layout and presents it through the
 * count-view interface. Every event, property and method is forwarded to the owner held by the
 * ownership handler, so the wrapper keeps no state of its own besides that handler. The owner is
 * added as a child when the wrapper attaches to a window, stretched to the wrapper's size on each
 * changed layout, removed on detach, and disposed when the wrapper is disposed.
 */
using Android.Content;
using AndroidX.CoordinatorLayout.Widget;
using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using NativeBarcodeCountView = Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView;

namespace Evsanix.DataCapture.Barcode.Count.UI.Maui;

/// <summary>
/// Acts as the platform view for the count view; the constructor takes only an Android context, so
/// the owning view is supplied afterwards through SetOwner.
/// </summary>
public class BarcodeCountViewMauiWrapper : CoordinatorLayout, IBarcodeCountView, IOwnedBy<NativeBarcodeCountView>
{
    /// <summary>
    /// Holds the owner reference; every forwarding member reads Owner through it on each call, so
    /// nothing is cached in the wrapper.
    /// </summary>
    private readonly OwnershipHandler<NativeBarcodeCountView> ownershipHandler = new OwnershipHandler<NativeBarcodeCountView>();

    public BarcodeCountViewMauiWrapper(Context context) : base(context)
    {
    }

    public NativeBarcodeCountView Owner { get => ownershipHandler.Owner; set => ownershipHandler.SetOwner(value); }

    /// <summary>
    /// Every forwarding member dereferences Owner directly, so they depend on an owner having been
    /// set here first; only OnLayout checks it for null.
    /// </summary>
    public void SetOwner(NativeBarcodeCountView owner)
    {
        ownershipHandler.SetOwner(owner);
    }

    protected override void OnAttachedToWindow()
    {
        base.OnAttachedToWindow();
        // The owner becomes a child only after the base attach has run, and detaching removes it
        // again, so attaching the same wrapper a second time adds it back rather than keeping an
        // old child.
        AddView(Owner);
    }

    protected override void OnDetachedFromWindow()
    {
        // Tells the children the window is gone while the owner is still one of them, so the
        // owner is notified before RemoveView takes it out of the hierarchy.
        DispatchWindowVisibilityChanged(Android.Views.ViewStates.Gone);
        RemoveView(Owner);
        // The base detach runs last, after the owner has been removed.
        base.OnDetachedFromWindow();
    }

    protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
    {
        base.OnLayout(changed, left, top, right, bottom);
        // Only a changed frame lays out the owner again, and a null owner is skipped. The owner is
        // placed at the wrapper's own origin with the wrapper's size: for left 20, top 0, right
        // 420, bottom 800 it gets 0, 0, 400, 800.
        if (changed && Owner != null)
        {
            Owner.Layout(0, 0, right - left, bottom - top);
        }
    }

    #region UI/Control Events

    /// <summary>
    /// These event accessors hand the delegate straight to the owner, so the wrapper stores no
    /// subscriptions; a remove goes to whichever owner is current, so a handler added to an earlier
    /// owner stays on that owner.
    /// </summary>
    public event EventHandler<ExitButtonTappedEventArgs> ExitButtonTapped
    {
        add => Owner.ExitButtonTapped += value;
        remove => Owner.ExitButtonTapped -= value;
    }

    public event EventHandler<ListButtonTappedEventArgs> ListButtonTapped
    {
        add => Owner.ListButtonTapped += value;
        remove => Owner.ListButtonTapped -= value;
    }

    public event EventHandler<SingleScanButtonTappedEventArgs> SingleScanButtonTapped
    {
        add => Owner.SingleScanButtonTapped += value;
        remove => Owner.SingleScanButtonTapped -= value;
    }

    #endregion

    #region UI/Control Properties

    /// <summary>
    /// Properties in this region read and write the owner's values directly, so a value read back
    /// reflects the owner's current state rather than anything held here.
    /// </summary>
    public bool ShouldShowUserGuidanceView
    {
        get => Owner.ShouldShowUserGuidanceView;
        set => Owner.ShouldShowUserGuidanceView = value;
    }

    public bool ShouldShowListButton
    {
        get => Owner.ShouldShowListButton;
        set => Owner.ShouldShowListButton = value;
    }

    public bool ShouldShowExitButton
    {
        get => Owner.ShouldShowExitButton;
        set => Owner.ShouldShowExitButton = value;
    }

    public bool ShouldShowShutterButton
    {
        get => Owner.ShouldShowShutterButton;
        set => Owner.ShouldShowShutterButton = value;
    }

    public bool ShouldShowHints
    {
        get => Owner.ShouldShowHints;
        set => Owner.ShouldShowHints = value;
    }

    public bool ShouldShowClearHighlightsButton
    {
        get => Owner.ShouldShowClearHighlightsButton;
        set => Owner.ShouldShowClearHighlightsButton = value;
    }

    public bool ShouldShowSingleScanButton
    {
        get => Owner.ShouldShowSingleScanButton;
        set => Owner.ShouldShowSingleScanButton = value;
    }

    public bool ShouldShowStatusModeButton
    {
        get => Owner.ShouldShowStatusModeButton;
        set => Owner.ShouldShowStatusModeButton = value;
    }

    public bool ShouldShowFloatingShutterButton
    {
        get => Owner.ShouldShowFloatingShutterButton;
        set => Owner.ShouldShowFloatingShutterButton = value;
    }

    public bool ShouldShowToolbar
    {
        get => Owner.ShouldShowToolbar;
        set => Owner.ShouldShowToolbar = value;
    }

    public bool ShouldShowScanAreaGuides
    {
        get => Owner.ShouldShowScanAreaGuides;
        set => Owner.ShouldShowScanAreaGuides = value;
    }

    public bool ShouldShowListProgressBar
    {
        get => Owner.ShouldShowListProgressBar;
        set => Owner.ShouldShowListProgressBar = value;
    }

    public bool ShouldDisableModeOnExitButtonTapped
    {
        get => Owner.ShouldDisableModeOnExitButtonTapped;
        set => Owner.ShouldDisableModeOnExitButtonTapped = value;
    }

    public bool ShouldShowTorchControl
    {
        get => Owner.ShouldShowTorchControl;
        set => Owner.ShouldShowTorchControl = value;
    }

    public bool TapToUncountEnabled
    {
        get => Owner.TapToUncountEnabled;
        set => Owner.TapToUncountEnabled = value;
    }

    public Core.Common.Geometry.Anchor TorchControlPosition
    {
        get => Owner.TorchControlPosition;
        set => Owner.TorchControlPosition = value;
    }

    public Core.UI.Style.Brush RecognizedBrush
    {
        get => Owner.RecognizedBrush;
        set => Owner.RecognizedBrush = value;
    }

    public Core.UI.Style.Brush NotInListBrush
    {
        get => Owner.NotInListBrush;
        set => Owner.NotInListBrush = value;
    }

    public Core.UI.Style.Brush AcceptedBrush
    {
        get => Owner.AcceptedBrush;
        set => Owner.AcceptedBrush = value;
    }

    public Core.UI.Style.Brush RejectedBrush
    {
        get => Owner.RejectedBrush;
        set => Owner.RejectedBrush = value;
    }

    public Barcode.Filter.UI.Overlay.IBarcodeFilterHighlightSettings FilterSettings
    {
        get => Owner.FilterSettings;
        set => Owner.FilterSettings = value;
    }

    /// <summary>
    /// Read-only here; unlike the neighbouring properties, no setter is forwarded.
    /// </summary>
    public BarcodeCountNotInListActionSettings BarcodeNotInListActionSettings => Owner.BarcodeNotInListActionSettings;

    public IBarcodeCountViewListener Listener
    {
        get => Owner.Listener;
        set => Owner.Listener = value;
    }

    /// <summary>
    /// Also read-only, returning whatever style the owner reports.
    /// </summary>
    public BarcodeCountViewStyle Style => Owner.Style;

    public string StatusModeButtonContentDescription
    {
        get => Owner.StatusModeButtonContentDescription;
        set => Owner.StatusModeButtonContentDescription = value;
    }

    public string ClearHighlightsButtonText
    {
        get => Owner.ClearHighlightsButtonText;
        set => Owner.ClearHighlightsButtonText = value;
    }

    public string ListButtonContentDescription
    {
        get => Owner.ListButtonContentDescription;
        set => Owner.ListButtonContentDescription = value;
    }

    public string ExitButtonContentDescription
    {
        get => Owner.ExitButtonContentDescription;
        set => Owner.ExitButtonContentDescription = value;
    }

    public string ShutterButtonContentDescription
    {
        get => Owner.ShutterButtonContentDescription;
        set => Owner.ShutterButtonContentDescription = value;
    }

    public string ClearHighlightsButtonContentDescription
    {
        get => Owner.ClearHighlightsButtonContentDescription;
        set => Owner.ClearHighlightsButtonContentDescription = value;
    }

    public string SingleScanButtonContentDescription
    {
        get => Owner.SingleScanButtonContentDescription;
        set => Owner.SingleScanButtonContentDescription = value;
    }

    public string FloatingShutterButtonContentDescription
    {
        get => Owner.FloatingShutterButtonContentDescription;
        set => Owner.FloatingShutterButtonContentDescription = value;
    }

    public string TextForTapShutterToScanHint
    {
        get => Owner.TextForTapShutterToScanHint;
        set => Owner.TextForTapShutterToScanHint = value;
    }

    public string TextForScanningHint
    {
        get => Owner.TextForScanningHint;
        set => Owner.TextForScanningHint = value;
    }

    public string TextForMoveCloserAndRescanHint
    {
        get => Owner.TextForMoveCloserAndRescanHint;
        set => Owner.TextForMoveCloserAndRescanHint = value;
    }

    public string TextForMoveFurtherAndRescanHint
    {
        get => Owner.TextForMoveFurtherAndRescanHint;
        set => Owner.TextForMoveFurtherAndRescanHint = value;
    }

    public string TextForTapToUncountHint
    {
        get => Owner.TextForTapToUncountHint;
        set => Owner.TextForTapToUncountHint = value;
    }

    public string ExitButtonText
    {
        get => Owner.ExitButtonText;
        set => Owner.ExitButtonText = value;
    }

    #endregion

    #region Methods

    /// <summary>
    /// The nullable key code is passed through unchanged, including null.
    /// </summary>
    public void EnableHardwareTrigger(int? hardwareTriggerKeyCode)
    {
        Owner.EnableHardwareTrigger(hardwareTriggerKeyCode);
    }

    public void SetToolbarSettings(BarcodeCountToolbarSettings settings)
    {
        Owner.SetToolbarSettings(settings);
    }

    public void ClearHighlights()
    {
        Owner.ClearHighlights();
    }

    public void SetStatusProvider(IBarcodeCountStatusProvider provider)
    {
        Owner.SetStatusProvider(provider);
    }

    /// <summary>
    /// The four per-barcode brush setters forward the tracked barcode and brush in a single call
    /// each; which highlight state they colour is decided by the owner.
    /// </summary>
    public void SetBrushForRecognizedBarcode(Barcode.Batch.Data.TrackedBarcode barcode, Core.UI.Style.Brush brush)
    {
        Owner.SetBrushForRecognizedBarcode(barcode, brush);
    }

    public void SetBrushForRecognizedBarcodeNotInList(Barcode.Batch.Data.TrackedBarcode barcode, Core.UI.Style.Brush brush)
    {
        Owner.SetBrushForRecognizedBarcodeNotInList(barcode, brush);
    }

    public void SetBrushForAcceptedBarcode(Barcode.Batch.Data.TrackedBarcode barcode, Core.UI.Style.Brush brush)
    {
        Owner.SetBrushForAcceptedBarcode(barcode, brush);
    }

    public void SetBrushForRejectedBarcode(Barcode.Batch.Data.TrackedBarcode barcode, Core.UI.Style.Brush brush)
    {
        Owner.SetBrushForRejectedBarcode(barcode, brush);
    }

    #endregion

    #region IDisposable

    /// <summary>
    /// The owner is disposed only on an explicit dispose, not from a finalizer, because disposing
    /// is false there; the base dispose runs in both cases, after the owner.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            Owner.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion
}
