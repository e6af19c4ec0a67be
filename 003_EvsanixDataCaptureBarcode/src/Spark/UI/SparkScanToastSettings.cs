using Android.Graphics;
using Evsanix.DataCapture.Barcode.Spark.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using System;

namespace Evsanix.DataCapture.Barcode.Spark.UI
{
    public class SparkScanToastSettings : IDisposable
    {
        private readonly PlatformSafeWrapper<ISparkScanToastSettings> native;

        // we can't use ?., otherwise Mono Cecil fails to restore the library during C# generation
        internal ISparkScanToastSettings Implementation => native.Implementation!;

        internal SparkScanToastSettings(ISparkScanToastSettings implementation)
        {
            this.native = new PlatformSafeWrapper<ISparkScanToastSettings>(
           ArgumentValidation.RequireNotNull(implementation,
               nameof(implementation)));

            this.native.SetOwner(this);
        }

        /// <summary>
        /// Creates a new <see cref="SparkScanToastSettings"/> with default values.
        /// </summary>
        public SparkScanToastSettings()
        {
            this.native = new PlatformSafeWrapper<ISparkScanToastSettings>(Container
                .Resolve<ISparkScanToastSettings>());

            this.native.SetOwner(this);
        }

        /// <summary>
        /// Gets or sets whether the toast message should be displayed.
        /// </summary>
        public bool ToastEnabled
        {
            get => Implementation.ToastEnabled;
            set => Implementation.ToastEnabled = value;
        }

        /// <summary>
        /// Gets or sets the background color of toast messages.
        /// </summary>
        public global::Android.Graphics.Color? ToastBackgroundColor
        {
            get => Implementation.ToastBackgroundColor;
            set => Implementation.ToastBackgroundColor = value;
        }

        /// <summary>
        /// Gets or sets the text color of toast messages.
        /// </summary>
        public global::Android.Graphics.Color? ToastTextColor
        {
            get => Implementation.ToastTextColor;
            set => Implementation.ToastTextColor = value;
        }

        /// <summary>
        /// Gets or sets the message toast that is displayed when Barcode Target mode is enabled.
        ///
        /// So case, a localized "Target mode enabled" message can then be provided from the application.
        /// </summary>
        public string TargetModeEnabledMessage
        {
            get => Implementation.TargetModeEnabledMessage;
            set => Implementation.TargetModeEnabledMessage = value;
        }

        /// <summary>
        /// Gets or sets the message toast that is displayed when Barcode Target mode is disabled.
        ///
        /// So case, a localized "Target mode disabled" message can then be provided from the application.
        /// </summary>
        public string TargetModeDisabledMessage
        {
            get => Implementation.TargetModeDisabledMessage;
            set => Implementation.TargetModeDisabledMessage = value;
        }

        /// <summary>
        /// Gets or sets the message toast that is displayed when Continuous mode is enabled.
        ///
        /// So case, a localized "Continuous mode enabled" message can then be provided from the application.
        /// </summary>
        public string ContinuousModeEnabledMessage
        {
            get => Implementation.ContinuousModeEnabledMessage;
            set => Implementation.ContinuousModeEnabledMessage = value;
        }

        /// <summary>
        /// Gets or sets the message toast that is displayed when Continuous mode is disabled.
        ///
        /// So case, a localized "Continuous mode disabled" message can then be provided from the application.
        /// </summary>
        public string ContinuousModeDisabledMessage
        {
            get => Implementation.ContinuousModeDisabledMessage;
            set => Implementation.ContinuousModeDisabledMessage = value;
        }

        /// <summary>
        /// Gets or sets the message toast that is displayed when the Spark Scan feature is paused and
        /// barcodes are not scanned anymore.
        ///
        /// So case, a localized "Scan paused" message can then be provided from the application.
        /// </summary>
        public string ScanPausedMessage
        {
            get => Implementation.ScanPausedMessage;
            set => Implementation.ScanPausedMessage = value;
        }

        /// <summary>
        /// Gets or sets the message toast that is displayed when the zoom is being zoomed in.
        ///
        /// So case, a localized "Zoomed-in" message can then be provided from the application.
        /// </summary>
        public string ZoomedInMessage
        {
            get => Implementation.ZoomedInMessage;
            set => Implementation.ZoomedInMessage = value;
        }

        /// <summary>
        /// Gets or sets the message toast that is displayed when zoom is being zoomed out.
        ///
        /// So case, a localized "Zoomed-out" message can then be provided from the application.
        /// </summary>
        public string ZoomedOutMessage
        {
            get => Implementation.ZoomedOutMessage;
            set => Implementation.ZoomedOutMessage = value;
        }

        /// <summary>
        /// Gets or sets the message toast that is displayed when the torch has been enabled.
        ///
        /// So case, a localized "Torch enabled" message can then be provided from the application.
        /// </summary>
        public string TorchEnabledMessage
        {
            get => Implementation.TorchEnabledMessage;
            set => Implementation.TorchEnabledMessage = value;
        }

        /// <summary>
        /// Gets or sets the message toast that is displayed when the torch has been disabled.
        ///
        /// So case, a localized "Torch disabled" message can then be provided from the application.
        /// </summary>
        public string TorchDisabledMessage
        {
            get => Implementation.TorchDisabledMessage;
            set => Implementation.TorchDisabledMessage = value;
        }

        /// <summary>
        /// Gets or sets the message toast that is displayed when the camera has been switch to user-facing.
        ///
        /// So case, a localized "User-facing camera enabled" message can then be provided from the application.
        /// </summary>
        public string UserFacingCameraEnabledMessage
        {
            get => Implementation.UserFacingCameraEnabledMessage;
            set => Implementation.UserFacingCameraEnabledMessage = value;
        }

        /// <summary>
        /// Gets or sets the message toast that is displayed when the camera has been switch to world-facing.
        ///
        /// So case, a localized "World-facing camera enabled" message can then be provided from the application.
        /// </summary>
        public string WorldFacingCameraEnabledMessage
        {
            get => Implementation.WorldFacingCameraEnabledMessage;
            set => Implementation.WorldFacingCameraEnabledMessage = value;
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
