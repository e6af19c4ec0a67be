using Evsanix.DataCapture.Barcode.Spark.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.UI.Style;
using System;

namespace Evsanix.DataCapture.Barcode.Spark.UI
{
    /// <summary>
    /// Settings related to the Spark Scan view.
    /// </summary>
    public class SparkScanViewSettings : IDisposable
    {
        private readonly PlatformSafeWrapper<ISparkScanViewSettings> native;

        // we can't use ?., otherwise Mono Cecil fails to restore the library during C# generation
        internal ISparkScanViewSettings Implementation => native.Implementation!;

        /// <summary>
        /// Creates a new <see cref="SparkScanViewSettings"/> with default values.
        /// </summary>
        public SparkScanViewSettings()
        {
            this.native = new PlatformSafeWrapper<ISparkScanViewSettings>(Container
                .Resolve<ISparkScanViewSettings>());

            this.native.SetOwner(this);
        }

        /// <summary>
        /// Gets or sets the time after an user last interacted with the trigger scan button before the user interface
        /// collapses.
        /// </summary>
        public TimeSpan TriggerButtonCollapseTimeout
        {
            get => Implementation.TriggerButtonCollapseTimeout;
            set => Implementation.TriggerButtonCollapseTimeout = value;
        }

        /// <summary>
        /// Gets or sets the default scanning mode.
        /// </summary>
        public ISparkScanScanningMode DefaultScanningMode
        {
            get => Implementation.DefaultScanningMode;
            set => Implementation.DefaultScanningMode = value;
        }

        /// <summary>
        /// Gets or sets the default torch state.
        /// </summary>
        public TorchState DefaultTorchState
        {
            get => Implementation.DefaultTorchState;
            set => Implementation.DefaultTorchState = value;
        }

        /// <summary>
        /// Gets or sets whether the sound should be played when a result is received.
        /// </summary>
        public bool SoundEnabled
        {
            get => Implementation.SoundEnabled;
            set => Implementation.SoundEnabled = value;
        }

        /// <summary>
        /// Gets or sets whether vibration or haptics should be triggered when a result is received.
        /// </summary>
        public bool HapticEnabled
        {
            get => Implementation.HapticEnabled;
            set => Implementation.HapticEnabled = value;
        }

        /// <summary>
        /// Enables/disable the hold to scan feature.
        /// When the feature is enabled, the scanner area expands when the user touches
        /// the trigger button, letting the user scan ay any area around the trigger button.
        /// </summary>
        public bool HoldToScanEnabled
        {
            get => Implementation.HoldToScanEnabled;
            set => Implementation.HoldToScanEnabled = value;
        }

        /// <summary>
        /// Gets or sets whether the hardware trigger is enabled.
        ///
        /// To obtain a valid key code, check the onKeyDown function of an Activity.
        /// Common hardware trigger key codes include 25 (KEYCODE_VOLUME_DOWN), 27 (KEYCODE_CAMERA), and 79 (KEYCODE_HEADSETHOOK).
        ///
        /// When enabled, this setting allows the trigger button to be configured to a specific key code, enabling hardware-based interaction.
        /// When disabled, the device settings are restored to their initial default settings.
        /// </summary>
        public bool HardwareTriggerEnabled
        {
            get => Implementation.HardwareTriggerEnabled;
            set => Implementation.HardwareTriggerEnabled = value;
        }

        /// <summary>
        /// Gets or sets the hardware trigger key code.
        /// </summary>
        public int? HardwareTriggerKeyCode
        {
            get => Implementation.HardwareTriggerKeyCode;
            set => Implementation.HardwareTriggerKeyCode = value;
        }

        /// <summary>
        /// Gets or sets the zoom factor when zooming out (device's physical zoom level).
        /// </summary>
        public float ZoomFactorOut
        {
            get => Implementation.ZoomFactorOut;
            set => Implementation.ZoomFactorOut = value;
        }

        /// <summary>
        /// Gets or sets the zoom factor when zooming in (reduces the visual area to magnify the image, enhancing the
        /// detection of small barcodes).
        /// </summary>
        public float ZoomFactorIn
        {
            get => Implementation.ZoomFactorIn;
            set => Implementation.ZoomFactorIn = value;
        }

        /// <summary>
        /// Provides the <see cref="SparkScanToastSettings"/> model object which takes care of all the
        /// <see cref="SparkScanToastSettings"/> customizations.
        /// </summary>
        public SparkScanToastSettings ToastSettings
        {
            get => Implementation.ToastSettings;
            set => Implementation.ToastSettings = value;
        }

        /// <summary>
        /// Enable or disable visual feedback for barcode scanning.
        /// When disabled, no visual indicators (like highlights or badges) are shown on scanned barcodes.
        ///
        /// This can be useful for applications that want to handle barcode visualization themselves
        /// or when implementing custom UI feedback through your own implementations of ISparkScanFeedbackDelegate.
        ///
        /// Default value is true.
        /// </summary>
        public bool VisualFeedbackEnabled
        {
            get => Implementation.VisualFeedbackEnabled;
            set => Implementation.VisualFeedbackEnabled = value;
        }

        /// <summary>
        /// Gets or sets the duration of inactivity before the user interface transitions to the Inactive UI state.
        /// </summary>
        public TimeSpan InactiveStateTimeout
        {
            get => Implementation.InactiveStateTimeout;
            set => Implementation.InactiveStateTimeout = value;
        }

        /// <summary>
        /// Gets or sets the default camera position.
        /// </summary>
        public CameraPosition DefaultCameraPosition
        {
            get => Implementation.DefaultCameraPosition;
            set => Implementation.DefaultCameraPosition = value;
        }

        /// <summary>
        /// Gets or sets the default mini preview size
        /// </summary>
        public SparkScanMiniPreviewSize DefaultMiniPreviewSize
        {
            get => Implementation.DefaultMiniPreviewSize;
            set => Implementation.DefaultMiniPreviewSize = value;
        }

        /// <summary>
        /// The Brush used to visualize the highlight overlay for candidates in SmartSelection.
        /// </summary>
        public Core.UI.Style.Brush? SmartSelectionCandidateBrush
        {
            get => Implementation.SmartSelectionCandidateBrush;
            set => Implementation.SmartSelectionCandidateBrush = value;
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
