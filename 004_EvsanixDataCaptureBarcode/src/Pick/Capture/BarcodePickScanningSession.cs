using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture
{
    /// <summary>
    /// The state of the barcode pick mode for the duration of a scanning burst.
    /// </summary>
    public class BarcodePickScanningSession : IDisposable
    {
        internal IBarcodePickScanningSession Implementation { get; private set; }

        internal BarcodePickScanningSession(IBarcodePickScanningSession implementation)
        {
            Implementation = ArgumentValidation.RequireNotNull(implementation, "implementation");
            Implementation.Owner = this;
        }

        /// <summary>
        /// <para>Gets a collection of data of those items that has been picked during this scanning
        /// burst until the moment it is being accessed.</para>
        ///
        /// <para>An item is being picked if the user performed the picking action on the hardware
        /// trigger, on the touch trigger or with a method call. All the necessary conditions have to
        /// be met for the item to be picked successfully, like having started to scan with the
        /// associated barcode in view etc.</para>
        /// </summary>
        public ICollection<string> PickedItems => Implementation.PickedItems;

        /// <summary>
        /// <para>Gets a collection of data of those barcodes that has been scanned during
        /// this scanning burst until the moment it is being accessed.</para>
        ///
        /// <para>Those are all the barcodes that are in view while active.</para>
        /// </summary>
        public ICollection<string> ScannedItems => Implementation.ScannedItems;

        public void Dispose()
        {
            ((IDisposable)Implementation).Dispose();
        }
    }
}
