/*
 * Backs the managed dot-with-icons highlight style with a Java style that it creates and owns.
 * Brush and icon setters convert managed values and pick states to their Java forms, and icons can
 * be given as managed icons, bitmaps or resource ids. An async style provider is wrapped in a
 * redirector that Java calls. The cache flag is read and written straight on the Java style.
 */
using Evsanix.DataCapture.Barcode.Extensions.Android;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Style.Platform.Android;
using Core_Brush = Evsanix.DataCapture.Core.UI.Style.Brush;
using IBrush = Evsanix.DataCapture.Core.UI.Style.Internals.IBrush;
using Android_BitmapDrawable = Android.Graphics.Drawables.BitmapDrawable;
using Android_Bitmap = Android.Graphics.Bitmap;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Icon.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;

internal class BarcodePickViewHighlightStyleDotWithIconsProxy : IBarcodePickViewHighlightStyleDotWithIcons
{
    private readonly BarcodePickViewHighlightStyleProxy.DotWithIcons proxyInstance;
    /// <summary>
    /// Holds the redirector given to Java, so the getter can hand back the managed provider it
    /// wraps.
    /// </summary>
    private BarcodePickViewHighlightStyleAsyncProviderRedirector? providerRedirector;

    public BarcodePickViewHighlightStyleDotWithIcons Owner { get; set; } = null!;

    public BarcodePickViewHighlightStyleProxy.DotWithIcons ProxyInstance => proxyInstance;

    public IBarcodePickViewHighlightStyleAsyncProvider AsyncStyleProvider
    {
        // Returns null when no provider is set, despite the non-nullable property type.
        get => providerRedirector?.Provider;
        set
        {
            // Each assignment makes a new redirector, and assigning null also sets the Java
            // provider to null.
            providerRedirector = value is not null ? new(value) : null;
            proxyInstance.AsyncStyleProvider = providerRedirector;
        }
    }

    /// <summary>
    /// Read and written directly on the Java style; nothing is stored on the managed side.
    /// </summary>
    public bool StyleResponseCacheEnabled
    {
        get => proxyInstance.StyleResponseCacheEnabled;
        set => proxyInstance.StyleResponseCacheEnabled = value;
    }

    public BarcodePickViewHighlightStyleDotWithIconsProxy()
    {
        proxyInstance = new();
    }

    public Core_Brush GetBrushForState(Capture.BarcodePickState state)
    {
        return new Core_Brush(proxyInstance.GetBrushForState(state.ToNative()));
    }

    public void SetBrushForState(
        Core_Brush brush,
        Capture.BarcodePickState state
    )
    {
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
        proxyInstance.SetSelectedBrushForState(brush?.Implementation as BrushProxy, state.ToNative());
    }

    public void SetIconForState(EvsanixIcon icon, Capture.BarcodePickState state)
    {
        // Throws InvalidCastException if the icon is not backed by the Java icon proxy type.
        proxyInstance.SetIconForState((EvsanixIconProxy)icon.Implementation, state.ToNative());
    }

    /// <summary>
    /// Takes an Android resource id, which is passed to Java unchanged.
    /// </summary>
    public void SetSelectedIconForState(int iconResource, Capture.BarcodePickState state)
    {
        proxyInstance.SetSelectedIconForState(iconResource, state.ToNative());
    }

    public void SetIconForState(Android_Bitmap icon, Capture.BarcodePickState state)
    {
        proxyInstance.SetIconForState(icon, state.ToNative());
    }

    public void SetSelectedIconForState(EvsanixIcon? icon, Capture.BarcodePickState state)
    {
        // A null icon, or one with another implementation, is passed to Java as null.
        proxyInstance.SetSelectedIconForState(icon?.Implementation as EvsanixIconProxy, state.ToNative());
    }

    public void SetSelectedIconForState(Android_Bitmap? icon, Capture.BarcodePickState state)
    {
        proxyInstance.SetSelectedIconForState(icon, state.ToNative());
    }

    public void SetIconForState(int iconResource, Capture.BarcodePickState state)
    {
        proxyInstance.SetIconForState(iconResource, state.ToNative());
    }

    /// <summary>
    /// Disposes only the Java style; the redirector and its provider are left alone.
    /// </summary>
    public void Dispose()
    {
        proxyInstance.Dispose();
    }
}
