using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Find.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Find.Capture
{
    /// <summary>
    /// Configuration object for <see cref="BarcodeFind"/>.
    /// </summary>
    public class BarcodeFindSettings : IDisposable
    {
        readonly PlatformSafeWrapper<IBarcodeFindSettings> native;

        internal IBarcodeFindSettings Implementation { get => native.Implementation; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeFindSettings"/> class.
        /// </summary>
        public BarcodeFindSettings()
        {
            var wrapped = Container.Resolve<IBarcodeFindSettings>();
            native = new PlatformSafeWrapper<IBarcodeFindSettings>(wrapped);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Gets a collection of enabled <see cref="Symbology"/> for this settings instance.
        /// </summary>
        /// <returns>
        /// Collection of enabled symbologies.
        /// </returns>
        public ICollection<Symbology> EnabledSymbologies => Implementation.EnabledSymbologies;

        /// <summary>
        /// Gets symbology configuration that is applied to the given <see cref="Symbology"/>.
        /// </summary>
        /// <param name="symbology">The symbology for which you would like to get the settings.</param>
        /// <returns>
        /// <see cref="SymbologySettings"/> instance containing the settings for the given <see cref="Symbology"/>.
        /// </returns>
        public SymbologySettings GetSymbologySettings(Symbology symbology)
        {
            return Implementation.GetSymbologySettings(symbology);
        }

        /// <summary>
        /// Enables scanning of <see cref="Symbology"/> with default settings. See <see cref="SymbologySettings.Symbology"/>.
        /// </summary>
        /// <param name="symbologies">The symbologies to enable.</param>
        public void EnableSymbologies(ICollection<Symbology> symbologies)
        {
            Implementation.EnableSymbologies(symbologies);
        }

        /// <summary>
        /// Enables scanning of <see cref="Symbology"/> with default settings. See <see cref="SymbologySettings.Symbology"/>.
        /// </summary>
        /// <param name="symbology">The symbology to enable.</param>
        ///<param name="enabled">If set to <c>true</c>, enable the specified symbology, otherwise disable the specified symbology</param>
        public void EnableSymbology(Symbology symbology, bool enabled)
        {
            Implementation.EnableSymbology(symbology, enabled);
        }

        /// <summary>
        /// Sets a native configuration option.
        /// </summary>
        /// <param name="name">Name of the option.</param>
        /// <param name="value">Value of the option to set.</param>
        public void SetProperty(string name, object value)
            => Implementation.SetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), value);

        /// <summary>
        /// Gets a native configuration option.
        /// </summary>
        /// <param name="name">Name of the option.</param>
        /// <returns>Value of the option.</returns>
        public object GetProperty(string name)
         => Implementation.GetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)));

        /// <summary>
        /// Gets a native configuration option.
        /// </summary>
        /// <typeparam name="T">Expected type of the option's value.</typeparam>
        /// <param name="name">Name of the option.</param>
        /// <returns>Value of the option.</returns>
        public T GetProperty<T>(string name)
         => Implementation.GetProperty<T>(ArgumentValidation.RequireNotNull(name, nameof(name)));

        /// <summary>
        /// Tries to get a native configuration option.
        /// </summary>
        /// <typeparam name="T">Expected type of the option's value.</typeparam>
        /// <param name="name">Name of the option.</param>
        /// <param name="result">Value of the option, if found.</param>
        /// <returns><c>true</c> if the option was found.</returns>
        public bool TryGetProperty<T>(string name, out T result)
         => Implementation.TryGetProperty<T>(ArgumentValidation.RequireNotNull(name, nameof(name)), out result);

        public void Dispose()
        {
            if (native.HasValue)
            {
                Implementation.Dispose();
            }
        }
    }
}
