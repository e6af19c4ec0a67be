/*
 * Describes a rectangular highlight for one barcode, backed by a platform
 * IBarcodeArRectangleHighlight. It can be built from a barcode, which resolves a new
 * implementation, or, inside the assembly, around an implementation that already exists. Either
 * way this object becomes the implementation's owner.
 */
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Highlight;

public sealed class BarcodeArRectangleHighlight : IBarcodeArHighlight
{
    private readonly PlatformSafeWrapper<IBarcodeArRectangleHighlight> native;

    internal IBarcodeArRectangleHighlight Implementation => native.Implementation;

    /// <summary>
    /// Wraps an existing implementation and rejects null before wrapping.
    /// </summary>
    internal BarcodeArRectangleHighlight(IBarcodeArRectangleHighlight implementation)
    {
        var validImplementation =
            ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
        native = new PlatformSafeWrapper<IBarcodeArRectangleHighlight>(validImplementation);
        native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Public path: the container builds the implementation from the barcode alone.
    /// </summary>
    public BarcodeArRectangleHighlight(Barcode.Data.Barcode barcode)
    {
        var implementation = Container.Resolve<IBarcodeArRectangleHighlight>(new Dictionary<string, object>()
        {
            { "barcode", barcode },
        });
        native = new PlatformSafeWrapper<IBarcodeArRectangleHighlight>(implementation);
        native.Implementation.SetOwner(this);
    }

    public Barcode.Data.Barcode Barcode => Implementation.Barcode;

    public Brush Brush
    {
        get => Implementation.Brush;
        // Brush rejects null through ArgumentValidation.
        set => Implementation.Brush = ArgumentValidation.RequireNotNull(value, nameof(Brush));
    }

    /// <summary>
    /// Unlike Brush, Icon may be set to null, and the value is forwarded unchecked.
    /// </summary>
    public EvsanixIcon? Icon
    {
        get => Implementation.Icon;
        set => Implementation.Icon = value;
    }

    public void Dispose() => ((IDisposable)Implementation).Dispose();
}
