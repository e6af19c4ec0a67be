/*
 * An Android CoordinatorLayout that stands in for the native AR view in the MAUI tree. It holds
 * the FrameLayout containing the native view and, through an ownership handler, the native view
 * itself, to which all properties, commands and the tap event are forwarded. The frame is added as
 * a child on attach to a window and removed on detach, and a layout change resizes the native
 * view. Every forwarding member dereferences Owner with the null-forgiving operator, so SetOwner
 * must be called before any of them.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight;
using Evsanix.DataCapture.Barcode.Ar.UI.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Common.Internals;
using NativeBarcodeArView = Evsanix.DataCapture.Barcode.Ar.UI.BarcodeArView;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Maui;

public class BarcodeArViewMauiWrapper : CoordinatorLayout, IBarcodeArView, IOwnedBy<NativeBarcodeArView> {
    /// <summary>
    /// Container built by the handler; it is not a child of the wrapper until the wrapper is
    /// attached.
    /// </summary>
    private FrameLayout _parentLayout;
    private readonly OwnershipHandler<NativeBarcodeArView> _ownershipHandler;

    public BarcodeArViewMauiWrapper(Context context, FrameLayout parentLayout) : base(context) {
        _parentLayout = parentLayout;
        _ownershipHandler = new OwnershipHandler<NativeBarcodeArView>();
    }

    /// <summary>
    /// Both the setter and SetOwner go through the same ownership handler.
    /// </summary>
    public NativeBarcodeArView? Owner { get => _ownershipHandler.Owner; set => _ownershipHandler.SetOwner(value); }

    public void SetOwner(NativeBarcodeArView? owner) {
        _ownershipHandler.SetOwner(owner);
    }

    protected override void OnAttachedToWindow() {
        base.OnAttachedToWindow();
        // Because the frame is added on each attach and removed on each detach, repeated attach
        // and detach cycles reuse the same frame.
        AddView(_parentLayout);
    }

    /// <summary>
    /// Gone is dispatched before the container is removed, while the native view is still in the
    /// hierarchy.
    /// </summary>
    protected override void OnDetachedFromWindow() {
        DispatchWindowVisibilityChanged(ViewStates.Gone);
        // Removing the frame frees it to be added again on the next attach, since a view can have
        // only one parent.
        RemoveView(_parentLayout);
        base.OnDetachedFromWindow();
    }

    protected override void OnLayout(bool changed, int left, int top, int right, int bottom) {
        base.OnLayout(changed, left, top, right, bottom);

        // Runs only when the bounds changed. For example, bounds 100,50,500,850 lay the native
        // view out at 0,0,400,800, the wrapper's width and height.
        if (changed && Owner != null) {
            Owner.Layout(0, 0, right - left, bottom - top);
        }
    }

    public IBarcodeArHighlightProvider? HighlightProvider {
        // Like every forwarding member below, this throws if no owner has been set.
        get => Owner!.HighlightProvider;
        set => Owner!.HighlightProvider = value;
    }

    public IBarcodeArAnnotationProvider? AnnotationProvider {
        get => Owner!.AnnotationProvider;
        set => Owner!.AnnotationProvider = value;
    }

    public bool ShouldShowTorchControl {
        get => Owner!.ShouldShowTorchControl;
        set => Owner!.ShouldShowTorchControl = value;
    }

    public bool ShouldShowZoomControl {
        get => Owner!.ShouldShowZoomControl;
        set => Owner!.ShouldShowZoomControl = value;
    }

    public bool ShouldShowCameraSwitchControl {
        get => Owner!.ShouldShowCameraSwitchControl;
        set => Owner!.ShouldShowCameraSwitchControl = value;
    }

    public Anchor TorchControlPosition {
        get => Owner!.TorchControlPosition;
        set => Owner!.TorchControlPosition = value;
    }

    public Anchor ZoomControlPosition {
        get => Owner!.ZoomControlPosition;
        set => Owner!.ZoomControlPosition = value;
    }

    public Anchor CameraSwitchControlPosition {
        get => Owner!.CameraSwitchControlPosition;
        set => Owner!.CameraSwitchControlPosition = value;
    }

    public void Start() {
        Owner!.Start();
    }

    public void Stop() {
        Owner!.Stop();
    }

    public void Pause() {
        Owner!.Pause();
    }

    public void Reset() {
        Owner!.Reset();
    }

    public void OnResume() {
        Owner!.OnResume();
    }

    public void OnPause() {
        Owner!.OnPause();
    }

    public event EventHandler<HighlightForBarcodeTappedEventArgs>? HighlightForBarcodeTapped {
        // Subscriptions go straight to the native view's event, so subscribing before SetOwner
        // fails.
        add => Owner!.HighlightForBarcodeTapped += value;
        remove => Owner!.HighlightForBarcodeTapped -= value;
    }

    protected override void Dispose(bool disposing) {
        // On the finalizer path (disposing false) the native view is left alone and only the base
        // cleanup runs.
        if (disposing) {
            Owner!.Dispose();
        }

        base.Dispose(disposing);
    }
}
