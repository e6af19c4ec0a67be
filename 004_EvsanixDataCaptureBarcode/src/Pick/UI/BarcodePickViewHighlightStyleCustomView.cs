/*
 * Configures a highlight style in which the app supplies its own views for scanned items. It holds
 * a provider object, a flag for fitting views to the barcode, status icon settings and minimum
 * highlight dimensions. All values are stored in an implementation resolved from Container, whose
 * factory the static constructor registers before the first instance is built. This wrapper only
 * forwards reads, writes and Dispose.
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
using Evsanix.DataCapture.Core.Common.Internal;
using Evsanix.DataCapture.Core.Common.NativeProxy;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI {
  public class BarcodePickViewHighlightStyleCustomView
    : IBarcodePickViewHighlightStyle, IDisposable {
    
    static BarcodePickViewHighlightStyleCustomView() {
      Container.Register<IBarcodePickViewHighlightStyleCustomView>(() => {
        return new BarcodePickViewHighlightStyleCustomViewProxy();
      });
    }

    internal IBarcodePickViewHighlightStyleCustomView Implementation { get; }

    /// <summary>
    /// Constructor for BarcodePickViewHighlightStyleCustomView.
    /// </summary>
    public BarcodePickViewHighlightStyleCustomView() {
      Implementation = Container.Resolve<IBarcodePickViewHighlightStyleCustomView>();

      Implementation.Owner = this;
    }

    public bool FitViewsToBarcode {
      get {
        return Implementation.FitViewsToBarcode;
      }
      set {
        Implementation.FitViewsToBarcode = value;
      }
    }

    /// <summary>
    /// The implementation keeps the provider; this wrapper neither checks it for null nor calls it.
    /// </summary>
    public IBarcodePickViewHighlightStyleCustomViewProvider CustomViewProvider {
      get {
        return Implementation.CustomViewProvider;
      }
      set {
        Implementation.CustomViewProvider = value;
      }
    }
    public BarcodePickStatusIconSettings StatusIconSettings {
      get {
        return Implementation.StatusIconSettings;
      }
      set {
        Implementation.StatusIconSettings = value;
      }
    }
    /// <summary>
    /// Width and height minimums are separate values with no range check here, so setting the width
    /// leaves the height minimum unchanged.
    /// </summary>
    public int MinimumHighlightWidth {
      get {
        return Implementation.MinimumHighlightWidth;
      }
      set {
        Implementation.MinimumHighlightWidth = value;
      }
    }
    public int MinimumHighlightHeight {
      get {
        return Implementation.MinimumHighlightHeight;
      }
      set {
        Implementation.MinimumHighlightHeight = value;
      }
    }

    /// <summary>
    /// Disposes only the implementation; objects assigned to the properties, such as the provider
    /// or the status icon settings, are not disposed here.
    /// </summary>
    public void Dispose() {
      Implementation.Dispose();
    }
  }
}
