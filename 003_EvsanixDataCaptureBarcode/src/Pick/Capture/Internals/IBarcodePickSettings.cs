/*
 * Describes pick capture settings: which symbologies are enabled and the settings for each one,
 * switches for sound, haptics and caching, a filter-settings object, an ArucoDictionary setter,
 * and a property store keyed by name.
 */
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Filter.Capture;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture.Internals;

internal interface IBarcodePickSettings : IOwnedBy<BarcodePickSettings>
{
    ICollection<Symbology> EnabledSymbologies { get; }
    bool SoundEnabled { get; set; }
    bool HapticsEnabled { get; set; }
    bool CachingEnabled { get; set; }

    Barcode.Capture.SymbologySettings GetSymbologySettings(Symbology symbology);
    void EnableSymbology(Symbology symbology, bool enabled);
    void EnableSymbologies(ICollection<Symbology> symbologies);
    void SetProperty(string name, object value);
    object GetProperty(string name);
    T GetProperty<T>(string name);
    /// <summary>
    /// Returns whether the named property could be read as T, and passes the value out through
    /// result.
    /// </summary>
    bool TryGetProperty<T>(string name, out T result);
    void SetArucoDictionary(ArucoDictionary dictionary);
    BarcodeFilterSettings FilterSettings { get; }
}
