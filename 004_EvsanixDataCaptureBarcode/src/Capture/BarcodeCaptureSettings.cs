/*
 * Holds the barcode reading setup an app chooses and passes every read and write on to a platform
 * implementation resolved from a shared container. The static constructor registers a factory for
 * the Android proxy. That registration is therefore in place before the instance constructor
 * resolves the implementation and hands it this object as owner. Named property access rejects a
 * null name before forwarding. Symbology, composite, location, battery and intention settings pass
 * through unchanged.
 */
using System;
using System.Collections.Generic;

using Evsanix.DataCapture.Barcode.Capture.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Area;
using Evsanix.DataCapture.Core.Source;

using static Evsanix.DataCapture.Common.Internals.ArgumentValidation;

namespace Evsanix.DataCapture.Barcode.Capture
{
    public class BarcodeCaptureSettings : IDisposable
    {
        /// <summary>
        /// The language runs a static constructor once, before the first instance is built, so
        /// Resolve in the constructor always finds this registration.
        /// </summary>
        static BarcodeCaptureSettings() 
        {
            Container.Register<IBarcodeCaptureSettings>(() => new Platform.Android.BarcodeCaptureSettingsProxy());
        }

        internal IBarcodeCaptureSettings Implementation { get; private set; }

        internal BarcodeCaptureSettings()
        {
            Implementation = Container.Resolve<IBarcodeCaptureSettings>();
            // Sets the back-reference right after resolving, before any other call can reach the
            // implementation.
            Implementation.Owner = this;
        }

        /// <summary>
        /// The constructor is internal, so this is the only public way to obtain settings.
        /// </summary>
        public static BarcodeCaptureSettings Create()
        {
            return new BarcodeCaptureSettings();
        }

        public SymbologySettings GetSymbologySettings(Symbology symbology)
        {
            return Implementation.GetSymbologySettings(symbology);
        }

        public void SetProperty(string name, object value)
        {
            // Only the name is checked; a null value is forwarded as given.
            Implementation.SetProperty(RequireNotNull(name), value);
        }

        public object GetProperty(string name)
        {
            return Implementation.GetProperty(RequireNotNull(name));
        }

        public T GetProperty<T>(string name)
        {
            return Implementation.GetProperty<T>(RequireNotNull(name));
        }

        /// <summary>
        /// A null name throws here instead of making the method return false.
        /// </summary>
        public bool TryGetProperty<T>(string name, out T result)
        {
            return Implementation.TryGetProperty(RequireNotNull(name), out result);
        }

        public TimeSpan CodeDuplicateFilter 
        { 
            get { return Implementation.CodeDuplicateFilter; }
            set { Implementation.CodeDuplicateFilter = value; }
        }

        public ICollection<Symbology> EnabledSymbologies { get { return Implementation.EnabledSymbologies; } }
        public void EnableSymbology(Symbology symbology, bool enabled)
        {
            Implementation.EnableSymbology(symbology, enabled);
        }
        /// <summary>
        /// Two overloads: one takes a collection of symbologies, the other composite types. Both
        /// are forwarded without checks.
        /// </summary>
        public void EnableSymbologies(ICollection<Symbology> symbologies)
        {
            Implementation.EnableSymbologies(symbologies); 
        } 
        public void EnableSymbologies(CompositeType compositeTypes)
        {
            Implementation.EnableSymbologies(compositeTypes);
        }
        public CompositeType EnabledCompositeTypes { get { return Implementation.EnabledCompositeTypes; } set { Implementation.EnabledCompositeTypes = value; } }

        public ILocationSelection LocationSelection { get { return Implementation.LocationSelection; } set { Implementation.LocationSelection = value; } }

        public BatterySavingMode BatterySaving { get { return Implementation.BatterySaving; } set { Implementation.BatterySaving = value; } }

        public ScanIntention ScanIntention { get { return Implementation.ScanIntention; } set { Implementation.ScanIntention = value; } }

        /// <summary>
        /// Forwards disposal to the implementation this object wraps.
        /// </summary>
        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
