/*
 * Packs an app-supplied Android view and an optional status icon style into a response for the
 * custom view highlight style. Construction goes through a named Container registration that
 * receives its arguments as a string-keyed dictionary. That registration builds the proxy with
 * BarcodePickViewHighlightStyleCustomViewResponseProxy.Create.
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
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI {
  public class BarcodePickViewHighlightStyleCustomViewResponse
    : IDisposable {
    
    static BarcodePickViewHighlightStyleCustomViewResponse() {
      // The registration name and the keys "view" and "statusIconStyle" must exactly match those
      // used in the constructor. The as casts yield null for a value of another type instead of
      // throwing.
      Container.Register<IBarcodePickViewHighlightStyleCustomViewResponse>("BarcodePickViewHighlightStyleCustomViewResponse", (p) => {
        var view = p["view"] as Android.Views.View;
        var statusIconStyle = p["statusIconStyle"] as BarcodePickStatusIconStyle;
        return BarcodePickViewHighlightStyleCustomViewResponseProxy.Create(
          view,
          statusIconStyle
        );
      });
    }

    internal IBarcodePickViewHighlightStyleCustomViewResponse Implementation { get; }

    /// <summary>
    /// Constructor for BarcodePickViewHighlightStyleCustomViewResponse.
    /// </summary>
    public BarcodePickViewHighlightStyleCustomViewResponse(Android.Views.View view, BarcodePickStatusIconStyle statusIconStyle) {
      // The view is checked for null before the dictionary is built, while statusIconStyle may be
      // null and is passed on as is.
      Implementation = Container.Resolve<IBarcodePickViewHighlightStyleCustomViewResponse>("BarcodePickViewHighlightStyleCustomViewResponse", 
        new Dictionary<string, object> {
          {"view", ArgumentValidation.RequireNotNull(view, "view")},
          {"statusIconStyle", statusIconStyle}
        });

      // Owner is set only after the proxy exists, linking it back to this wrapper.
      Implementation.Owner = this;
    }

    public void Dispose() {
      Implementation.Dispose();
    }
  }
}
