/*
 * Creates pick status icon styles by calling the static Java factory methods and wrapping each
 * result in a managed style.
 */
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;

internal class BarcodePickStatusIconStyleInvoker : IBarcodePickStatusIconStyleInvoker
{
    /// <summary>
    /// Casting Color to int yields the packed ARGB value that the Java factory takes.
    /// </summary>
    public BarcodePickStatusIconStyle WithColors(Color iconColor, Color iconBackgroundColor, string text) => new BarcodePickStatusIconStyleImplementation(BarcodePickStatusIconStyleProxy.WithColors((int)iconColor, (int)iconBackgroundColor, text));

    public BarcodePickStatusIconStyle WithIcon(Bitmap icon, string text) => new BarcodePickStatusIconStyleImplementation(BarcodePickStatusIconStyleProxy.WithIcon(icon, text));
}

/// <summary>A status icon style over the Java style that the invoker made.</summary>
internal sealed class BarcodePickStatusIconStyleImplementation(IBarcodePickStatusIconStyle implementation) : BarcodePickStatusIconStyle(implementation);
