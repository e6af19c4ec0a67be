/*
 * Extends the dot highlight style with icons: a normal and a selected brush for each pick state, a
 * normal and a selected icon for each state, an async style provider, and a switch for caching its
 * responses.
 */
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Internals;

internal interface IBarcodePickViewHighlightStyleDotWithIcons : IOwnedBy<BarcodePickViewHighlightStyleDotWithIcons>
{
    IBarcodePickViewHighlightStyleAsyncProvider AsyncStyleProvider { get; set; }
    bool StyleResponseCacheEnabled { get; set; }

    Brush GetBrushForState(BarcodePickState state);
    void SetBrushForState(Brush brush, BarcodePickState state);
    Brush GetSelectedBrushForState(BarcodePickState state);
    void SetSelectedBrushForState(Brush brush, BarcodePickState state);
    void SetIconForState(EvsanixIcon icon, BarcodePickState state);
    void SetIconForState(Bitmap icon, BarcodePickState state);
    void SetSelectedIconForState(EvsanixIcon icon, BarcodePickState state);
    void SetSelectedIconForState(Bitmap icon, BarcodePickState state);
    /// <summary>
    /// These integer-resource overloads mirror the overloads for the icon object and the Android
    /// bitmap, and each takes the state as its second argument.
    /// </summary>
    void SetIconForState(int iconResource, BarcodePickState state);
    void SetSelectedIconForState(int iconResource, BarcodePickState state);
}
