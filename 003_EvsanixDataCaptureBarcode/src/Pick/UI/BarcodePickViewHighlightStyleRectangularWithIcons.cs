/*
 * Per-state highlight settings for BarcodePickState values. Each state has a normal and a selected
 * brush and a normal and a selected icon, and the style also has an async style provider and a
 * cache flag. The constructor resolves the implementation without arguments. After that every
 * member forwards to it, so the class adds no checks and stores nothing. Icons come in three
 * forms, EvsanixIcon, Android Bitmap or integer resource id, and each form has its own overload.
 */
using System;
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class BarcodePickViewHighlightStyleRectangularWithIcons : IBarcodePickViewHighlightStyle, IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodePickViewHighlightStyleRectangularWithIcons> native;

        internal IBarcodePickViewHighlightStyleRectangularWithIcons Implementation => native.Implementation;

        public BarcodePickViewHighlightStyleRectangularWithIcons()
        {
            var impl = Container.Resolve<IBarcodePickViewHighlightStyleRectangularWithIcons>();
            native = new PlatformSafeWrapper<IBarcodePickViewHighlightStyleRectangularWithIcons>(impl);
            native.SetOwner(this);
        }
        
        /// <summary>
        /// Forwarded as is. How a provider is used and how the cache flag affects responses are
        /// decided by the implementation.
        /// </summary>
        public IBarcodePickViewHighlightStyleAsyncProvider AsyncStyleProvider 
        { 
            get => Implementation.AsyncStyleProvider;
            set => Implementation.AsyncStyleProvider = value; 
        }

        public bool StyleResponseCacheEnabled
        {
            get => Implementation.StyleResponseCacheEnabled;
            set => Implementation.StyleResponseCacheEnabled = value;
        }

        public Brush GetBrushForState(BarcodePickState state)
        {
            return Implementation.GetBrushForState(state);
        }

        public void SetBrushForState(Brush brush, BarcodePickState state)
        {
            Implementation.SetBrushForState(brush, state);
        }

        public Brush GetSelectedBrushForState(BarcodePickState state)
        {
            return Implementation.GetSelectedBrushForState(state);
        }

        public void SetSelectedBrushForState(Brush brush, BarcodePickState state)
        {
            Implementation.SetSelectedBrushForState(brush, state);
        }

        public void SetIconForState(EvsanixIcon icon, BarcodePickState state)
        {
            Implementation.SetIconForState(icon, state);
        }

        public void SetSelectedIconForState(EvsanixIcon icon, BarcodePickState state)
        {
            Implementation.SetSelectedIconForState(icon, state);
        }
        
        /// <summary>
        /// The overloads appear here in a different order from the dot-with-icons style, but the
        /// order has no effect because the compiler picks by argument type. A Bitmap comes to this
        /// overload and an int goes to the resource-id overload.
        /// </summary>
        public void SetSelectedIconForState(Bitmap icon, BarcodePickState state)
        {
            Implementation.SetSelectedIconForState(icon, state);
        }

        public void SetIconForState(Bitmap icon, BarcodePickState state)
        {
            Implementation.SetIconForState(icon, state);
        }

        public void SetSelectedIconForState(int iconResource, BarcodePickState state)
        {
            Implementation.SetSelectedIconForState(iconResource, state);
        }

        public void SetIconForState(int iconResource, BarcodePickState state)
        {
            Implementation.SetIconForState(iconResource, state);
        }

        /// <summary>
        /// Disposes only when the wrapper reports a value, and the resolved implementation must
        /// implement IDisposable for the cast to succeed.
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
