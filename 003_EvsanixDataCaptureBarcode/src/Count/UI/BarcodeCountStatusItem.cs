/*
 * Pairs a tracked code with its counting status. Create forwards to the private constructor, which
 * resolves an IBarcodeCountStatusItem from the container with the two values passed by key, wraps
 * it and sets this object as owner. Barcode and Status read back from that object.
 */
using System.Collections.Generic;

using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI
{
    public class BarcodeCountStatusItem : System.IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodeCountStatusItem> native;
        internal IBarcodeCountStatusItem Implementation => native.Implementation;

        private BarcodeCountStatusItem(TrackedBarcode barcode, BarcodeCountStatus status)
        {
            // Unlike the named lookups in the data wrappers, this call passes only the type and
            // the keyed arguments "barcode" and "status".
            IBarcodeCountStatusItem implementation = Container.Resolve<IBarcodeCountStatusItem>(
                new Dictionary<string, object>()
                {
                        { "barcode", barcode },
                        { "status", status }
                }
            );
            this.native = new PlatformSafeWrapper<IBarcodeCountStatusItem>(implementation);
            this.native.Implementation.SetOwner(this);
        }

        public static BarcodeCountStatusItem Create(TrackedBarcode barcode, BarcodeCountStatus status)
        {
            return new BarcodeCountStatusItem(barcode, status);
        }

        public TrackedBarcode Barcode => Implementation.Barcode;

        public BarcodeCountStatus Status => Implementation.Status;

        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
