/*
 * Managed proxy over a native rectangular-with-icons highlight style created in the constructor.
 * Every state-specific call converts the BarcodePickState with Extensions.ToNative and unwraps
 * managed brushes and icons to their proxy implementations before passing them to the native
 * instance. An async style provider is adapted through a redirector that the native style holds.
 */
#pragma warning disable
using System;
using Evsanix.DataCapture.Barcode.Extensions.Android;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Icon.Platform.Android;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Style.Platform.Android;
namespace Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android
{
    using Extensions = Evsanix.DataCapture.Barcode.Extensions.Android.Extensions;
    
    internal class BarcodePickViewHighlightStyleRectangularWithIconsProxy : IBarcodePickViewHighlightStyleRectangularWithIcons, IOwnedBy<BarcodePickViewHighlightStyleRectangularWithIcons>, IDisposable
    {
        /// <summary>
        /// Holds the adapter last handed to the native style; the getter reads the user provider
        /// back from it.
        /// </summary>
        private BarcodePickViewHighlightStyleAsyncProviderRedirector providerRedirector;

        public BarcodePickViewHighlightStyleRectangularWithIcons Owner { get; set; }
        /// <summary>
        /// Created once in the constructor and never replaced, so all calls act on the same native
        /// style.
        /// </summary>
        public BarcodePickViewHighlightStyleProxy.RectangularWithIcons ProxyInstance { get; }
        
        public IBarcodePickViewHighlightStyleAsyncProvider AsyncStyleProvider { 
            get => providerRedirector?.Provider;
            set
            {
                // Assigning null clears the redirector and detaches the native provider. Any
                // non-null value builds a new redirector, even for the same provider.
                providerRedirector = value != null ?
                    new BarcodePickViewHighlightStyleAsyncProviderRedirector(value) : null;
                ProxyInstance.AsyncStyleProvider = providerRedirector;
            }
        }
        
        public bool StyleResponseCacheEnabled { 
            get => ProxyInstance.StyleResponseCacheEnabled;
            set => ProxyInstance.StyleResponseCacheEnabled = value;
        }
    
        public BarcodePickViewHighlightStyleRectangularWithIconsProxy()
        {
            ProxyInstance = new BarcodePickViewHighlightStyleProxy.RectangularWithIcons();
        }
        
        public Brush GetBrushForState(BarcodePickState state)
        {
            // The native result is wrapped without a null check, unlike the selected-brush getter
            // below.
            return new Brush(ProxyInstance.GetBrushForState(Extensions.ToNative(state)));
        }

        public void SetBrushForState(Brush brush, BarcodePickState state)
        {
            // brush must be non-null and backed by a BrushProxy, or the member access or cast
            // throws.
            ProxyInstance.SetBrushForState((BrushProxy)brush.Implementation, Extensions.ToNative(state));
        }

        public Brush GetSelectedBrushForState(BarcodePickState state)
        {
            var brush = ProxyInstance.GetSelectedBrushForState(Extensions.ToNative(state));

            // No selected brush set for this state yields null rather than a wrapped Brush.
            if (brush == null)
            {
                return null;
            }

            return new Brush((BrushProxy) brush);
        }

        public void SetSelectedBrushForState(Brush brush, BarcodePickState state)
        {
            // A null brush passes null to the native side, and so does an implementation that is
            // not a BrushProxy.
            ProxyInstance.SetSelectedBrushForState(brush?.Implementation as BrushProxy, Extensions.ToNative(state));
        }

        public void SetSelectedIconForState(int iconResource, BarcodePickState state)
        {
            ProxyInstance.SetSelectedIconForState(iconResource, Extensions.ToNative(state));
        }

        public void SetSelectedIconForState(global::Android.Graphics.Bitmap icon, BarcodePickState state)
        {
            ProxyInstance.SetSelectedIconForState(icon, Extensions.ToNative(state));
        }

        public void SetSelectedIconForState(EvsanixIcon icon, BarcodePickState state)
        {
            // icon must be non-null and backed by an EvsanixIconProxy, or the member access or
            // cast throws.
            ProxyInstance.SetSelectedIconForState((EvsanixIconProxy)icon.Implementation, Extensions.ToNative(state));
        }

        public void SetIconForState(EvsanixIcon icon, BarcodePickState state)
        {
            ProxyInstance.SetIconForState((EvsanixIconProxy) icon.Implementation, Extensions.ToNative(state));
        }

        public void SetIconForState(global::Android.Graphics.Bitmap icon, BarcodePickState state)
        {
            ProxyInstance.SetIconForState(icon, Extensions.ToNative(state));
        }

        public void SetIconForState(int iconResource, BarcodePickState state)
        {
            ProxyInstance.SetIconForState(iconResource, Extensions.ToNative(state));
        }
        
        public void Dispose()
        {
            // Only the native instance is disposed; the provider redirector is left as it is.
            ProxyInstance.Dispose();
        }
    }
}
