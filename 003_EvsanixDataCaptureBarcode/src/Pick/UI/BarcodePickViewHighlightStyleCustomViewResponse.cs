/*
 * Bundles an Android view with a status icon style into a platform response object resolved from
 * Container under a named key.
 */
using System;
using Android.Views;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class BarcodePickViewHighlightStyleCustomViewResponse : IDisposable
    {
        private readonly PlatformSafeWrapper<Internals.IBarcodePickViewHighlightStyleCustomViewResponse> native;
        
        internal Internals.IBarcodePickViewHighlightStyleCustomViewResponse Implementation => native.Implementation;

        public BarcodePickViewHighlightStyleCustomViewResponse(View view, BarcodePickStatusIconStyle statusIconStyle)
        {
            // The view is checked before resolution, so a null view throws before any platform
            // object is created. statusIconStyle is not checked and may be null; both travel as
            // the named entries "view" and "statusIconStyle".
            var impl = Container.Resolve<Internals.IBarcodePickViewHighlightStyleCustomViewResponse>("IBarcodePickViewHighlightStyleCustomViewResponse", new System.Collections.Generic.Dictionary<string, object>
            {
                { "view", ArgumentValidation.RequireNotNull(view, nameof(view)) },
                { "statusIconStyle", statusIconStyle }
            });
            native = new PlatformSafeWrapper<Internals.IBarcodePickViewHighlightStyleCustomViewResponse>(impl);
            native.SetOwner(this);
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
