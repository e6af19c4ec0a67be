/*
 * Status result variant carrying a list of status items plus the messages for status mode enabled
 * and disabled. The private constructor resolves an IBarcodeCountStatusResultSuccess with the
 * three values keyed by name, wraps it and sets this object as owner. Create returns it as
 * IBarcodeCountStatusResult.
 */
using System.Collections.Generic;

using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI
{
    public class BarcodeCountStatusResultSuccess : IBarcodeCountStatusResult
    {
        private readonly PlatformSafeWrapper<IBarcodeCountStatusResultSuccess> native;
        internal IBarcodeCountStatusResultSuccess Implementation => native.Implementation;

        private BarcodeCountStatusResultSuccess(
            IList<BarcodeCountStatusItem> statusList, string statusModeEnabledMessage, string statusModeDisabledMessage)
        {
            // Matches the Error variant except that the second key is "statusModeEnabledMessage"
            // instead of "errorMessage"; the keys are literal strings, so a misspelling sends a
            // different argument name to the container.
            IBarcodeCountStatusResultSuccess implementation = Container.Resolve<IBarcodeCountStatusResultSuccess>(
                new Dictionary<string, object>()
                {
                        { "statusList", statusList },
                        { "statusModeEnabledMessage", statusModeEnabledMessage },
                        { "statusModeDisabledMessage", statusModeDisabledMessage }
                }
            );
            this.native = new PlatformSafeWrapper<IBarcodeCountStatusResultSuccess>(implementation);
            this.native.Implementation.SetOwner(this);
        }

        public static IBarcodeCountStatusResult Create(
            IList<BarcodeCountStatusItem> statusList, string statusModeEnabledMessage, string statusModeDisabledMessage)
        {
            return new BarcodeCountStatusResultSuccess(statusList, statusModeEnabledMessage, statusModeDisabledMessage);
        }

        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
