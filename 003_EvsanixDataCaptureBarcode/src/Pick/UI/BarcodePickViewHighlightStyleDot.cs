/*
 * Dot highlight style that keeps two brush tables per pick state, one for plain highlights and one
 * for selected ones, both held by the platform object. Each getter and setter is forwarded one to
 * one, so a brush set for a state is what the matching getter reads back from the implementation.
 */
using System;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class BarcodePickViewHighlightStyleDot : IBarcodePickViewHighlightStyle, IDisposable
    {
        private readonly PlatformSafeWrapper<Internals.IBarcodePickViewHighlightStyleDot> native;

        internal Internals.IBarcodePickViewHighlightStyleDot Implementation => native.Implementation;

        public BarcodePickViewHighlightStyleDot()
        {
            var impl = Container.Resolve<Internals.IBarcodePickViewHighlightStyleDot>();
            native = new PlatformSafeWrapper<Internals.IBarcodePickViewHighlightStyleDot>(impl);
            native.SetOwner(this);
        }

        public Brush GetBrushForState(BarcodePickState state)
        {
            return Implementation.GetBrushForState(state);
        }

        /// <summary>
        /// The brush comes before the state, and the selected variant uses the same order.
        /// </summary>
        public void SetBrushForState(Brush brush, BarcodePickState state)
        {
            Implementation.SetBrushForState(brush, state);
        }

        public Brush GetSelectedBrushForState(BarcodePickState state)
        {
            return Implementation.GetSelectedBrushForState(state);
        }

        /// <summary>
        /// Writes only to the selected table; this call leaves the plain brush for that state
        /// untouched.
        /// </summary>
        public void SetSelectedBrushForState(Brush brush, BarcodePickState state)
        {
            Implementation.SetSelectedBrushForState(brush, state);
        }

        public void Dispose()
        {
            if (native.HasValue)
            {
                native.Implementation.Dispose();
            }
        }
    }
}
