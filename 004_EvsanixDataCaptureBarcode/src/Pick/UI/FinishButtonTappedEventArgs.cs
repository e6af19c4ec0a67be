/*
 * Event data carrying the pick view whose finish button was tapped. The constructor rejects a null
 * view, so View is never null.
 */
using System;
using Evsanix.DataCapture.Barcode.Pick.UI;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class FinishButtonTappedEventArgs : EventArgs
    {
        public BarcodePickView View { get; }

        public FinishButtonTappedEventArgs(BarcodePickView view)
        {
            View = ArgumentValidation.RequireNotNull(view, "view");
        }
    }
}
