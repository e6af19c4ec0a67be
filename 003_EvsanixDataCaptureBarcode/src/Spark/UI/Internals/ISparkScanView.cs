/*
 * Declares three interfaces: one for a scanning view, one for its settings and one for static
 * queries. The view interface exposes tap and state-change events, visibility flags for toolbar
 * and trigger controls, nullable colors, a trigger image, and start, pause and lifecycle calls.
 * The settings interface holds timeouts, defaults, feedback switches, zoom factors and a hardware
 * trigger key code. Both instance interfaces extend IDisposable and name an owner type through
 * IOwnedBy.
 */
using System;
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Spark.Feedback;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Spark.UI.Internals
{
    interface ISparkScanView : IOwnedBy<SparkScanView>, IDisposable
    {
        event EventHandler<SparkScanViewEventArgs> BarcodeCountButtonTapped;
        event EventHandler<SparkScanViewEventArgs> BarcodeFindButtonTapped;
        event EventHandler<SparkScanViewStateEventArgs> ViewStateChanged;

        ISparkScanFeedbackDelegate Feedback { get; set; }
        bool BarcodeCountButtonVisible { get; set; }
        bool BarcodeFindButtonVisible { get; set; }
        bool TargetModeButtonVisible { get; set; }
        bool ScanningBehaviorButtonVisible { get; set; }
        bool TorchControlVisible { get; set; }
        bool ZoomSwitchControlVisible { get; set; }
        bool PreviewSizeControlVisible { get; set; }
        bool CameraSwitchButtonVisible { get; set; }
        bool TriggerButtonVisible { get; set; }
        bool PreviewCloseControlVisible { get; set; }
        /// <summary>
        /// These colors are nullable, so a caller can leave each one unset instead of supplying a
        /// concrete Color.
        /// </summary>
        Color? ToolbarBackgroundColor { get; set; }
        Color? ToolbarIconActiveTintColor { get; set; }
        Color? ToolbarIconInactiveTintColor { get; set; }
        Color? TriggerButtonCollapsedColor { get; set; }
        Color? TriggerButtonExpandedColor { get; set; }
        Color? TriggerButtonAnimationColor { get; set; }
        Color? TriggerButtonTintColor { get; set; }
        Bitmap TriggerButtonImage { get; set; }

        void StartScanning();
        void PauseScanning();

        /// <summary>
        /// The declarations impose no call order between these lifecycle calls and StartScanning or
        /// PauseScanning.
        /// </summary>
        void OnPause();
        void OnResume();

        void ShowToast(string text);
    }

    interface ISparkScanViewSettings : IOwnedBy<SparkScanViewSettings>, IDisposable
    {
        TimeSpan TriggerButtonCollapseTimeout { get; set; }
        ISparkScanScanningMode DefaultScanningMode { get; set; }
        TorchState DefaultTorchState { get; set; }

        bool SoundEnabled { get; set; }
        bool HapticEnabled { get; set; }

        bool HoldToScanEnabled { get; set; }

        bool HardwareTriggerEnabled { get; set; }

        /// <summary>
        /// The key code is nullable, so it can be absent even though HardwareTriggerEnabled is a
        /// plain bool.
        /// </summary>
        int? HardwareTriggerKeyCode { get; set; }
        float ZoomFactorOut { get; set; }
        float ZoomFactorIn { get; set; }

        SparkScanToastSettings ToastSettings { get; set; }
        bool VisualFeedbackEnabled { get; set; }
        TimeSpan InactiveStateTimeout { get; set; }
        CameraPosition DefaultCameraPosition { get; set; }
        SparkScanMiniPreviewSize DefaultMiniPreviewSize { get; set; }

        Brush SmartSelectionCandidateBrush { get; set; }
    }

    /// <summary>
    /// This interface is public, unlike the two above, which get C#'s default internal
    /// accessibility.
    /// </summary>
    public interface ISparkScanViewStatic
    {
        bool HardwareTriggerSupported { get; }
        Brush DefaultBrush { get; }
    }
}
