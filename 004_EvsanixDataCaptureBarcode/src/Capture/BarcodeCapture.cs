using Evsanix.DataCapture.Barcode.Capture.Internals;
using Evsanix.DataCapture.Barcode.Feedback;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.Source.Internals;
using System;
using System.Threading.Tasks;

namespace Evsanix.DataCapture.Barcode.Capture
{
    /// \ingroup BarcodeCapture_Group
    /// <summary>
    /// The barcode capture mode can use the camera or a given image as input and
    /// processes it to recognize barcodes.
    ///
    /// The BarcodeCapture class should be configured with a BarcodeCaptureSettings
    /// instance containing the settings for barcode recognition.
    /// </summary>
    public class BarcodeCapture : IDataCaptureMode, IDisposable
    {
        /// \ingroup MobileUIBarcodeCapture_Group
        /// <summary>
        /// Creates a BarcodeCapture mode with a given <see cref="DataCaptureContext" /> and <see cref="BarcodeCaptureSettings"/>.
        /// </summary>
        /// <param name="context">The DataCaptureContext to use.</param>
        /// <param name="settings">The barcode capture settings to use</param>
        /// <returns>An instance of BarcodeCapture.</returns>
        public static BarcodeCapture Create(DataCaptureContext context, BarcodeCaptureSettings settings) =>
            new BarcodeCapture(context, settings.RequireNotNull(nameof(settings)));

        /// <summary>
        /// Creates a BarcodeCapture with a given <see cref="BarcodeCaptureSettings"/>.
        /// The mode created will not be attached to any context.
        /// </summary>
        /// <returns>An instance of <name>BarcodeCapture</name>.</returns>
        /// <param name="settings">The barcode capture settings to use</param>
        public static BarcodeCapture Create(BarcodeCaptureSettings settings) =>
            new BarcodeCapture(null, settings.RequireNotNull(nameof(settings)));

        /// <summary>
        /// Controls if the barcode capture mode is enabled.
        /// </summary>
        /// <returns><c>true</c>, if the mode is enabled, <c>false</c> otherwise.</returns>
        public bool Enabled
        {
            get { return Implementation.Enabled; }
            set { Implementation.Enabled = value; }
        }

        /// <summary>
        /// Point of Interest for the Capture Mode. Recognition will prioritize codes in this point.
        /// </summary>
        public PointWithUnit? PointOfInterest
        {
            get { return Implementation.PointOfInterest; }
            set { Implementation.PointOfInterest = value; }
        }

        /// \ingroup MobileUIBarcodeCapture_Group
        /// <summary>
        /// Asynchronously applies new settings to the barcode capture mode.
        /// </summary>
        /// <returns><see langword="Task"/> that completes when the settings have been applied.</returns>
        /// <param name="settings">The settings to apply.</param>
        public Task ApplySettingsAsync(BarcodeCaptureSettings settings)
        {
            return Implementation.ApplySettingsAsync(settings.RequireNotNull(nameof(settings)));
        }

        /// \ingroup BarcodeCaptureFeedback_Group
        /// <summary>
        /// The feedback that will be emitted when a barcode is recognized.
        /// </summary>
        public BarcodeCaptureFeedback Feedback
        {
            get { return Implementation.Feedback; }
            set { Implementation.Feedback = value.RequireNotNull(nameof(Feedback)); }
        }

        /// \ingroup BarcodeCaptureListener_Group
        /// <summary>
        /// Adds a barcode capture listener to the mode. The listener will receive events when a barcode
        /// has been recognized or updated. These events can occur on any thread.
        /// </summary>
        /// <param name="listener">The listener to add.</param>
        public void AddListener(IBarcodeCaptureListener listener)
        {
            Implementation.AddListener(listener.RequireNotNull(nameof(listener)));
        }

        /// \ingroup BarcodeCaptureListener_Group
        /// <summary>
        /// Removes a barcode capture listener to the mode. If the listener is not registered to the mode,
        /// the call is ignored.
        /// </summary>
        /// <param name="listener">The listener to remove.</param>
        public void RemoveListener(IBarcodeCaptureListener listener)
        {
            Implementation.RemoveListener(listener.RequireNotNull(nameof(listener)));
        }

        /// <summary>
        /// The recommended camera settings for the barcode capture mode.
        /// </summary>
        public static CameraSettings RecommendedCameraSettings => IBarcodeCapture.RecommendedCameraSettings();

        /// <summary>
        /// The <see cref="DataCaptureContext"/> the barcode capture instance is currently attached to,
        /// null if the instance is not currently attached to a context.
        /// </summary>
        public DataCaptureContext? Context => Implementation.Context;

        internal IBarcodeCapture Implementation { get; private set; }

        static BarcodeCapture()
        {
            Container.Register<IBarcodeCapture>(parameters =>
            {
                var context = parameters["context"] as DataCaptureContext;
                var settings = (BarcodeCaptureSettings)parameters["settings"];

                return Platform.Android.BarcodeCaptureProxy.CreateProxy(context, settings);
            });

            IBarcodeCapture.RecommendedCameraSettings = () => new CameraSettings((ICameraSettings)Platform.Android.BarcodeCaptureProxy.CreateRecommendedCameraSettingsProxy());
        }

        internal BarcodeCapture(DataCaptureContext context, BarcodeCaptureSettings settings)
        {
            Implementation = Container.Resolve<IBarcodeCapture>(new System.Collections.Generic.Dictionary<string, object>
                {
                    { "context", context },
                    { "settings", settings }
                });

            Implementation.Owner = this;
            context?.AddMode(this);
        }

        /// <summary>
        /// Event that happens whenever new frames are processed by the barcode capture mode and
        /// when barcodes are recognized on them. This event can occur on any thread.
        /// </summary>
        public event EventHandler<BarcodeCaptureEventArgs> BarcodeScanned
        {
            add => Implementation.BarcodeScanned += value;
            remove => Implementation.BarcodeScanned -= value;
        }

        /// <summary>
        /// Event that happens whenever the barcode capture session changes. This event
        /// can occur on any thread.
        /// </summary>
        public event EventHandler<BarcodeCaptureEventArgs> SessionUpdated
        {
            add => Implementation.SessionUpdated += value;
            remove => Implementation.SessionUpdated -= value;
        }

        global::Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxy IDataCaptureMode.GetProxy() => (Platform.Android.BarcodeCaptureProxy)Implementation;

        public void Dispose() => Implementation.Dispose();
    }
}
