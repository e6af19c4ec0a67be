/*
 * Configures the dot highlight style by keeping one brush per pick state, plus a separate brush
 * for the selected variant of each state. The values are held by an implementation resolved from
 * Container, whose factory the static constructor registers. This class only forwards calls and
 * Dispose to it.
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
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI {
  public class BarcodePickViewHighlightStyleDot
    : IBarcodePickViewHighlightStyle, IDisposable {
    
    static BarcodePickViewHighlightStyleDot() {
      Container.Register<IBarcodePickViewHighlightStyleDot>(() => {
        return new Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewHighlightStyleDotProxy();
      });
    }

    internal IBarcodePickViewHighlightStyleDot Implementation { get; private set; }

    /// <summary>
    /// Constructor for BarcodePickViewHighlightStyleDot.
    /// </summary>
    public BarcodePickViewHighlightStyleDot() {
      Implementation = Container.Resolve<IBarcodePickViewHighlightStyleDot>();

      Implementation.Owner = this;
    }
    
    /// <summary>
    /// Returns whatever the implementation holds for the given state. Normal and selected brushes
    /// are read and written through separate method pairs.
    /// </summary>
    public Evsanix.DataCapture.Core.UI.Style.Brush GetBrushForState(BarcodePickState state) {
      return Implementation.GetBrushForState(state);
    }

    /// <summary>
    /// The brush comes before the state in the argument list, while the getter takes the state
    /// alone.
    /// </summary>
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
    /// Disposes the implementation but not the brushes passed in through the setters.
    /// </summary>
    public void Dispose() {
      Implementation.Dispose();
    }
  }
}
