/*
 * Configures recognition of a single symbology by wrapping an implementation that is handed in,
 * rather than resolved from Container. The internal constructor means callers get instances from
 * the library, for example through BarcodeCaptureSettings.GetSymbologySettings. Every property and
 * method forwards to the implementation. Only the symbol-count setter and the extension methods
 * reject null on the managed side.
 */
namespace Evsanix.DataCapture.Barcode.Capture;

using Common.Internals;
using Data;

/// <summary>
/// Contains all settings relevant for the detection of a specific symbology.
/// <para />
/// Is is obtained through <see cref="BarcodeCaptureSettings.GetSymbologySettings(Symbology)"/> and can then be used to configure specific aspects of of the recognition of that symbology.
/// </summary>
public class SymbologySettings : IDisposable
{
    /// <summary>
    /// Sole state of the object. All reads and writes go through it to the platform settings.
    /// </summary>
    private readonly PlatformSafeWrapper<ISymbologySettings> native;

    /// <summary>
    /// Internal, so library code can hand the underlying platform settings on to other types.
    /// </summary>
    internal ISymbologySettings Implementation => this.native.Implementation;

    /// <summary>
    /// Takes an implementation that already exists, so this object always mirrors one specific
    /// platform settings instance.
    /// </summary>
    internal SymbologySettings(ISymbologySettings implementation)
    {
        // Rejects null up front, so every member after this point can rely on the wrapper holding
        // an implementation.
        var given = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
        this.native = new (given);
        // Links the implementation back to this managed object after the wrapper is set.
        this.native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Symbology for which settings can be configured.
    /// Use this convenient field if you have only the <see cref="SymbologySettings"/> instance.
    /// </summary>
    /// <value>The symbology.</value>
    public Symbology Symbology => this.Implementation.Symbology;

    /// <summary>
    /// A method to determine if capturing the symbology is enabled or disabled.
    /// </summary>
    /// <value>Settings that determine whether recognition of the particular symbology is enabled or not.</value>
    public bool Enabled
    {
        // Reads the enabled state held by the implementation. It can change when the owning
        // settings enable or disable this symbology.
        get => this.Implementation.Enabled;
        // Forwarded directly. Other SymbologySettings setters do not need to be called for
        // enabling to take effect.
        set => this.Implementation.Enabled = value;
    }

    /// <summary>
    /// Allows to specify if recognition of color inverted barcodes is enabled or disabled.
    /// </summary>
    public bool ColorInvertedEnabled
    {
        // Read from the implementation.
        get => this.Implementation.ColorInvertedEnabled;
        // Forwarded without checks.
        set => this.Implementation.ColorInvertedEnabled = value;
    }

    /// <summary>
    /// Control checksums used with this symbology.
    /// </summary>
    /// <value>The checksums to verify for this symbology.</value>
    public Checksum Checksums
    {
        // Returns the checksum value currently stored by the implementation.
        get => this.Implementation.Checksums;
        // Forwarded unchanged. Whether the value is accepted for this symbology is decided by the
        // implementation.
        set => this.Implementation.Checksums = value;
    }

    /// <summary>
    /// Gets the set of enabled extensions. This only contains the extensions that are returned when querying
    /// the extensions of <see cref="ISymbologyDescription.Extensions"/>.
    /// </summary>
    /// <value>Set of enabled extentions.</value>
    public ICollection<string> EnabledExtensions => this.Implementation.EnabledExtensions;

    /// <summary>
    /// Allows to configure the length of codes.
    /// </summary>
    /// <remarks>
    /// <para>This should only capture codes that have the exact symbol counts as in the set. E.g. a set could contain <c>{ 3 }</c>,
    /// which only allow codes having exactly 3 symbols. You can combine this with a 1D symbology like Code39 to provide
    /// support for fixed length Code39 codes having exactly three symbols.</para>
    /// <para>If the set is empty, a sensible default will be used. Codes with unplausible symbol counts
    /// will be rejected. Codes having a symbol count up to 50% different from the maximum
    /// value will be reported. Therefore you must only add values here that define the
    /// limits for your user base, e.g. if you want to limit the min/max values.</para>
    /// <para>If you only need to limit the min/max values, explicitly specify all values between the min/max values. This limits
    /// the search space and the codes are decoded faster.</para>
    /// </remarks>
    public ICollection<short> ActiveSymbolCounts
    {
        // Returns the collection the implementation exposes, not a copy made here.
        get => this.Implementation.ActiveSymbolCounts;
        set
        {
            // A null collection throws, and the exception names ActiveSymbolCounts. An empty
            // collection is allowed, and the documentation describes it as falling back to a
            // default. For example, { 3 } restricts codes to exactly three symbols.
            ArgumentValidation.RequireNotNull(value, nameof(this.ActiveSymbolCounts));
            // Passed to the implementation as given. No range or duplicate check is done here.
            this.Implementation.ActiveSymbolCounts = value;
        }
    }

    /// <summary>
    /// Enables or disables this extension.
    /// </summary>
    /// <param name="extension">The given extension.</param>
    /// <param name="enabled">Whether to enable or disable this extension.</param>
    /// <remarks>
    /// <para>Setting the extension to disabled will remove it from
    /// <see cref="ISymbologyDescription.Extensions"/>.</para>
    /// </remarks>
    public void SetExtensionEnabled(string extension, bool enabled) =>
        this.Implementation.SetExtensionEnabled(ArgumentValidation.RequireNotNull(extension, nameof(extension)), enabled);

    /// <summary>
    /// Returns the status of extension for the given symbology.
    /// </summary>
    /// <param name="extension">The extension to check.</param>
    /// <returns>Whether scanning for this extension is enabled.</returns>
    public bool IsExtensionEnabled(string extension) =>
        this.Implementation.IsExtensionEnabled(ArgumentValidation.RequireNotNull(extension, nameof(extension)));

    /// <summary>
    /// Dispose of any unmanaged resources.
    /// </summary>
    public void Dispose() => this.Implementation.Dispose();
}
