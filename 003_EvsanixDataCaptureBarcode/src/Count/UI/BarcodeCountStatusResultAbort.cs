/*
 * Status result variant that carries only an error message. Create resolves an
 * IBarcodeCountStatusResultAbort from the container with the message under the key "errorMessage",
 * wraps it, sets this object as owner and returns it typed as IBarcodeCountStatusResult.
 */
using System.Collections.Generic;

using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI
{
    public class BarcodeCountStatusResultAbort : IBarcodeCountStatusResult
    {
        private readonly PlatformSafeWrapper<IBarcodeCountStatusResultAbort> native;
        internal IBarcodeCountStatusResultAbort Implementation => native.Implementation;

        private BarcodeCountStatusResultAbort(string errorMessage)
        {
            IBarcodeCountStatusResultAbort implementation = Container.Resolve<IBarcodeCountStatusResultAbort>(
                new Dictionary<string, object>()
                {
                        { "errorMessage", errorMessage }
                }
            );
            this.native = new PlatformSafeWrapper<IBarcodeCountStatusResultAbort>(implementation);
            this.native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Returning the shared result interface lets callers keep the Abort, Error and Success
        /// variants in one type; Dispose still releases this variant's platform object.
        /// </summary>
        public static IBarcodeCountStatusResult Create(string errorMessage)
        {
            return new BarcodeCountStatusResultAbort(errorMessage);
        }

        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
