/*
 * Holds selection settings: a time span for the duplicate filter, enabled symbologies and the
 * settings for each one, single-barcode auto detection, the selection type, and a property store
 * keyed by name with untyped, typed and try-style reads.
 */
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Internals;

internal interface IBarcodeSelectionSettings : IOwnedBy<BarcodeSelectionSettings>
{
    TimeSpan CodeDuplicateFilter { get; set; }
    ICollection<Symbology> EnabledSymbologies { get; }
    bool SingleBarcodeAutoDetection { get; set; }
    IBarcodeSelectionType SelectionType { get; set; }
    Barcode.Capture.SymbologySettings GetSymbologySettings(Symbology symbology);
    void EnableSymbologies(ICollection<Symbology> symbologies);
    void EnableSymbology(Symbology symbology, bool enabled);
    void SetProperty(string name, object value);
    object GetProperty(string name);
    T GetProperty<T>(string name);
    bool TryGetProperty<T>(string name, out T result);
}
