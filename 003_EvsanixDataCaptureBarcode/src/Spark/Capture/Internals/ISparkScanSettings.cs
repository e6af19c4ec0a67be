/*
 * Holds scan settings: a time span for the duplicate filter, enabled symbologies and the settings
 * for each one, the battery saving mode, the scan intention, and a property store keyed by name
 * with untyped, typed and try-style reads.
 */
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Spark.Capture.Internals;

internal interface ISparkScanSettings : IOwnedBy<SparkScanSettings>
{
    TimeSpan CodeDuplicateFilter { get; set; }
    ICollection<Symbology> EnabledSymbologies { get; }
    BatterySavingMode BatterySaving { get; set; }
    ScanIntention ScanIntention { get; set; }
    Barcode.Capture.SymbologySettings GetSymbologySettings(Symbology symbology);
    void SetProperty(string name, object value);
    object GetProperty(string name);
    T GetProperty<T>(string name);
    bool TryGetProperty<T>(string name, out T result);
    void EnableSymbology(Symbology symbology, bool enabled);
    /// <summary>
    /// EnableSymbologies takes a whole collection, while EnableSymbology sets a single symbology on
    /// or off through its bool.
    /// </summary>
    void EnableSymbologies(ICollection<Symbology> symbologies);
}
