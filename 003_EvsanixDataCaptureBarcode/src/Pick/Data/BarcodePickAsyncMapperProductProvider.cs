/*
 * Product provider that hands a product list and a callback to an implementation from
 * Container.Resolve, then forwards list updates and disposal to it through a PlatformSafeWrapper.
 * The constructor is the only place the wrapper is set, because the field is readonly, and every
 * later call goes through Implementation.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Pick.Data.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Data
{
    public class BarcodePickAsyncMapperProductProvider : IBarcodePickProductProvider, IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodePickAsyncMapperProductProvider> native;

        internal IBarcodePickAsyncMapperProductProvider Implementation => native.Implementation;
        
        public BarcodePickAsyncMapperProductProvider(ICollection<BarcodePickProduct> productsToPick,
            IBarcodePickAsyncMapperProductProviderCallback callback)
        {
            // The keys are plain strings, so a misspelt key is not caught at compile time.
            var impl = Container.Resolve<IBarcodePickAsyncMapperProductProvider>(new Dictionary<string, object?>()
            {
                { "productsToPick", productsToPick },
                { "callback", callback },
            });

            native = new PlatformSafeWrapper<IBarcodePickAsyncMapperProductProvider>(impl);
            native.SetOwner(this);
        }

        public void UpdateProductList(ICollection<BarcodePickProduct> products)
        {
            // products goes through ArgumentValidation.RequireNotNull, and whatever that call
            // returns is what reaches the implementation.
            Implementation.UpdateProductList(ArgumentValidation.RequireNotNull(products, nameof(products)));
        }

        public void Dispose()
        {
            if (native.HasValue)
            {
                ((IDisposable)native.Implementation).Dispose();
            }
        }
    }
}
