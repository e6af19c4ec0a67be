/*
 * An Android CoordinatorLayout that serves as the MAUI handler's platform view. It hosts a
 * SparkScanCoordinatorLayout as the only child it adds, and forwards the whole ISparkScanView
 * surface to the native SparkScanView registered as its owner: properties, events and commands.
 * The child is added by the handler's call or on attach, and removed on detach, with a flag
 * keeping the two paired. OnLayout passes the wrapper's pixel size on to the owner. Every
 * forwarding member dereferences Owner with !, so SetOwner must run before any of them is used.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.CoordinatorLayout.Widget;
using Evsanix.DataCapture.Barcode.Spark.Feedback;
using Evsanix.DataCapture.Barcode.Spark.UI;
using Evsanix.DataCapture.Barcode.Spark.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Color = Android.Graphics.Color;

namespace Evsanix.DataCapture.Barcode.Spark.UI.Maui
{
    public class SparkScanViewMauiWrapper : CoordinatorLayout,
        ISparkScanView, IOwnedBy<Barcode.Spark.UI.SparkScanView>
    {
        // We need this layout because SparkScanView is a complex component with fullscreen/non-fullscreen states and 
        // a toolbar that adds padding when transitioning to non-fullscreen mode. SparkScanCoordinatorLayout extends
        // CoordinatorLayout (coordinates touch events between overlapping child views and triggers layout/scroll changes). This
        // layout handles padding that prevents UI overlaps, which is especially important in .NET MAUI where the
        // scan view's size and position can be controlled directly from MAUI layouts.
        private readonly Platform.Android.SparkScanCoordinatorLayout sparkScanCoordinatorLayout;
        /// <summary>
        /// Holds the owner reference. The Owner getter and setter and SetOwner all go through it.
        /// </summary>
        private readonly OwnershipHandler<Barcode.Spark.UI.SparkScanView> ownershipHandler;

        /// <summary>
        /// Tracks whether the child layout is currently added. Android refuses to add a view that
        /// already has a parent.
        /// </summary>
        private bool isCoordinatorLayoutAdded = false;

        public SparkScanViewMauiWrapper(Context context, Platform.Android.SparkScanCoordinatorLayout sparkScanCoordinatorLayout) : base(context)
        {
            this.sparkScanCoordinatorLayout = sparkScanCoordinatorLayout;
            this.ownershipHandler = new OwnershipHandler<Barcode.Spark.UI.SparkScanView>();
        }

        /// <summary>
        /// The setter routes through SetOwner, so both ways of assigning behave the same.
        /// </summary>
        public Barcode.Spark.UI.SparkScanView? Owner { get => ownershipHandler.Owner; set => ownershipHandler.SetOwner(value); }

        public void SetOwner(Barcode.Spark.UI.SparkScanView owner) => ownershipHandler.SetOwner(owner);

        /// <summary>
        /// Adds the SparkScanCoordinatorLayout immediately without any delay or posting.
        /// This ensures all child views are added synchronously during handler initialization,
        /// preventing race conditions where properties are set before child views exist.
        /// </summary>
        internal void AddCoordinatorLayoutImmediately()
        {
            // Repeated calls are no-ops. This lets the handler's early call and the later call
            // from OnAttachedToWindow coexist.
            if (!isCoordinatorLayoutAdded)
            {
                var layoutParams = new LayoutParams(
                    ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.MatchParent);
                AddView(sparkScanCoordinatorLayout, layoutParams);
                isCoordinatorLayoutAdded = true;
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // Re-adds the layout after an earlier detach removed it, for example when the view is
            // attached again.
            AddCoordinatorLayoutImmediately();
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
            // Runs only when the bounds changed and an owner exists. For example, left 0, right
            // 1080, top 200 and bottom 2000 give a width of 1080 and a height of 1800.
            if (changed && Owner != null)
            {
                // Update SparkScanView layout params when layout changes
                int width = right - left;
                int height = bottom - top;
                var layoutParams = Owner.LayoutParameters;
                // Skipped when the owner has no layout parameters. The handler normally gives it
                // FrameLayout parameters.
                if (layoutParams != null)
                {
                    layoutParams.Width = width;
                    layoutParams.Height = height;
                    // Reassigning the parameters, rather than only mutating them, makes Android
                    // lay the owner out again with the new size.
                    Owner.LayoutParameters = layoutParams;
                }
            }
        }

        protected override void OnDetachedFromWindow()
        {
            // Tells the children the window is gone before the layout is taken away, so
            // they can react while they are still attached.
            DispatchWindowVisibilityChanged(ViewStates.Gone);
            // Clearing the flag on removal lets OnAttachedToWindow add the layout again.
            if (isCoordinatorLayoutAdded)
            {
                RemoveView(sparkScanCoordinatorLayout);
                isCoordinatorLayoutAdded = false;
            }
            // The base detach runs only after the child has been notified and removed.
            base.OnDetachedFromWindow();
        }

        /// <summary>
        /// Subscribers are attached straight to the owner's event, and the wrapper keeps no list of
        /// its own. Subscribing before an owner is set throws a NullReferenceException.
        /// </summary>
        public event EventHandler<SparkScanViewEventArgs> BarcodeCountButtonTapped
        {
            add => Owner!.BarcodeCountButtonTapped += value;
            remove => Owner!.BarcodeCountButtonTapped -= value;
        }

        public event EventHandler<SparkScanViewEventArgs> BarcodeFindButtonTapped
        {
            add => Owner!.BarcodeFindButtonTapped += value;
            remove => Owner!.BarcodeFindButtonTapped -= value;
        }

        public event EventHandler<SparkScanViewStateEventArgs> ViewStateChanged
        {
            add => Owner!.ViewStateChanged += value;
            remove => Owner!.ViewStateChanged -= value;
        }

        /// <summary>
        /// Getters read back from the owner, so they report the native view's current value rather
        /// than a cached copy.
        /// </summary>
        public ISparkScanFeedbackDelegate? Feedback
        {
            get => Owner!.Feedback;
            set => Owner!.Feedback = value;
        }

        public bool BarcodeCountButtonVisible
        {
            get => Owner!.BarcodeCountButtonVisible;
            set => Owner!.BarcodeCountButtonVisible = value;
        }

        public bool BarcodeFindButtonVisible
        {
            get => Owner!.BarcodeFindButtonVisible;
            set => Owner!.BarcodeFindButtonVisible = value;
        }

        public bool ZoomSwitchControlVisible
        {
            get => Owner!.ZoomSwitchControlVisible;
            set => Owner!.ZoomSwitchControlVisible = value;
        }

        public bool TargetModeButtonVisible
        {
            get => Owner!.TargetModeButtonVisible;
            set => Owner!.TargetModeButtonVisible = value;
        }

        public bool ScanningBehaviorButtonVisible
        {
            get => Owner!.ScanningBehaviorButtonVisible;
            set => Owner!.ScanningBehaviorButtonVisible = value;
        }

        public bool TorchControlVisible
        {
            get => Owner!.TorchControlVisible;
            set => Owner!.TorchControlVisible = value;
        }

        public bool PreviewSizeControlVisible
        {
            get => Owner!.PreviewSizeControlVisible;
            set => Owner!.PreviewSizeControlVisible = value;
        }

        public bool CameraSwitchButtonVisible
        {
            get => Owner!.CameraSwitchButtonVisible;
            set => Owner!.CameraSwitchButtonVisible = value;
        }

        public bool PreviewCloseControlVisible
        {
            get => Owner!.PreviewCloseControlVisible;
            set => Owner!.PreviewCloseControlVisible = value;
        }

        public bool TriggerButtonVisible
        {
            get => Owner!.TriggerButtonVisible;
            set => Owner!.TriggerButtonVisible = value;
        }

        public Bitmap? TriggerButtonImage
        {
            get => Owner!.TriggerButtonImage;
            set => Owner!.TriggerButtonImage = value;
        }

        public Color? TriggerButtonTintColor
        {
            get => Owner!.TriggerButtonTintColor;
            set => Owner!.TriggerButtonTintColor = value;
        }

        public Color? TriggerButtonAnimationColor
        {
            get => Owner!.TriggerButtonAnimationColor;
            set => Owner!.TriggerButtonAnimationColor = value;
        }

        public Color? TriggerButtonExpandedColor
        {
            get => Owner!.TriggerButtonExpandedColor;
            set => Owner!.TriggerButtonExpandedColor = value;
        }

        public Color? TriggerButtonCollapsedColor
        {
            get => Owner!.TriggerButtonCollapsedColor;
            set => Owner!.TriggerButtonCollapsedColor = value;
        }

        public Color? ToolbarIconInactiveTintColor
        {
            get => Owner!.ToolbarIconInactiveTintColor;
            set => Owner!.ToolbarIconInactiveTintColor = value;
        }

        public Color? ToolbarIconActiveTintColor
        {
            get => Owner!.ToolbarIconActiveTintColor;
            set => Owner!.ToolbarIconActiveTintColor = value;
        }

        public Color? ToolbarBackgroundColor
        {
            get => Owner!.ToolbarBackgroundColor;
            set => Owner!.ToolbarBackgroundColor = value;
        }

        /// <summary>
        /// Each command is forwarded one to one to the owner with no state of its own.
        /// </summary>
        public void StartScanning() => Owner!.StartScanning();

        public void PauseScanning() => Owner!.PauseScanning();

        public void OnPause() => Owner!.OnPause();

        public void OnResume() => Owner!.OnResume();

        public void ShowToast(string text) => Owner!.ShowToast(text);

        /// <summary>
        /// On an explicit dispose, the owned native view is disposed before the base layout. The
        /// finalizer path, where disposing is false, leaves the owner alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Owner!.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
