/*
 * Holds scan settings in an implementation resolved from Container, either by the "default"
 * registration or by the "CapturePreset" registration with a preset argument. Every member
 * forwards to that implementation, including the string-keyed property bag, symbology enabling,
 * the duplicate filter, battery saving and scan intention. SparkScan's settings constructor and
 * ApplySettingsAsync both take an instance of this class.
 */
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Spark.Capture.Internals;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Common.Internals;
using Container = Evsanix.DataCapture.Common.Internals.Container;

namespace Evsanix.DataCapture.Barcode.Spark.Capture
{
    public class SparkScanSettings : System.IDisposable
    {
        internal const string DefaultRegistrationName = "default";
        internal const string CapturePresetsRegistrationName = "CapturePreset";
        private readonly PlatformSafeWrapper<ISparkScanSettings> native;

        internal ISparkScanSettings Implementation => native.Implementation;

        public SparkScanSettings()
        {
            var impl = Container.Resolve<ISparkScanSettings>(DefaultRegistrationName);
            native = new PlatformSafeWrapper<ISparkScanSettings>(impl);
            native.SetOwner(this);
        }

        public SparkScanSettings(CapturePreset capturePresets)
        {
            // The preset travels in the dictionary under the key "capturePresets", and that string
            // is what the CapturePreset registration is given; the C# parameter name plays no
            // part.
            var impl = Container.Resolve<ISparkScanSettings>(CapturePresetsRegistrationName,
                new System.Collections.Generic.Dictionary<string,object>{{ "capturePresets", capturePresets }});
            native = new PlatformSafeWrapper<ISparkScanSettings>(impl);
            native.SetOwner(this);
        }

        public SymbologySettings GetSymbologySettings(Symbology symbology)
            => Implementation.GetSymbologySettings(symbology);

        public void SetProperty(string name, object value) => Implementation.SetProperty(name, value);

        public object GetProperty(string name) => Implementation.GetProperty(name);

        /// <summary>
        /// The generic overload leaves the typing to the implementation. TryGetProperty instead
        /// reports through its bool result and out value, so callers can probe a name without
        /// relying on how GetProperty handles unknown ones.
        /// </summary>
        public T GetProperty<T>(string name) => Implementation.GetProperty<T>(name);

        public bool TryGetProperty<T>(string name, out T result) =>
            Implementation.TryGetProperty(name, out result);

        /// <summary>
        /// Both get and set forward, so the value read back is whatever the implementation holds
        /// after the assignment.
        /// </summary>
        public System.TimeSpan CodeDuplicateFilter
        {
            get => Implementation.CodeDuplicateFilter;
            set => Implementation.CodeDuplicateFilter = value;
        }

        public ICollection<Symbology> EnabledSymbologies => Implementation.EnabledSymbologies;

        /// <summary>
        /// Toggles one symbology, and EnabledSymbologies is afterwards read from the implementation
        /// rather than tracked here.
        /// </summary>
        public void EnableSymbology(Symbology symbology, bool enabled)
            => Implementation.EnableSymbology(symbology, enabled);

        public void EnableSymbologies(ICollection<Symbology> symbologies)
            => Implementation.EnableSymbologies(symbologies);

        public BatterySavingMode BatterySaving
        {
            get => Implementation.BatterySaving;
            set => Implementation.BatterySaving = value;
        }

        public ScanIntention ScanIntention
        {
            get => Implementation.ScanIntention;
            set => Implementation.ScanIntention = value;
        }

        public void Dispose()
        {
            if (native.HasValue)
            {
                ((System.IDisposable)native.Implementation).Dispose();
            }
        }
    }
}
