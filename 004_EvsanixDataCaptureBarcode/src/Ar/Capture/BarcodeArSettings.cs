/*
 * Mode settings object that forwards every member to an IBarcodeArSettings implementation. The
 * static constructor registers a builder that creates a new native settings proxy for each
 * resolution. Each constructor call resolves one proxy and sets its Owner back to this object.
 * Property names and the symbology collection are null-checked here before forwarding, while
 * symbology values and the enabled flag are passed on unchanged.
 */
using Android.Runtime;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Ar.Capture.Internals;
using Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.Capture
{
    public class BarcodeArSettings : IDisposable
    {
        static BarcodeArSettings()
        {
            Container.Register<IBarcodeArSettings>("BarcodeArSettings", () => new BarcodeArSettingsProxy());
        }

        internal IBarcodeArSettings Implementation { get; }

        public BarcodeArSettings()
        {
            // Each BarcodeArSettings gets its own proxy, because the registered builder creates a
            // new one on every resolve.
            Implementation = Container.Resolve<IBarcodeArSettings>("BarcodeArSettings");
            Implementation.Owner = this;
        }

        public bool ExpectsOnlyUniqueBarcodes
        {
            get => Implementation.ExpectsOnlyUniqueBarcodes;
            set => Implementation.ExpectsOnlyUniqueBarcodes = value;
        }

        public SymbologySettings GetSymbologySettings(Symbology symbology) =>
            Implementation.GetSymbologySettings(symbology);

        /// <summary>
        /// The collection comes straight from the implementation; nothing is copied here.
        /// </summary>
        public ICollection<Symbology> EnabledSymbologies => Implementation.EnabledSymbologies;

        /// <summary>
        /// A null collection throws here, before the implementation sees it.
        /// </summary>
        public void EnableSymbologies(ICollection<Symbology> symbologies) =>
            Implementation.EnableSymbologies(symbologies.RequireNotNull(nameof(symbologies)));

        public void EnableSymbology(Symbology symbology, bool enabled) =>
            Implementation.EnableSymbology(symbology, enabled);

        /// <summary>
        /// Only the name is checked; a null value is passed through to the implementation.
        /// </summary>
        public void SetProperty(string name, object? value) =>
            Implementation.SetProperty(name.RequireNotNull(nameof(name)), value);

        public object? GetProperty(string name) =>
            Implementation.GetProperty(name.RequireNotNull(nameof(name)));

        public T GetProperty<T>(string name) =>
            Implementation.GetProperty<T>(name.RequireNotNull(nameof(name)));

        /// <summary>
        /// The result is produced by the implementation; this method only checks the name and
        /// forwards the out parameter.
        /// </summary>
        public bool TryGetProperty<T>(string name, out T result) =>
            Implementation.TryGetProperty(name.RequireNotNull(nameof(name)), out result);

        public void Dispose() => Implementation.Dispose();
    }
}
