/*
 * Event data carrying the tapped BarcodePickView, stored once in a get-only property after
 * RequireNotNull.
 */
using System;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class FinishButtonTappedEventArgs : EventArgs
    { 
        public FinishButtonTappedEventArgs(BarcodePickView view)
        {
            View = ArgumentValidation.RequireNotNull(view, nameof(view));
        }

        public BarcodePickView View { get; }
    }
}
