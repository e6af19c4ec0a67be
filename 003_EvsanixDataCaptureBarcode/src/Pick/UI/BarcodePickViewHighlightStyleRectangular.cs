/*
 * Highlight style with only per-state normal and selected brushes: no icons, no async provider and
 * no cache flag. The constructor resolves an implementation with no arguments. Each getter and
 * setter then forwards to it, so the values live only in the implementation.
 */
using System;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class BarcodePickViewHighlightStyleRectangular : IBarcodePickViewHighlightStyle, IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodePickViewHighlightStyleRectangular> native;

        internal IBarcodePickViewHighlightStyleRectangular Implementation => native.Implementation;

        public BarcodePickViewHighlightStyleRectangular()
        {
            var impl = Container.Resolve<IBarcodePickViewHighlightStyleRectangular>();
            native = new PlatformSafeWrapper<IBarcodePickViewHighlightStyleRectangular>(impl);
            native.SetOwner(this);
        }

        public Brush GetBrushForState(BarcodePickState state)
        {
            return Implementation.GetBrushForState(state);
        }

        public void SetBrushForState(Brush brush, BarcodePickState state)
        {
            Implementation.SetBrushForState(brush, state);
        }

        /// <summary>
        /// Reads the selected-variant brush through a call separate from GetBrushForState; this
        /// wrapper does not fall back from one to the other.
        /// </summary>
        public Brush GetSelectedBrushForState(BarcodePickState state)
        {
            return Implementation.GetSelectedBrushForState(state);
        }

        public void SetSelectedBrushForState(Brush brush, BarcodePickState state)
        {
            Implementation.SetSelectedBrushForState(brush, state);
        }

        /// <summary>
        /// The cast to IDisposable needs the resolved implementation to implement it, or it throws
        /// InvalidCastException. Nothing is disposed when the wrapper reports no value.
        /// </summary>
        public void Dispose()
        {
            if (native.HasValue)
            {
                ((IDisposable)native.Implementation).Dispose();
            }
        }
    }
}
