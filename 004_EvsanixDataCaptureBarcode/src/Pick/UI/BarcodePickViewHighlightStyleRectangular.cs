/*
 * A public rectangular highlight style that passes every brush get and set, keyed by pick state,
 * to an implementation resolved from the container when the object is built. That implementation
 * is linked back to this wrapper through Owner. Normal and selected brushes use separate calls, so
 * setting one leaves the other unchanged.
 */
using System;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class BarcodePickViewHighlightStyleRectangular :
      IBarcodePickViewHighlightStyle, IDisposable
    {
        internal IBarcodePickViewHighlightStyleRectangular Implementation { get; private set; }

        public BarcodePickViewHighlightStyleRectangular() : base()
        {
            // Resolution happens once per instance. Whatever the container has registered for this
            // interface decides the concrete object behind every later call.
            Implementation = Container.
              Resolve<IBarcodePickViewHighlightStyleRectangular>();
            Implementation.Owner = this;
        }

        public Brush GetBrushForState(BarcodePickState state) =>
          Implementation.GetBrushForState(state);

        public void SetBrushForState(Brush brush, BarcodePickState state) =>
          Implementation.SetBrushForState(brush, state);

        public Brush GetSelectedBrushForState(BarcodePickState state) =>
          Implementation.GetSelectedBrushForState(state);

        public void SetSelectedBrushForState(Brush brush, BarcodePickState state) =>
          Implementation.SetSelectedBrushForState(brush, state);

        public void Dispose() => Implementation.Dispose();
    }
}
