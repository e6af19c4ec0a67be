/*
 * Status icon styles can only be obtained through the static WithIcon and WithColors factories,
 * which hand the request to a platform invoker resolved from Container. Each instance wraps an
 * implementation, points its Owner back at itself and releases it in Dispose.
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
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI {
  public abstract class BarcodePickStatusIconStyle
    : IDisposable {
    
    static BarcodePickStatusIconStyle() {
      Container.Register<IBarcodePickStatusIconStyleInvoker>(() => new Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickStatusIconStyleInvoker());
    }

    internal IBarcodePickStatusIconStyle Implementation { get; private set; }

    internal BarcodePickStatusIconStyle(IBarcodePickStatusIconStyle implementation) {
      this.Implementation = ArgumentValidation.RequireNotNull(implementation, "implementation");
      
      
      Implementation.Owner = this;
    }
    /// <summary>
    /// Static field initializers run before the static constructor body, so this field exists
    /// before the invoker factory is registered. Lazy defers the Resolve call until the first
    /// WithIcon or WithColors call, when registration has already finished, and every later call
    /// reuses that same invoker.
    /// </summary>
    private static readonly Lazy<IBarcodePickStatusIconStyleInvoker> Invoker = new Lazy<IBarcodePickStatusIconStyleInvoker>(Container.Resolve<IBarcodePickStatusIconStyleInvoker>);
    
    public static BarcodePickStatusIconStyle WithIcon(Bitmap icon, string text) { 
      return Invoker.Value.WithIcon(icon, text);
    }
    /// <summary>
    /// Builds the style from two colors instead of a bitmap; the text is passed on unchanged.
    /// </summary>
    public static BarcodePickStatusIconStyle WithColors(Android.Graphics.Color iconColor, Android.Graphics.Color iconBackgroundColor, string text) { 
      return Invoker.Value.WithColors(iconColor, iconBackgroundColor, text);
    }

    public void Dispose() {
      Implementation.Dispose();
    }
  }
}
