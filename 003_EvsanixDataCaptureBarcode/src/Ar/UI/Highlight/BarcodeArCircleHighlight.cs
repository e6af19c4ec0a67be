/*
 * Describes a circular highlight drawn over one barcode. The constructor resolves a platform
 * implementation from the container, passing the barcode and preset by name, and registers itself
 * as owner. Every property then reads or writes that implementation.
 */
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Highlight;

public sealed class BarcodeArCircleHighlight : IBarcodeArHighlight
{
    private readonly PlatformSafeWrapper<IBarcodeArCircleHighlight> native;

    internal IBarcodeArCircleHighlight Implementation => native.Implementation;

    public BarcodeArCircleHighlight(Barcode.Data.Barcode barcode, BarcodeArCircleHighlightPreset preset)
    {
        var implementation = Container.Resolve<IBarcodeArCircleHighlight>(new Dictionary<string, object>()
        {
            { "barcode", barcode },
            { "preset", preset },
        });
        native = new PlatformSafeWrapper<IBarcodeArCircleHighlight>(implementation);
        native.Implementation.SetOwner(this);
    }

    public Barcode.Data.Barcode Barcode => Implementation.Barcode;

    /// <summary>
    /// Brush and Icon reject null through ArgumentValidation.
    /// </summary>
    public Brush Brush
    {
        get => Implementation.Brush;
        set => Implementation.Brush =
            ArgumentValidation.RequireNotNull(value, nameof(Brush));
    }

    public EvsanixIcon Icon
    {
        get => Implementation.Icon;
        set => Implementation.Icon =
            ArgumentValidation.RequireNotNull(value, nameof(Icon));
    }

    /// <summary>
    /// Size is forwarded as given, with no range check.
    /// </summary>
    public float Size
    {
        get => Implementation.Size;
        set => Implementation.Size = value;
    }

    /// <summary>
    /// Disposes the wrapped implementation; this wrapper holds no other resources.
    /// </summary>
    public void Dispose() => ((IDisposable)native.Implementation).Dispose();
}
