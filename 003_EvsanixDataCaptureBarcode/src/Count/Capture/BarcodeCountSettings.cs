/*
 * Holds the configuration for barcode counting in a wrapped IBarcodeCountSettings that the public
 * constructor resolves from Container. The boolean flags read and write straight through to the
 * implementation. The symbology and filter members return or update the implementation's objects.
 * A string-keyed property bag is also exposed. Each property-bag call null-checks the name before
 * forwarding, but the value passed to SetProperty is not checked.
 */
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Count.Capture.Internals;
using Evsanix.DataCapture.Barcode.Filter.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture;

public class BarcodeCountSettings : global::System.IDisposable
{
    internal IBarcodeCountSettings Implementation => this.native.Implementation;

    readonly PlatformSafeWrapper<IBarcodeCountSettings> native;

    /// <summary>
    /// Each instance resolves its own implementation with no parameters and registers itself as
    /// that implementation's owner.
    /// </summary>
    public BarcodeCountSettings()
    {
        var implementation = Container.Resolve<IBarcodeCountSettings>();
        this.native = new PlatformSafeWrapper<IBarcodeCountSettings>(implementation);
        implementation.SetOwner(this);
    }

    /// <summary>
    /// No setter is given; symbologies are changed through EnableSymbologies or EnableSymbology, or
    /// through this returned collection.
    /// </summary>
    public global::System.Collections.Generic.ICollection<Evsanix.DataCapture.Barcode.Data.Symbology> EnabledSymbologies =>
        this.Implementation.EnabledSymbologies;

    public BarcodeFilterSettings FilterSettings => this.Implementation.FilterSettings;

    public bool ExpectsOnlyUniqueBarcodes
    {
        get => Implementation.ExpectsOnlyUniqueBarcodes;
        set => Implementation.ExpectsOnlyUniqueBarcodes = value;
    }

    public bool DisableModeWhenCaptureListCompleted
    {
        get => Implementation.DisableModeWhenCaptureListCompleted;
        set => Implementation.DisableModeWhenCaptureListCompleted = value;
    }

    public bool MappingEnabled
    {
        get => Implementation.MappingEnabled;
        set => Implementation.MappingEnabled = value;
    }

    public SymbologySettings GetSymbologySettings(Symbology symbology) =>
        this.Implementation.GetSymbologySettings(symbology);

    public void EnableSymbologies(global::System.Collections.Generic.ICollection<Symbology> symbologies) =>
        this.Implementation.EnableSymbologies(symbologies);

    public void EnableSymbology(Symbology symbology, bool enabled) =>
        this.Implementation.EnableSymbology(symbology, enabled);

    /// <summary>
    /// A null value is passed on unchanged; only a null name throws here.
    /// </summary>
    public void SetProperty(string name, object value)
    {
        name = ArgumentValidation.RequireNotNull(name);
        Implementation.SetProperty(name, value);
    }

    public object GetProperty(string name)
    {
        name = ArgumentValidation.RequireNotNull(name);
        return Implementation.GetProperty(name);
    }

    /// <summary>
    /// How the stored value is converted to T is left to the implementation.
    /// </summary>
    public T GetProperty<T>(string name)
    {
        name = ArgumentValidation.RequireNotNull(name);
        return Implementation.GetProperty<T>(name);
    }

    /// <summary>
    /// On a false return, the value of result is whatever the implementation assigned.
    /// </summary>
    public bool TryGetProperty<T>(string name, out T result)
    {
        name = ArgumentValidation.RequireNotNull(name);
        return Implementation.TryGetProperty(name, out result);
    }

    public void Dispose() => this.Implementation.Dispose();
}
