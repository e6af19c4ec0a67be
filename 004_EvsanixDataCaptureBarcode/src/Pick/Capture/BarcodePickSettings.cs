using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Filter.Capture;
using Evsanix.DataCapture.Barcode.Pick.Capture.Internals;
using Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture
{
    /// <summary>
    /// Details the settings required for a barcode pick scanning session.
    /// <para>
    /// This object is used to configure all the aspects of the scan session. It can be serialized and deserialized to be easily
    /// shared or saved between instances. It can also look up specific symbology settings but modifying these will not be possible
    /// after creation.
    /// </para>
    /// <para>The default constructor corresponds to a 'reasonable' configuration for the general case. It's also possible
    /// to use the various static factory methods for common, more specific configurations.</para>
    /// <para>Please note that throughout the document when symbologies, extensions, code durations etc are mentioned, they
    /// refer to the currently active symbologies, extensions, code durations etc enabled in the settings instance.</para>
    /// </summary>
    public class BarcodePickSettings : IDisposable
    {
        static BarcodePickSettings()
        {
            Container.Register<IBarcodePickSettings>(
              () => new BarcodePickSettingsProxy()
            );
        }

        internal IBarcodePickSettings Implementation { get; private set; }

        /// <summary>
        /// <para>Creates a new instance with the settings recommended for an active barcode pick
        /// session.</para>
        /// </summary>
        public BarcodePickSettings()
        {
            Implementation = Container.Resolve<IBarcodePickSettings>();
            Implementation.Owner = this;
        }

        /// <summary>
        /// <para>Gets the symbology specific settings for the provided <see cref="Symbology"/>.</para>
        ///
        /// <para>Note that modifying the returned settings will have no effect. To modify settings see
        /// <see cref="EnableSymbology(Symbology, bool)"/> and <see cref="EnableSymbologies(ICollection{Symbology})"/>.</para>
        /// </summary>
        /// <param name="symbology">
        /// <para>The <see cref="Symbology"/>, for which to retrieve the settings.</para>
        /// </param>
        /// <returns>
        /// <para>The <see cref="SymbologySettings"/> for the provided symbology.</para>
        /// </returns>
        public SymbologySettings GetSymbologySettings(Symbology symbology)
        {
            return Implementation.GetSymbologySettings(symbology);
        }

        /// <summary>
        /// <para>Gets a set of all the currently enabled <see cref="Symbology">Symbologies</see>
        /// (including their active <see cref="Symbology">Symbologies</see> extensions).</para>
        /// </summary>
        /// <returns>Enabled <see cref="Symbology">Symbologies</see>.</returns>
        public ICollection<Symbology> EnabledSymbologies => Implementation.EnabledSymbologies;

        /// <summary>
        /// <para>Enables multiple given <see cref="Symbology">Symbologies</see>.</para>
        /// </summary>
        /// <param name="symbologies"><see cref="Symbology">Symbologies</see> to enable.</param>
        public void EnableSymbologies(ICollection<Symbology> symbologies)
        {
            Implementation.EnableSymbologies(ArgumentValidation.RequireNotNull(symbologies, "symbologies"));
        }

        /// <summary>
        /// <para>Enables or disables a given barcode <see cref="Symbology"/>.</para>
        /// </summary>
        /// <param name="symbology"><see cref="Symbology"/> to enable or disable</param>
        /// <param name="enabled">Enabled or disable the given
        /// <see cref="Symbology">Symbologies</see></param>
        public void EnableSymbology(Symbology symbology, bool enabled)
        {
            Implementation.EnableSymbology(symbology, enabled);
        }

        /// <summary>
        /// <para>Allows to enable or disable symbology-specific integer-valued properties via
        /// strings.</para>
        ///
        /// <para>One valid use case for this method would be to allow to enable disable "experimental"
        /// properties from an app config file, provided for you by Evsanix. These experimental
        /// properties would change barcode capture behavior in some ways, but might not be present in
        /// later versions of the SDK (even with the same layout of <see cref="SetProperty"/> calls).
        /// </para>
        /// </summary>
        /// <param name="name">Name of the property.</param>
        /// <param name="value">Value of the property.</param>
        public void SetProperty(string name, object value)
        {
            Implementation.SetProperty(ArgumentValidation.RequireNotNull(name, "name"), value);
        }

        /// <summary>
        /// <para>Gets the value of a specific property as an untyped <see cref="object"/>. <see cref="GetProperty{T}"/>
        /// is generally preferred over this version.</para>
        /// </summary>
        /// <param name="name">The name of the property.</param>
        /// <returns>The value of the property.</returns>
        public object GetProperty(string name)
        {
            return Implementation.GetProperty(ArgumentValidation.RequireNotNull(name, "name"));
        }

        /// <summary>
        /// <para>Gets the value of a specific property as a typed value.</para>
        /// </summary>
        /// <typeparam name="T">The expected type of the result.</typeparam>
        /// <param name="name">The name of the property.</param>
        /// <returns>The value of the property, or throws an exception if the property is not set.
        /// </returns>
        public T GetProperty<T>(string name)
        {
            return Implementation.GetProperty<T>(ArgumentValidation.RequireNotNull(name, "name"));
        }

        /// <summary>
        /// <para>Gets the value of a specific property, returning a success/result pair.</para>
        /// </summary>
        /// <typeparam name="T">The expected type of the result.</typeparam>
        /// <param name="name">The name of the property.</param>
        /// <param name="result">The value of the property, if available., or <c>default(T)</c>, if unsuccessful.</param>
        /// <returns><c>true</c>, if the property exists and could be obtained, or <c>false</c>, otherwise.
        /// </returns>
        public bool TryGetProperty<T>(string name, out T result)
        {
            return Implementation.TryGetProperty(ArgumentValidation.RequireNotNull(name, "name"), out result);
        }

        /// <summary>
        /// <para>Enables or disables, whether the scanner should play a sound.</para>
        /// </summary>
        public bool SoundEnabled
        {
            set => Implementation.SoundEnabled = value;
            get => Implementation.SoundEnabled;
        }

        /// <summary>
        /// <para>Enables or disables, whether the scanner should vibrate.</para>
        /// </summary>
        public bool HapticsEnabled
        {
            set => Implementation.HapticsEnabled = value;
            get => Implementation.HapticsEnabled;
        }

        public bool CachingEnabled
        {
            set => Implementation.CachingEnabled = value;
            get => Implementation.CachingEnabled;
        }

        /// <summary>
        /// <para>Set the <see cref="ArucoDictionary"/> for <see cref="Symbology.Aruco"/>.</para>
        /// </summary>
        public void SetArucoDictionary(ArucoDictionary dictionary)
        {
            Implementation.SetArucoDictionary(ArgumentValidation.RequireNotNull(dictionary, "dictionary"));
        }

        /// <summary>
        /// <para>Contains settings that allow you to choose which codes are returned from a scan
        /// session. Usually all codes found are returned, but you can use these settings to only
        /// return specific codes. Common use cases are filtering out Code 128 codes that have a GS1
        /// header, or filtering out codes with high entropy (EAN-13 is an example of low entropy, as
        /// most fields are predefined).</para>
        /// </summary>
        public BarcodeFilterSettings FilterSettings => Implementation.FilterSettings;

        public void Dispose()
        {
            ((IDisposable)Implementation).Dispose();
        }
    }
}
