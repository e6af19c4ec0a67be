/*
 * Creates a status icon style either from an Android bitmap or from an icon color and a background
 * color, with text in both cases.
 */
using Android.Graphics;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Internals;

internal interface IBarcodePickStatusIconStyleInvoker
{
    BarcodePickStatusIconStyle WithIcon(Bitmap icon, string text);
    BarcodePickStatusIconStyle WithColors(Color iconColor, Color iconBackgroundColor, string text);
}
