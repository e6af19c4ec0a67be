/*
 * Holds barcode-recognition settings by forwarding every member to a platform implementation that
 * Container resolves when the object is built. The private constructor is reached only through
 * Create. It resolves the implementation, wraps it in a PlatformSafeWrapper and registers this
 * object as its owner. Symbologies, composite types, location selection, battery saving, scan
 * intention and the duplicate filter are all held by that implementation, so the managed object
 * keeps no copies of its own. The loosely typed property methods reject a null name before passing
 * the call on, and Dispose releases the implementation.
 */
namespace Evsanix.DataCapture.Barcode.Capture;

using Evsanix.DataCapture.Barcode.Capture.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Area;
using Evsanix.DataCapture.Core.Source;

/// <summary>
/// Configuration that is used to create a new <see cref="BarcodeCapture"/> instance.
/// <para />
/// Contains all relevant settings related to recognizing barcodes. Use .NET API to create an instance.
/// </summary>
public class BarcodeCaptureSettings : IDisposable
{
    /// <summary>
    /// The wrapper is the only state this class has. Every getter returns what the implementation
    /// reports at that moment, and every setter writes straight through to it. Nothing is cached
    /// here that could drift out of step.
    /// </summary>
    private readonly PlatformSafeWrapper<IBarcodeCaptureSettings> native;

    /// <summary>
    /// Internal, so other types in the library can reach the platform object behind these settings.
    /// Each access goes through the wrapper rather than through a stored reference.
    /// </summary>
    internal IBarcodeCaptureSettings Implementation => this.native.Implementation;

    private BarcodeCaptureSettings()
    {
        // Resolved with no arguments, so each Create call gets whatever Container has registered
        // for IBarcodeCaptureSettings, with no construction parameters passed.
        var implementation = Container.Resolve<IBarcodeCaptureSettings>();
        this.native = new (implementation);
        // Runs only after the wrapper is stored, because it reaches the implementation through
        // native. It links the implementation back to this managed instance.
        this.native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Create an instance of <a class="go-source" to-file="Barcode/BarcodeCaptureSettings.swift" to-type="class">BarcodeCaptureSettings</a>.
    /// </summary>
    /// <returns>A new instance of <see cref="BarcodeCaptureSettings"/>.</returns>
    public static BarcodeCaptureSettings Create() => new ();

    /// <summary>
    /// Get settings corresponding to a symbology.
    /// </summary>
    /// <param name="symbology">The symbology to get settings for.</param>
    /// <returns>The settings object.</returns>
    public SymbologySettings GetSymbologySettings(Symbology symbology) =>
        this.Implementation.GetSymbologySettings(symbology);

    /// <summary>
    /// Sets a loosely typed value. This is a generic extension point for the library that
    /// should only be used if advised by Evsanix. Evsanix takes no responsibility for
    /// hindered functionality when the stability and continuity of these properties is concerned.
    /// </summary>
    /// <param name="name">Name of the property.</param>
    /// <param name="value">Value to set.</param>
    public void SetProperty(string name, object? value) =>
        this.Implementation.SetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), value);

    /// <summary>
    /// Gets a loosely typed value. This is a generic extension point for the library that
    /// should only be used if advised by Evsanix. Evsanix takes no responsibility for
    /// hindered functionality when the stability and continuity of these properties is concerned.
    /// </summary>
    /// <param name="name">Name of the property.</param>
    /// <returns>The <see cref="object"/>.</returns>
    public object? GetProperty(string name) =>
        this.Implementation.GetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)));

    /// <summary>
    /// Gets a loosely typed value and hand it over as a specific <typeparamref name="T"/>. This is a generic extension
    /// point for the library that should only be used if advised by Evsanix. Evsanix takes no
    /// responsibility for hindered functionality when the stability and continuity of these
    /// properties is concerned.
    /// </summary>
    /// <param name="name">Name of the property.</param>
    /// <typeparam name="T">The type to hand out the value as.</typeparam>
    /// <exception cref="System.ArgumentException">If the property does not exist or is of a different type.</exception>
    /// <returns>The <see cref="object"/>.</returns>
    public T GetProperty<T>(string name) =>
        this.Implementation.GetProperty<T>(ArgumentValidation.RequireNotNull(name, nameof(name)));

    /// <summary>
    /// Gets a loosely typed value and hand it over as a specific <typeparamref name="T"/>. This is a generic extension
    /// point for the library that should only be used if advised by Evsanix. Evsanix takes no
    /// responsibility for hindered functionality when the stability and continuity of these
    /// properties is concerned.
    /// </summary>
    /// <param name="name">Name of the property.</param>
    /// <param name="result">The resulting value.</param>
    /// <typeparam name="T">The type to hand out the value as.</typeparam>
    /// <returns>Whether the value was available or not.</returns>
    public bool TryGetProperty<T>(string name, out T result) =>
        this.Implementation.TryGetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), out result);

    /// <summary>
    /// Specifies the minimum interval between recognizing two codes which equal. Use this if you want to limit the amount of times a particular barcode can be scanned without having the view removed in between.
    /// <para />
    /// iOS: Use SetProperty("codeDuplicateFilter", (long)duplicateFilter) to use its <a class="go-source" to-file="Barcode/BarcodeCaptureSettings.swift" to-type="var">codeDuplicateFilter</a> fucntionalities."/>
    /// </summary>
    /// <value>The duplicate filter.</value>
    public TimeSpan CodeDuplicateFilter
    {
        // Returns the implementation's current value. Any conversion to a platform unit happens on
        // that side.
        get => this.Implementation.CodeDuplicateFilter;
        // No range check here. A TimeSpan.Zero or negative span reaches the implementation
        // unchanged, and that side decides what it means.
        set => this.Implementation.CodeDuplicateFilter = value;
    }

    /// <summary>
    /// Method that sets the enabled state of a symbology. Setting a symbology's enabled state to true does not require any of the setters of <see cref="SymbologySettings"/> to be called.
    /// Calling <see cref="EnableSymbology(Symbology, bool)"/> is simply used to quickly set which symbology should be recognized (enabled) for the barcode captureMode.
    /// </summary>
    /// <value>The enabled symbologies.</value>
    public ICollection<Symbology> EnabledSymbologies => this.Implementation.EnabledSymbologies;

    /// <summary>
    /// Enable or disable a symbology. Enabling it means, that the library will look for the symbology.
    /// </summary>
    /// <param name="symbology">Symbology to modify.</param>
    /// <param name="enabled">Whether symbology should be enabled or not.</param>
    public void EnableSymbology(Symbology symbology, bool enabled) =>
        this.Implementation.EnableSymbology(symbology, enabled);

    /// <summary>
    /// Enable or disable multiple symbologies simultaneously. Enabling them means,
    /// that the library will look for them.
    /// </summary>
    /// <param name="symbologies">Symbologies to enable.</param>
    public void EnableSymbologies(ICollection<Symbology> symbologies) =>
        this.Implementation.EnableSymbologies(symbologies);

    /// <summary>
    /// Enables multiple symbologies based on the given composite types. Enabling them means that the
    /// library will look for them. This state takes precedence over
    /// <see cref="EnableSymbology(Symbology, bool)"/> and <see cref="EnableSymbologies(ICollection{Symbology})"/>.
    /// </summary>
    /// <param name="compositeTypes"> Composite symbologies to enable.</param>
    public void EnableSymbologies(CompositeType compositeTypes) =>
        this.Implementation.EnableSymbologies(compositeTypes);

    /// <summary>
    /// Allows to enable scanning for composite codes by setting <see cref="CompositeType"/>.
    /// Disable the scanning by setting this property to it's default value <see cref="CompositeType.Invalid"/>.
    /// </summary>
    public CompositeType EnabledCompositeTypes
    {
        // Reflects composite types set here and also those set through
        // EnableSymbologies(CompositeType), since both write to the same implementation.
        get => this.Implementation.EnabledCompositeTypes;
        // Setting CompositeType.Invalid is the documented way to turn composite scanning off
        // again.
        set => this.Implementation.EnabledCompositeTypes = value;
    }

    /// <summary>
    /// Allows to configure the part of the image that should be scanned for
    /// barcodes. Also see <see cref="ILocationSelection.ShouldPassRestrictionToCamera"/>, as this flag can influence
    /// the outcome of this property, especially  if you are using <see cref="CaptureSession"/> s.
    /// </summary>
    public ILocationSelection? LocationSelection
    {
        // May return null when no selection has been stored on the implementation.
        get => this.Implementation.LocationSelection;
        // Null is passed through unchanged, which clears the selection held by the implementation.
        set => this.Implementation.LocationSelection = value;
    }

    /// <summary>
    /// Controls the battery saving mode.
    /// </summary>
    /// <value>The battery saving mode.</value>
    public BatterySavingMode BatterySaving
    {
        // Read directly from the implementation each time.
        get => this.Implementation.BatterySaving;
        // Forwarded as given; no validation happens on the managed side.
        set => this.Implementation.BatterySaving = value;
    }

    /// <summary>
    /// Set the scan intention to customize camera configuration behavior for different use cases.
    /// Defaults to <see cref="ScanIntention.Manual"/>, which keeps the camera configuration unchanged.
    /// Set this to <see cref="ScanIntention.Smart"/> to activate smart mode which automatically
    /// adjusts camera properties like focus range for optimal barcode scanning performance.
    /// </summary>
    /// <value>The scan intention.</value>
    public ScanIntention ScanIntention
    {
        // Read from the implementation, which the documentation describes as starting at
        // ScanIntention.Manual.
        get => this.Implementation.ScanIntention;
        // Forwarded without checks. Any camera adjustment for Smart mode happens in the
        // implementation.
        set => this.Implementation.ScanIntention = value;
    }

    /// <summary>
    /// Dispose of any unmanaged resources.
    /// </summary>
    public void Dispose()
    {
        // Forwards only while the wrapper holds an implementation. The wrapper is never cleared
        // here, so a repeated Dispose call is passed on again and is handled by the
        // implementation.
        if (this.native.HasValue)
        {
            // Releases the platform resources. Later member calls still go to the same
            // implementation.
            this.native.Implementation.Dispose();
        }
    }
}
