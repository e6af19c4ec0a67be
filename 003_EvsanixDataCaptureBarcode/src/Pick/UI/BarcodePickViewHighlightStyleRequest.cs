/*
 * Read-only wrapper around a style request implementation that internal code supplies. Its three
 * properties, item data, product identifier and BarcodePickState, are read from that
 * implementation on each access.
 */
using System;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class BarcodePickViewHighlightStyleRequest : IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodePickViewHighlightStyleRequest> native;

        IBarcodePickViewHighlightStyleRequest Implementation => native.Implementation;

        /// <summary>
        /// Internal, so only code in this assembly or its friend assemblies can create a request.
        /// The implementation passes through RequireNotNull, and the value it returns is what gets
        /// wrapped.
        /// </summary>
        internal BarcodePickViewHighlightStyleRequest(IBarcodePickViewHighlightStyleRequest implementation)
        {
            var impl = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));

            native = new PlatformSafeWrapper<IBarcodePickViewHighlightStyleRequest>(impl);
            native.SetOwner(this);
        }
        
        public string ItemData => Implementation.ItemData;
        
        public string ProductIdentifier => Implementation.ProductIdentifier;
        
        public BarcodePickState State => Implementation.State;

        public void Dispose()
        {
            if (native.HasValue)
            {
                ((IDisposable)native.Implementation).Dispose();
            }
        }
    }
}
