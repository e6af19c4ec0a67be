/*
 * Backs the managed rectangular highlight style with a Java rectangular style that it creates and
 * owns, and converts brushes and pick states for each get and set.
 */
using Evsanix.DataCapture.Barcode.Extensions.Android;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Style.Platform.Android;
using Core_Brush = Evsanix.DataCapture.Core.UI.Style.Brush;
using IBrush = Evsanix.DataCapture.Core.UI.Style.Internals.IBrush;
using Android_BitmapDrawable = Android.Graphics.Drawables.BitmapDrawable;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;

internal class BarcodePickViewHighlightStyleRectangularProxy : IBarcodePickViewHighlightStyleRectangular
{
    private readonly BarcodePickViewHighlightStyleProxy.Rectangular proxyInstance;

    /// <summary>
    /// Assigned by the owning managed style after construction.
    /// </summary>
    public BarcodePickViewHighlightStyleRectangular Owner { get; set; } = null!;

    public BarcodePickViewHighlightStyleProxy.Rectangular ProxyInstance => proxyInstance;

    public BarcodePickViewHighlightStyleRectangularProxy()
    {
        proxyInstance = new();
    }

    public Core_Brush GetBrushForState(Capture.BarcodePickState state)
    {
        // A fresh managed Brush wraps the Java brush on each call.
        return new Core_Brush(proxyInstance.GetBrushForState(state.ToNative()));
    }

    public void SetBrushForState(
        Core_Brush brush,
        Capture.BarcodePickState state
    )
    {
        // Needs a brush backed by BrushProxy; any other implementation makes the cast throw, and a
        // null brush throws before the cast is reached.
        proxyInstance.SetBrushForState((BrushProxy)brush.Implementation, state.ToNative());
    }

    public Core_Brush? GetSelectedBrushForState(Capture.BarcodePickState state)
    {
        BrushProxy? impl = proxyInstance.GetSelectedBrushForState(state.ToNative());
        return impl is not null ? new Core_Brush(impl) : null;
    }

    public void SetSelectedBrushForState(
        Core_Brush? brush,
        Capture.BarcodePickState state
    )
    {
        // Null brushes, and brushes without a BrushProxy implementation, arrive in Java as null.
        proxyInstance.SetSelectedBrushForState(brush?.Implementation as BrushProxy, state.ToNative());
    }

    public void Dispose()
    {
        // Releases the Java style that this object created.
        proxyInstance.Dispose();
    }
}
