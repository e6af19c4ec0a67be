/*
 * Wraps an existing callback implementation that internal code supplies, and exposes one public
 * method, OnData, which forwards a list of items to it.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Pick.Data.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Data
{
    public class BarcodePickProductProviderCallback : IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodePickProductProviderCallback> native;

        IBarcodePickProductProviderCallback Implementation => native.Implementation;

        /// <summary>
        /// Unlike the public wrappers, this constructor resolves nothing; the caller supplies the
        /// implementation, which goes through RequireNotNull before it is wrapped.
        /// </summary>
        internal BarcodePickProductProviderCallback(IBarcodePickProductProviderCallback implementation)
        {
            var impl = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));

            native = new PlatformSafeWrapper<IBarcodePickProductProviderCallback>(impl);
            native.SetOwner(this);
        }

        public void OnData(IList<BarcodePickProductProviderCallbackItem> data)
        {
            // data is forwarded without a check here, so a null or empty list reaches the
            // implementation as given.
            Implementation.OnData(data);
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
