/*
 * Product to pick, built from an identifier and a quantity. The constructor resolves an
 * implementation with those two values keyed by name and wraps it. Both read-only properties then
 * read from that implementation rather than from fields of this class.
 */
using System;
using System.Collections.Generic;

using Evsanix.DataCapture.Barcode.Pick.Data.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Data
{
    public class BarcodePickProduct : IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodePickProduct> native;

        internal IBarcodePickProduct Implementation => native.Implementation;
        
        public BarcodePickProduct(string identifier, int quantityToPick)
        {
            var impl = Container.Resolve<IBarcodePickProduct>(new Dictionary<string, object?>()
            {
                { "identifier", identifier },
                { "quantityToPick", quantityToPick },
            });

            native = new PlatformSafeWrapper<IBarcodePickProduct>(impl);
            native.SetOwner(this);
        }
        
        /// <summary>
        /// No local copy is kept, so Identifier is whatever the implementation reports on each
        /// read.
        /// </summary>
        public string Identifier => Implementation.Identifier;
        
        public int QuantityToPick => Implementation.QuantityToPick;

        public void Dispose()
        {
            if (native.HasValue)
            {
                ((IDisposable)native.Implementation).Dispose();
            }
        }
    }
}
