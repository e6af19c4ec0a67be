/*
 * Configures the dot highlight style that also shows icons, keeping a brush and an icon for each
 * pick state in both a normal and a selected variant. Icons can be given as an EvsanixIcon, an
 * Android Bitmap or an integer resource id, and the compiler picks the overload from the argument
 * type. Every call, the async style provider and the response cache flag go unchanged to an
 * implementation resolved from Container, which the static constructor registers first.
 */
using Evsanix.DataCapture.Barcode.Common.Internal;
using System;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Android.Content;
using Android.App;
using Android.Views;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style;
using Java.IO;
using ListView = Android.Widget.ListView;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Barcode.Data.Internal;
using Evsanix.DataCapture.Barcode.Helpers;
using Evsanix.DataCapture.Core.Internal.Module.Util;
using Evsanix.DataCapture.Core.UI.Internal.Drawing;
using Android.Util;
using Android.Runtime;
using Android.Net;
using Android.Provider;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI {
  public class BarcodePickViewHighlightStyleDotWithIcons
    : IBarcodePickViewHighlightStyle, IDisposable {
    
    static BarcodePickViewHighlightStyleDotWithIcons() {
      Container.Register<IBarcodePickViewHighlightStyleDotWithIcons>(() => {
        return new Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewHighlightStyleDotWithIconsProxy();
      });
    }

    internal IBarcodePickViewHighlightStyleDotWithIcons Implementation { get; }

    /// <summary>
    /// Constructor for BarcodePickViewHighlightStyleDotWithIcons.
    /// </summary>
    public BarcodePickViewHighlightStyleDotWithIcons() {
      Implementation = Container.Resolve<IBarcodePickViewHighlightStyleDotWithIcons>();

      Implementation.Owner = this;
    }
    /// <summary>
    /// These brush getters and setters match those of the plain dot style, with separate pairs for
    /// normal and selected brushes.
    /// </summary>
    public Evsanix.DataCapture.Core.UI.Style.Brush GetBrushForState(BarcodePickState state) {
      return Implementation.GetBrushForState(state);
    }

    public void SetBrushForState(Evsanix.DataCapture.Core.UI.Style.Brush brush, BarcodePickState state) {
      Implementation.SetBrushForState(brush, state);
    }
    public Evsanix.DataCapture.Core.UI.Style.Brush GetSelectedBrushForState(BarcodePickState state) {
      return Implementation.GetSelectedBrushForState(state);
    }

    public void SetSelectedBrushForState(Evsanix.DataCapture.Core.UI.Style.Brush brush, BarcodePickState state) {
      Implementation.SetSelectedBrushForState(brush, state);
    }
    /// <summary>
    /// Normal and selected icons are set through separate methods, and none of the icon setters has
    /// a matching getter here.
    /// </summary>
    public void SetIconForState(EvsanixIcon icon, BarcodePickState state) {
      Implementation.SetIconForState(icon, state);
    }

    public void SetSelectedIconForState(EvsanixIcon icon, BarcodePickState state) {
      Implementation.SetSelectedIconForState(icon, state);
    }
    public void SetIconForState(Bitmap icon, BarcodePickState state) {
      Implementation.SetIconForState(icon, state);
    }

    /// <summary>
    /// An int argument, such as a drawable resource id, selects this overload. The value is
    /// forwarded without any check that the resource exists.
    /// </summary>
    public void SetIconForState(int iconResource, BarcodePickState state) {
      Implementation.SetIconForState(iconResource, state);
    }
    public void SetSelectedIconForState(Bitmap icon, BarcodePickState state) {
      Implementation.SetSelectedIconForState(icon, state);
    }

    public void SetSelectedIconForState(int iconResource, BarcodePickState state) {
      Implementation.SetSelectedIconForState(iconResource, state);
    }

    /// <summary>
    /// The provider is stored on the implementation; this wrapper never calls it.
    /// </summary>
    public IBarcodePickViewHighlightStyleAsyncProvider AsyncStyleProvider {
      get {
        return Implementation.AsyncStyleProvider;
      }
      set {
        Implementation.AsyncStyleProvider = value;
      }
    }
    /// <summary>
    /// The flag is only stored and read back here; what gets cached, and when, is decided by the
    /// implementation.
    /// </summary>
    public bool StyleResponseCacheEnabled {
      get {
        return Implementation.StyleResponseCacheEnabled;
      }
      set {
        Implementation.StyleResponseCacheEnabled = value;
      }
    }

    /// <summary>
    /// Disposes the implementation, not the icons, brushes or provider handed to it.
    /// </summary>
    public void Dispose() {
      Implementation.Dispose();
    }
  }
}
