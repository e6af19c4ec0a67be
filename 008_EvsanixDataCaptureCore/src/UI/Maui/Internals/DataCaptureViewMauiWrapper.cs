/*
 * Hosts a DataCaptureView inside an Android CoordinatorLayout and forwards the IDataCaptureView
 * members to it. The wrapped view, held as Owner, is added as the layout's only child when the
 * wrapper joins a window and removed when it leaves. On each changed layout pass, Owner is
 * stretched to fill the wrapper. Every property, method and event forwards straight to Owner with
 * no null check, so SetOwner or the Owner setter must run before any member is used or the wrapper
 * is attached. Explicitly disposing the wrapper also disposes Owner.
 */
using System;
using Android.Content;
using Android.Runtime;
using AndroidX.CoordinatorLayout.Widget;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Control;
using Evsanix.DataCapture.Core.UI.Gestures;
using Evsanix.DataCapture.Core.UI.Internals;
using Evsanix.DataCapture.Core.UI.Maui.Internals;
using Evsanix.DataCapture.Core.UI.Overlay;
using ViewGroup = Android.Views.ViewGroup;

namespace Evsanix.DataCapture.Core.UI.Maui.Internals
{
    using View = Android.Views.View;

    public sealed class DataCaptureViewMauiWrapper : CoordinatorLayout, IDataCaptureView, IOwnedBy<DataCaptureView>
    {
        /// <summary>
        /// Single store for the owner; both the Owner property and SetOwner route through it, so
        /// neither keeps a separate copy.
        /// </summary>
        private readonly OwnershipHandler<DataCaptureView> ownershipHandler =
            new OwnershipHandler<DataCaptureView>();

        public DataCaptureViewMauiWrapper(Context context) : base(context)
        {
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // The child lives only while the wrapper is attached, and it is added again on every
            // re-attach, so Owner must already be set at this point.
            this.AddView(Owner);
        }

        protected override void OnDetachedFromWindow()
        {
            // Gone is dispatched while the owner is still a child, so it hears that the window is
            // going away before it is removed.
            DispatchWindowVisibilityChanged(Android.Views.ViewStates.Gone);
            // Removal comes before the base detach, so by the time the base class handles the
            // detach the owner is no longer a child.
            this.RemoveView(Owner);
            base.OnDetachedFromWindow();
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
            // Owner is laid out in the wrapper's own coordinates, so only the size matters; for
            // left 100 and right 500 the child gets left 0 and right 400. Unchanged passes skip
            // this step.
            if (changed && Owner != null)
            {
                ((View)Owner).Layout(0, 0, right - left, bottom - top);
            }
        }

        public DataCaptureView Owner { get => ownershipHandler.Owner; set => ownershipHandler.SetOwner(value); }

        public void SetOwner(DataCaptureView owner) => ownershipHandler.SetOwner(owner);

        // MARK: - IDataCaptureView Protocol

        public DataCaptureContext DataCaptureContext
        {
            // Reading or writing any forwarded member while Owner is null throws a
            // NullReferenceException.
            get => Owner.DataCaptureContext;
            set => Owner.DataCaptureContext = value;
        }

        public PointWithUnit PointOfInterest
        {
            get => Owner.PointOfInterest;
            set => Owner.PointOfInterest = value;
        }

        public MarginsWithUnit ScanAreaMargins
        {
            get => Owner.ScanAreaMargins;
            set => Owner.ScanAreaMargins = value;
        }

        public PointWithUnit LogoOffset
        {
            get => Owner.LogoOffset;
            set => Owner.LogoOffset = value;
        }

        public Anchor LogoAnchor
        {
            get => Owner.LogoAnchor;
            set => Owner.LogoAnchor = value;
        }

        public LogoStyle LogoStyle
        {
            get => Owner.LogoStyle;
            set => Owner.LogoStyle = value;
        }

        public IFocusGesture FocusGesture
        {
            get => Owner.FocusGesture;
            set => Owner.FocusGesture = value;
        }

        public IZoomGesture ZoomGesture
        {
            get => Owner.ZoomGesture;
            set => Owner.ZoomGesture = value;
        }

        public void AddOverlay(IDataCaptureOverlay overlay)
        {
            Owner.AddOverlay(overlay);
        }

        public void RemoveOverlay(IDataCaptureOverlay overlay)
        {
            Owner.RemoveOverlay(overlay);
        }

        public void AddListener(IDataCaptureViewListener listener)
        {
            Owner.AddListener(listener);
        }

        public void RemoveListener(IDataCaptureViewListener listener)
        {
            Owner.RemoveListener(listener);
        }

        public void AddControl(IControl control)
        {
            Owner.AddControl(control);
        }

        public void RemoveControl(IControl control)
        {
            Owner.RemoveControl(control);
        }

        public void SetProperty(string name, object value)
        {
            Owner.SetProperty(name, value);
        }

        public Point MapFramePointToView(Point point)
        {
            return Owner.MapFramePointToView(point);
        }

        public Quadrilateral MapFrameQuadrilateralToView(Quadrilateral quadrilateral)
        {
            return Owner.MapFrameQuadrilateralToView(quadrilateral);
        }

        /// <summary>
        /// Handlers are attached to and detached from Owner's event, so they only ever see the
        /// events Owner raises.
        /// </summary>
        public new event EventHandler<DataCaptureViewEventArgs> SizeChanged
        {
            add => Owner.SizeChanged += value;
            remove => Owner.SizeChanged -= value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Owner is disposed only on the explicit disposing path; a finalizer-driven call
                // leaves it alone.
                Owner.Dispose();
            }
            
            base.Dispose(disposing);
        }
    }
}
