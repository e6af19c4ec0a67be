using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using Evsanix.DataCapture.Barcode.Spark.Capture;
using Evsanix.DataCapture.Barcode.Spark.Feedback;
using Evsanix.DataCapture.Barcode.Spark.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Spark.UI
{
    /// <summary>
    /// A class that provides the spark scan user interface.
    /// </summary>
    public class SparkScanView : IDisposable
    {
        private readonly PlatformSafeWrapper<ISparkScanView> native;

        // we can't use ?., otherwise Mono Cecil fails to restore the library during C# generation
        private ISparkScanView Implementation => native.Implementation!;

        /// <summary>The layout parameters of the native view this view stands for.</summary>
        public ViewGroup.LayoutParams LayoutParameters { get => ((View)this).LayoutParameters; set => ((View)this).LayoutParameters = value; }

        public static implicit operator View(SparkScanView view)
        {
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view));
            }

            if (view.native.Implementation is not View nativeView)
            {
                throw new InvalidOperationException(
                    $"The underlying implementation ({view.native.Implementation?.GetType().Name}) " +
                    $"is not compatible with the expected native View type ({typeof(View).FullName}). " +
                    $"This may indicate a platform configuration issue.");
            }

            return nativeView;
        }

        private SparkScanView(View parentView,
            DataCaptureContext context,
            SparkScan sparkScan,
            SparkScanViewSettings settings)
        {
            native = new PlatformSafeWrapper<ISparkScanView>(Container.Resolve<ISparkScanView>("ISparkScanView",
                new Dictionary<string, object?>
                {
                    { "parentView", parentView },
                    { "context", context },
                    { "sparkScan", sparkScan },
                    { "settings", settings }
                }));

            native.SetOwner(this);
        }

        /// <summary>
        /// Create a <see cref="SparkScanView"/>.
        /// </summary>
        /// <param name="parentView">The parent native <see cref="View"/>.</param>
        /// <param name="context">A <see cref="DataCaptureContext"/>.</param>
        /// <param name="sparkScan">Your <see cref="SparkScan"/> object.</param>
        /// <param name="settings">Your <see cref="SparkScanViewSettings"/>.</param>
        public static SparkScanView Create(View parentView, DataCaptureContext context, SparkScan sparkScan, SparkScanViewSettings settings) =>
            new SparkScanView(parentView, context, sparkScan, settings);

        private static readonly Lazy<ISparkScanViewStatic>
            StaticRegistry = new Lazy<ISparkScanViewStatic>(
                Container
                    .Resolve<ISparkScanViewStatic>,
                System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        /// <summary>
        /// Whether hardware trigger is supported on the device.
        /// </summary>
        public static bool HardwareTriggerSupported => StaticRegistry.Value.HardwareTriggerSupported;

        /// <summary>
        /// The default brush with which the barcodes are highlighted.
        /// </summary>
        public static Core.UI.Style.Brush DefaultBrush => StaticRegistry.Value.DefaultBrush;

        /// <summary>
        /// Set an instance of <see cref="ISparkScanFeedbackDelegate"/> so that you can customize
        /// what should happen when a barcode is scanned.
        /// </summary>
        public ISparkScanFeedbackDelegate Feedback
        {
            get => Implementation.Feedback;
            set => Implementation.Feedback = value;
        }

        /// <summary>
        /// Allows the barcode count button to be set as visible or hidden.
        /// Note: it is by default visible.
        /// </summary>
        public bool BarcodeCountButtonVisible
        {
            get => Implementation.BarcodeCountButtonVisible;
            set => Implementation.BarcodeCountButtonVisible = value;
        }

        /// <summary>
        /// Allows the barcode find button to be set as visible or hidden.
        /// Note: it is by default visible.
        /// </summary>
        public bool BarcodeFindButtonVisible
        {
            get => Implementation.BarcodeFindButtonVisible;
            set => Implementation.BarcodeFindButtonVisible = value;
        }

        /// <summary>
        /// Allows the target mode button to be set as visible or hidden.
        /// Note: this button is visible by default and has the priority over the scanning behavior button.
        /// Only one between target mode button and scanning behavior button can be set as visible.
        /// </summary>
        public bool TargetModeButtonVisible
        {
            get => Implementation.TargetModeButtonVisible;
            set => Implementation.TargetModeButtonVisible = value;
        }

        /// <summary>
        /// Allows the scanning behavior button to be set as visible or hidden.
        /// Note: this button is visible by default.
        /// Only one between target mode button and scanning behavior button can be set as visible.
        /// </summary>
        public bool ScanningBehaviorButtonVisible
        {
            get => Implementation.ScanningBehaviorButtonVisible;
            set => Implementation.ScanningBehaviorButtonVisible = value;
        }

        /// <summary>
        /// Allows the torch control to be set as visible or hidden.
        /// Note: it is by default hidden.
        /// </summary>
        public bool TorchControlVisible
        {
            get => Implementation.TorchControlVisible;
            set => Implementation.TorchControlVisible = value;
        }

        /// <summary>
        /// Set the tint color of the toolbar.
        /// If null, the default color is used.
        /// </summary>
        public global::Android.Graphics.Color? ToolbarBackgroundColor
        {
            get => Implementation.ToolbarBackgroundColor;
            set => Implementation.ToolbarBackgroundColor = value;
        }

        /// <summary>
        /// Set the tint color of the icons in the toolbar that are active.
        /// If null, the default color is used.
        /// </summary>
        public global::Android.Graphics.Color? ToolbarIconActiveTintColor
        {
            get => Implementation.ToolbarIconActiveTintColor;
            set => Implementation.ToolbarIconActiveTintColor = value;
        }

        /// <summary>
        /// Set the tint color of the icons in the toolbar that are inactive.
        /// If null, the default color is used.
        /// </summary>
        public global::Android.Graphics.Color? ToolbarIconInactiveTintColor
        {
            get => Implementation.ToolbarIconInactiveTintColor;
            set => Implementation.ToolbarIconInactiveTintColor = value;
        }

        /// <summary>
        /// Set the collapsed background color of the trigger button.
        ///
        /// If null, the default color is used.
        /// </summary>
        public global::Android.Graphics.Color? TriggerButtonCollapsedColor
        {
            get => Implementation.TriggerButtonCollapsedColor;
            set => Implementation.TriggerButtonCollapsedColor = value;
        }

        /// <summary>
        /// Set the expanded background color of the trigger button.
        ///
        /// If null, the default color is used.
        /// </summary>
        public global::Android.Graphics.Color? TriggerButtonExpandedColor
        {
            get => Implementation.TriggerButtonExpandedColor;
            set => Implementation.TriggerButtonExpandedColor = value;
        }

        /// <summary>
        /// Set the background color of the trigger button active background animation.
        ///
        /// If null, the default color is used.
        /// </summary>
        public global::Android.Graphics.Color? TriggerButtonAnimationColor
        {
            get => Implementation.TriggerButtonAnimationColor;
            set => Implementation.TriggerButtonAnimationColor = value;
        }

        /// <summary>
        /// Set the tint color of the trigger button icon.
        ///
        /// If null, the default color is used.
        /// </summary>
        public global::Android.Graphics.Color? TriggerButtonTintColor
        {
            get => Implementation.TriggerButtonTintColor;
            set => Implementation.TriggerButtonTintColor = value;
        }

        /// <summary>
        /// Set the image of the trigger button.
        ///
        /// Note: Do not pass large resources. If null, the default image is used.
        /// </summary>
        public global::Android.Graphics.Bitmap TriggerButtonImage
        {
            get => Implementation.TriggerButtonImage;
            set => Implementation.TriggerButtonImage = value;
        }

        /// <summary>
        /// Allows the zoom switch control to be set as visible or hidden.
        /// Note: it is by default hidden.
        /// </summary>
        public bool ZoomSwitchControlVisible
        {
            get => Implementation.ZoomSwitchControlVisible;
            set => Implementation.ZoomSwitchControlVisible = value;
        }

        /// <summary>
        /// Allows the preview size control to be set as visible or hidden.
        /// Note: it is by default visible.
        /// </summary>
        public bool PreviewSizeControlVisible
        {
            get => Implementation.PreviewSizeControlVisible;
            set => Implementation.PreviewSizeControlVisible = value;
        }

        /// <summary>
        /// Allows the camera switch button to be set as visible or hidden.
        /// Note: it is by default hidden.
        /// </summary>
        public bool CameraSwitchButtonVisible
        {
            get => Implementation.CameraSwitchButtonVisible;
            set => Implementation.CameraSwitchButtonVisible = value;
        }

        /// <summary>
        /// Allows the trigger button to be set as visible or hidden.
        /// Note: it is by default visible.
        /// </summary>
        public bool TriggerButtonVisible
        {
            get => Implementation.TriggerButtonVisible;
            set => Implementation.TriggerButtonVisible = value;
        }

        /// <summary>
        /// Allows the preview close control to be set as visible or hidden.
        /// Note: it is by default visible.
        /// </summary>
        public bool PreviewCloseControlVisible
        {
            get => Implementation.PreviewCloseControlVisible;
            set => Implementation.PreviewCloseControlVisible = value;
        }

        /// <summary>
        /// Start the SparkScanView scanning.
        /// </summary>
        public void StartScanning() => Implementation.StartScanning();

        /// <summary>
        /// Pause the SparkScanView scanning.
        /// </summary>
        public void PauseScanning() => Implementation.PauseScanning();

        /// <summary>
        /// Notify the SparkScanView that the app is about to go in background.
        /// </summary>
        public void OnPause() => Implementation.OnPause();

        /// <summary>
        /// Notify the SparkScanView that the app has just entered foreground.
        /// </summary>
        public void OnResume() => Implementation.OnResume();

        /// <summary>
        /// Shows a toast message with the given text.
        /// </summary>
        /// <param name="text"></param>
        public void ShowToast(string text) => Implementation.ShowToast(text);

        /// <summary>
        /// An event that is triggered when the barcode count button has been tapped.
        /// </summary>
        public event EventHandler<SparkScanViewEventArgs>? BarcodeCountButtonTapped
        {
            add => Implementation.BarcodeCountButtonTapped += value;
            remove => Implementation.BarcodeCountButtonTapped -= value;
        }

        /// <summary>
        /// An event that is triggered when the barcode find button has been tapped.
        /// </summary>
        public event EventHandler<SparkScanViewEventArgs>? BarcodeFindButtonTapped
        {
            add => Implementation.BarcodeFindButtonTapped += value;
            remove => Implementation.BarcodeFindButtonTapped -= value;
        }

        /// <summary>
        /// An event that is triggered when the spark scan view state changes.
        /// </summary>
        public event EventHandler<SparkScanViewStateEventArgs>? ViewStateChanged
        {
            add => Implementation.ViewStateChanged += value;
            remove => Implementation.ViewStateChanged -= value;
        }

        public void Dispose()
        {
            if (native.HasValue)
            {
                native.Implementation.Dispose();
            }
        }
    }
}
