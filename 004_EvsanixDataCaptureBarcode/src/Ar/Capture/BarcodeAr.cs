/*
 * Public augmented-reality barcode mode. Each instance forwards feedback, settings, listeners and
 * session events to an IBarcodeAr implementation resolved from the container. The static
 * constructor registers two things. The first is a factory whose camera-settings provider wraps
 * the native recommended settings. The second is a "BarcodeAr" builder that reads the context and
 * settings from a parameter dictionary and creates the native proxy. Each constructor call
 * resolves that builder once and then links the implementation's Owner back to the new object.
 */
using Android.App;
using Evsanix.DataCapture.Barcode.Ar.Feedback;
using Evsanix.DataCapture.Barcode.Ar.Capture.Internals;
using Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Ar.Capture
{
    public class BarcodeAr : IDisposable
    {
        /// <summary>
        /// Field initializers run before the static constructor body, but Lazy delays resolution
        /// until the first Value read, and by then the factory registration exists.
        /// </summary>
        private static readonly Lazy<IBarcodeArFactory> Factory = new(Container.Resolve<IBarcodeArFactory>);

        static BarcodeAr()
        {
            Container.Register<IBarcodeArFactory>(() =>
            {
                var factory = new BarcodeArFactory();
                factory.RegisterRecommendedCameraSettingsProvider(
                    () => new CameraSettings(BarcodeArProxy.RecommendedCameraSettingsProxy));
                return factory;
            });
            Container.Register<IBarcodeAr>("BarcodeAr", parameters =>
            {
                // The context is read with as and is not null-checked here or in the constructor,
                // so a null context goes straight into CreateProxy.
                var context = parameters["context"] as DataCaptureContext;
                // The settings must be present, because the cast throws on a missing entry.
                var settings = (BarcodeArSettings)parameters["settings"]!;
                return BarcodeArProxy.CreateProxy(context, settings);
            });
        }

        internal IBarcodeAr Implementation { get; }
        
        public BarcodeAr(DataCaptureContext context, BarcodeArSettings settings)
        {
            // Settings are checked before resolution, so a null value never reaches the builder.
            settings.RequireNotNull(nameof(settings));
            Implementation = Container.Resolve<IBarcodeAr>("BarcodeAr",
                new Dictionary<string, object?>
                {
                    { "context", context },
                    { "settings", settings }
                });
            Implementation.Owner = this;
        }

        public Feedback.BarcodeArFeedback Feedback
        {
            get => Implementation.Feedback;
            set => Implementation.Feedback = value;
        }
        
        /// <summary>
        /// Every read calls the registered provider, which returns a new CameraSettings built over
        /// the native recommended settings.
        /// </summary>
        public static CameraSettings RecommendedCameraSettings => Factory.Value.GetRecommendedCameraSettings();

        public Task ApplySettingsAsync(BarcodeArSettings settings) =>
            Implementation.ApplySettingsAsync(settings.RequireNotNull(nameof(settings)));

        public void AddListener(IBarcodeArListener listener) =>
            Implementation.AddListener(listener.RequireNotNull(nameof(listener)));

        public void RemoveListener(IBarcodeArListener listener) =>
            Implementation.RemoveListener(listener.RequireNotNull(nameof(listener)));

        /// <summary>
        /// Subscriptions go directly onto the implementation's event, so handlers are raised by the
        /// implementation.
        /// </summary>
        public event EventHandler<BarcodeArEventArgs> SessionUpdated
        {
            add => Implementation.SessionUpdated += value;
            remove => Implementation.SessionUpdated -= value;
        }

        public void Dispose() => Implementation.Dispose();
    }
}
