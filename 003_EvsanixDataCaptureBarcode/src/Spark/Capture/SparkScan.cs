/*
 * Exposes barcode scanning through a platform implementation that is resolved from Container by
 * registration name and held in a PlatformSafeWrapper. Every property, method and event of
 * SparkScan forwards straight to that implementation, so this class keeps no state of its own
 * beyond the wrapper. SparkScanEventArgs carries the scanner, the session and the frame data
 * together as one read-only event payload.
 */
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Spark.Capture.Internals;
using Evsanix.DataCapture.Core.Data;
using Evsanix.DataCapture.Common.Internals;
using Container = Evsanix.DataCapture.Common.Internals.Container;

namespace Evsanix.DataCapture.Barcode.Spark.Capture
{
    public class SparkScan : System.IDisposable
    {
        internal const string DefaultRegistrationName = "default";
        internal const string WithSettingsRegistrationName = "SparkScanSettings";
        /// <summary>
        /// Set once in a constructor, and SetOwner(this) is called right after wrapping, before the
        /// constructor returns.
        /// </summary>
        private readonly PlatformSafeWrapper<ISparkScan> native;

        internal ISparkScan Implementation => native.Implementation;

        public SparkScan()
        {
            var impl = Container.Resolve<ISparkScan>(DefaultRegistrationName);
            native = new PlatformSafeWrapper<ISparkScan>(impl);
            native.SetOwner(this);
        }

        public SparkScan(SparkScanSettings settings)
        {
            // The settings object reaches the resolved implementation only through the "settings"
            // dictionary key, so renaming that key changes what the SparkScanSettings registration
            // receives.
            var impl = Container.Resolve<ISparkScan>(WithSettingsRegistrationName, new System.Collections.Generic.Dictionary<string, object>{{ "settings", settings }});
            native = new PlatformSafeWrapper<ISparkScan>(impl);
            native.SetOwner(this);
        }

        public bool Enabled
        {
            get => Implementation.Enabled;
            set => Implementation.Enabled = value;
        }

        public Task ApplySettingsAsync(SparkScanSettings settings) => Implementation.ApplySettingsAsync(settings);

        public void AddListener(ISparkScanListener listener)
        {
            Implementation.AddListener(ArgumentValidation.RequireNotNull(listener));
        }

        public void RemoveListener(ISparkScanListener listener)
        {
           Implementation.RemoveListener(ArgumentValidation.RequireNotNull(listener));
        }

        public SparkScanLicenseInfo SparkScanLicenseInfo => Implementation.SparkScanLicenseInfo;

        public event System.EventHandler<SparkScanEventArgs> BarcodeScanned
        {
            // Handlers are stored on the implementation's event rather than on this class, so
            // subscribing and unsubscribing both go through the implementation.
            add => Implementation.BarcodeScanned += value;
            remove => Implementation.BarcodeScanned -= value;
        }

        public event System.EventHandler<SparkScanEventArgs> SessionUpdated
        {
            add => Implementation.SessionUpdated += value;
            remove => Implementation.SessionUpdated -= value;
        }

        public void Dispose()
        {
            // Disposal happens only when the wrapper reports a value, and the cast requires the
            // implementation to implement IDisposable or it throws InvalidCastException.
            if (native.HasValue)
            {
                ((System.IDisposable)native.Implementation).Dispose();
            }
        }
    }

    public class SparkScanEventArgs : System.EventArgs
    {
        public SparkScanEventArgs(SparkScan sparkScan, SparkScanSession session, IFrameData frameData)
        {
            SparkScan = sparkScan;
            Session = session;
            FrameData = frameData;
        }

        public SparkScan SparkScan { get; }

        public SparkScanSession Session { get; }

        public IFrameData FrameData { get; }
    }
}
