/*
 * Configures the rectangular highlight style with icons, keeping a brush and an icon per pick
 * state for both normal and selected items. Icons can be passed as an EvsanixIcon, an Android
 * Bitmap or an integer resource id, and the overload is chosen at compile time. All calls, the
 * async style provider and the response cache flag are forwarded unchanged to an implementation
 * resolved from Container.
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
  public class BarcodePickViewHighlightStyleRectangularWithIcons
    : IBarcodePickViewHighlightStyle, IDisposable {
    
    static BarcodePickViewHighlightStyleRectangularWithIcons() {
      // The static constructor runs before the first instance is built, so this factory is
      // registered by the time the constructor resolves the interface.
      Container.Register<IBarcodePickViewHighlightStyleRectangularWithIcons>(p => {
        return new Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewHighlightStyleRectangularWithIconsProxy();
      });
    }

    internal IBarcodePickViewHighlightStyleRectangularWithIcons Implementation { get; }

    /// <summary>
    /// Constructor for BarcodePickViewHighlightStyleRectangularWithIcons.
    /// </summary>
    public BarcodePickViewHighlightStyleRectangularWithIcons() {
      Implementation = Container.Resolve<IBarcodePickViewHighlightStyleRectangularWithIcons>();

      Implementation.Owner = this;
    }
    /// <summary>
    /// Brush accessors work like those of the dot styles, with separate getter and setter pairs for
    /// the normal and the selected brush of each state.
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
    public void SetIconForState(EvsanixIcon icon, BarcodePickState state) {
      Implementation.SetIconForState(icon, state);
    }

    public void SetSelectedIconForState(EvsanixIcon icon, BarcodePickState state) {
      Implementation.SetSelectedIconForState(icon, state);
    }
    /// <summary>
    /// Selected-icon setters come in the same three argument forms as the normal ones, and none of
    /// them is read back through this class.
    /// </summary>
    public void SetSelectedIconForState(Bitmap icon, BarcodePickState state) {
      Implementation.SetSelectedIconForState(icon, state);
    }

    public void SetSelectedIconForState(int iconResource, BarcodePickState state) {
      Implementation.SetSelectedIconForState(iconResource, state);
    }
    public void SetIconForState(Bitmap icon, BarcodePickState state) {
      Implementation.SetIconForState(icon, state);
    }

    /// <summary>
    /// An int argument, such as a drawable resource id, selects this overload and is forwarded
    /// without any check that the resource exists.
    /// </summary>
    public void SetIconForState(int iconResource, BarcodePickState state) {
      Implementation.SetIconForState(iconResource, state);
    }
    /// <summary>
    /// The provider is only stored on the implementation; this wrapper does not call it.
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
    /// The flag is read and written directly on the implementation, and this class does no caching
    /// itself.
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
    /// Releases only the implementation; icons, brushes and the provider passed in are not disposed
    /// here.
    /// </summary>
    public void Dispose() {
      Implementation.Dispose();
    }
  }
}
