/*
 * Status result variant carrying a list of status items together with an error message and a
 * message for when status mode is disabled. The private constructor resolves an
 * IBarcodeCountStatusResultError with all three values keyed by name, wraps it and sets this
 * object as owner. Create returns it as IBarcodeCountStatusResult.
 */
using System.Collections.Generic;

using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI
{
    public class BarcodeCountStatusResultError : IBarcodeCountStatusResult
    {
        private readonly PlatformSafeWrapper<IBarcodeCountStatusResultError> native;
        internal IBarcodeCountStatusResultError Implementation => native.Implementation;

        private BarcodeCountStatusResultError(
            IList<BarcodeCountStatusItem> statusList, string errorMessage, string statusModeDisabledMessage)
        {
            // The list and strings are forwarded as given, without null checks, and this class's
            // Dispose does not dispose the BarcodeCountStatusItem objects in the list.
            IBarcodeCountStatusResultError implementation = Container.Resolve<IBarcodeCountStatusResultError>(
                new Dictionary<string, object>()
                {
                        { "statusList", statusList },
                        { "errorMessage", errorMessage },
                        { "statusModeDisabledMessage", statusModeDisabledMessage }
                }
            );
            this.native = new PlatformSafeWrapper<IBarcodeCountStatusResultError>(implementation);
            this.native.Implementation.SetOwner(this);
        }

        public static IBarcodeCountStatusResult Create(
            IList<BarcodeCountStatusItem> statusList, string errorMessage, string statusModeDisabledMessage)
        {
            return new BarcodeCountStatusResultError(statusList, errorMessage, statusModeDisabledMessage);
        }

        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
