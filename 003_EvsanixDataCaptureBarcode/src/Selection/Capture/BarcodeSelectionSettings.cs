/*
 * Holds selection configuration by forwarding every property and method to a platform settings
 * object resolved when Create is called. Callers set symbologies, the duplicate filter, the
 * selection type and named properties on it. Named-property access checks only that the name is
 * non-null; the value is passed through unchecked.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Selection.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Capture
{
    public class BarcodeSelectionSettings : IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodeSelectionSettings> native;
        
        internal IBarcodeSelectionSettings Implementation => native.Implementation;

        /// <summary>
        /// Private so that Create is the only public way to build settings; each call resolves a
        /// fresh implementation.
        /// </summary>
        private BarcodeSelectionSettings()
        {
            var impl = Container.Resolve<IBarcodeSelectionSettings>();
            native = new PlatformSafeWrapper<IBarcodeSelectionSettings>(impl);
            native.SetOwner(this);
        }
        
        
        public static BarcodeSelectionSettings Create()
        {
            return new BarcodeSelectionSettings();
        }

        public SymbologySettings GetSymbologySettings(Symbology symbology)
        {
            return Implementation.GetSymbologySettings(symbology);
        }

        /// <summary>
        /// Read and written on the implementation; no range check is made here, so a zero or
        /// negative span goes through unchanged.
        /// </summary>
        public TimeSpan CodeDuplicateFilter
        {
            get => Implementation.CodeDuplicateFilter;
            set => Implementation.CodeDuplicateFilter = value;
        }
        
        /// <summary>
        /// Returns the implementation's collection as is; no copy is made here.
        /// </summary>
        public ICollection<Symbology> EnabledSymbologies => Implementation.EnabledSymbologies;

        public void EnableSymbologies(ICollection<Symbology> symbologies)
        {
            Implementation.EnableSymbologies(symbologies);
        }

        /// <summary>
        /// Passing false turns the symbology off, so the same call covers both directions.
        /// </summary>
        public void EnableSymbology(Symbology symbology, bool enabled)
        {
            Implementation.EnableSymbology(symbology, enabled);
        }
        
        public bool SingleBarcodeAutoDetection
        {
            get => Implementation.SingleBarcodeAutoDetection;
            set => Implementation.SingleBarcodeAutoDetection = value;    
        }

        public IBarcodeSelectionType SelectionType
        {
            get => Implementation.SelectionType;
            // A null selection type throws before the implementation's setter runs, so the
            // previous type stays in place.
            set => Implementation.SelectionType = ArgumentValidation.RequireNotNull(value, nameof(SelectionType));
        }
        
        /// <summary>
        /// Only the name is validated; a null value is forwarded as is.
        /// </summary>
        public void SetProperty(string name, Object value)
        {
            Implementation.SetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), value);
        }
        
        public Object GetProperty(string name)
        {
            return Implementation.GetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)));
        }
        
        public T GetProperty<T>(string name)
        {
            return Implementation.GetProperty<T>(ArgumentValidation.RequireNotNull(name, nameof(name)));
        }
        
        /// <summary>
        /// Both the success flag and the out value come from the implementation.
        /// </summary>
        public bool TryGetProperty<T>(string name, out T result)
        {
            return Implementation.TryGetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), out result);
        }
        
        public void Dispose()
        {
            if (native.HasValue) {
                native.Implementation.Dispose();
            }
        }
    }
}
