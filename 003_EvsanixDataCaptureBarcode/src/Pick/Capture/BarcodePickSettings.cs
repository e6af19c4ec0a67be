/*
 * Configures pick-mode scanning, all on an implementation resolved from the Container with no
 * arguments. Covers enabled symbologies, the sound, haptics and caching flags, an ArucoDictionary,
 * filter settings and a string-keyed property bag. Every member forwards to that implementation,
 * and reference arguments such as names, symbology collections and dictionaries go through
 * RequireNotNull first.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Filter.Capture;
using Evsanix.DataCapture.Barcode.Pick.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture;

public class BarcodePickSettings : IDisposable
{
    private readonly PlatformSafeWrapper<IBarcodePickSettings> native;
    internal IBarcodePickSettings Implementation => native.Implementation;
    
    public BarcodePickSettings()
    {
        IBarcodePickSettings impl = Container.Resolve<IBarcodePickSettings>();
        native = new PlatformSafeWrapper<IBarcodePickSettings>(impl);
        native.SetOwner(this);
    }

    /// <summary>
    /// Returns the implementation's settings object for one symbology; the symbology argument is
    /// passed unchecked.
    /// </summary>
    public SymbologySettings GetSymbologySettings(Symbology symbology) =>
        Implementation.GetSymbologySettings(symbology);

    public ICollection<Symbology> EnabledSymbologies => Implementation.EnabledSymbologies;

    public void EnableSymbologies(ICollection<Symbology> symbologies) =>
        Implementation.EnableSymbologies(ArgumentValidation.RequireNotNull(symbologies, nameof(symbologies)));

    public void EnableSymbology(Symbology symbology, bool enabled) =>
        Implementation.EnableSymbology(symbology, enabled);

    /// <summary>
    /// Only the name is checked; the value may be null and is forwarded as is.
    /// </summary>
    public void SetProperty(string name, object value) =>
        Implementation.SetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), value);

    public object GetProperty(string name) =>
        Implementation.GetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)));

    /// <summary>
    /// Conversion to T is left to the implementation; TryGetProperty instead returns a bool and
    /// hands the value back through result.
    /// </summary>
    public T GetProperty<T>(string name) =>
        Implementation.GetProperty<T>(ArgumentValidation.RequireNotNull(name, nameof(name)));

    public bool TryGetProperty<T>(string name, out T result) =>
        Implementation.TryGetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), out result);

    public bool SoundEnabled
    {
        get => Implementation.SoundEnabled;
        set => Implementation.SoundEnabled = value;
    }

    public bool HapticsEnabled
    {
        get => Implementation.HapticsEnabled;
        set => Implementation.HapticsEnabled = value;
    }

    public bool CachingEnabled
    {
        get => Implementation.CachingEnabled;
        set => Implementation.CachingEnabled = value;
    }

    public void SetArucoDictionary(ArucoDictionary dictionary) =>
        Implementation.SetArucoDictionary(ArgumentValidation.RequireNotNull(dictionary, nameof(dictionary)));
    
    /// <summary>
    /// There is no setter; the filter settings object returned is the one the implementation
    /// provides.
    /// </summary>
    public BarcodeFilterSettings FilterSettings => Implementation.FilterSettings;

    public void Dispose()
    {
        if (native.HasValue)
        {
            ((IDisposable)native.Implementation).Dispose();
        }
    }
}
