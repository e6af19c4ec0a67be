/*
 * Wraps the status icon settings for item picking. The values live in an implementation resolved
 * from Container, and every property read or write and Dispose go straight to it, so this class
 * stores no values of its own. The static constructor registers the proxy factory before any
 * instance constructor runs. Each constructor then points the implementation's Owner back at this
 * wrapper.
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
  public class BarcodePickStatusIconSettings
    : IDisposable {
    
    static BarcodePickStatusIconSettings() {
      Container.Register<IBarcodePickStatusIconSettings>(() => {
        return new BarcodePickStatusIconSettingsProxy();
      });
    }

    internal IBarcodePickStatusIconSettings Implementation { get; }

    /// <summary>
    /// Wraps an implementation that already exists instead of resolving a new one. A null
    /// implementation is rejected before Owner is assigned.
    /// </summary>
    internal BarcodePickStatusIconSettings(IBarcodePickStatusIconSettings implementation) {
      this.Implementation = ArgumentValidation.RequireNotNull(implementation, "implementation");
      
      
      Implementation.Owner = this;
    }
    
    /// <summary>
    /// Constructor for BarcodePickStatusIconSettings.
    /// </summary>
    public BarcodePickStatusIconSettings() {
      Implementation = Container.Resolve<IBarcodePickStatusIconSettings>();

      Implementation.Owner = this;
    }

    /// <summary>
    /// Values pass through here unchecked, so any range rules for the ratio and for the min and max
    /// sizes are up to the implementation.
    /// </summary>
    public float RatioToHighlightSize {
      get {
        return Implementation.RatioToHighlightSize;
      }
      set {
        Implementation.RatioToHighlightSize = value;
      }
    }
    public int MinSize {
      get {
        return Implementation.MinSize;
      }
      set {
        Implementation.MinSize = value;
      }
    }
    public int MaxSize {
      get {
        return Implementation.MaxSize;
      }
      set {
        Implementation.MaxSize = value;
      }
    }
    public void Dispose() {
      Implementation.Dispose();
    }
  }
}
