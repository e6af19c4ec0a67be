/*
 * Holds barcode batch settings backed by a platform IBarcodeBatchSettings resolved from the
 * container. The constructor is private, so instances come only from Create. The symbology methods
 * and the named-property methods forward to the implementation. The property methods first reject
 * a null name through ArgumentValidation.
 */
using Evsanix.DataCapture.Barcode.Batch.Capture.Internals;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Batch.Capture;

public class BarcodeBatchSettings : IDisposable
{
    private readonly PlatformSafeWrapper<IBarcodeBatchSettings> native;

    internal IBarcodeBatchSettings Implementation => native.Implementation;

    private BarcodeBatchSettings()
    {
        var implementation = Container.Resolve<IBarcodeBatchSettings>();
        native = new PlatformSafeWrapper<IBarcodeBatchSettings>(implementation);
        native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Each call builds a new settings object with its own resolved implementation.
    /// </summary>
    public static BarcodeBatchSettings Create() => new();

    public SymbologySettings GetSymbologySettings(Symbology symbology) => Implementation.GetSymbologySettings(symbology);

    public ICollection<Symbology> EnabledSymbologies => Implementation.EnabledSymbologies;
    /// <summary>
    /// Forwards the whole collection to the implementation; this wrapper checks neither the
    /// collection nor its members.
    /// </summary>
    public void EnableSymbologies(ICollection<Symbology> symbologies) => Implementation.EnableSymbologies(symbologies);

    public void EnableSymbology(Symbology symbology, bool enabled) => Implementation.EnableSymbology(symbology, enabled);

    /// <summary>
    /// The value may be null; only the name is checked.
    /// </summary>
    public void SetProperty(string name, object? value)
    {
        Implementation.SetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), value);
    }

    public object? GetProperty(string name)
    {
        return Implementation.GetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)));
    }

    public T? GetProperty<T>(string name)
    {
        return Implementation.GetProperty<T>(ArgumentValidation.RequireNotNull(name, nameof(name)));
    }

    /// <summary>
    /// Returns the implementation's success flag, and the implementation sets result.
    /// </summary>
    public bool TryGetProperty<T>(string name, out T? result)
    {
        return Implementation.TryGetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), out result);
    }

    public void Dispose() => ((IDisposable)Implementation).Dispose();
}
