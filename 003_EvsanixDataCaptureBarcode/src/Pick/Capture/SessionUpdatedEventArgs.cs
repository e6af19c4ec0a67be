/*
 * Pairs a BarcodePick with a BarcodePickSession for SessionUpdated handlers, passing both through
 * RequireNotNull on construction.
 */
using System;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture;

public class SessionUpdatedEventArgs : EventArgs
{
    public SessionUpdatedEventArgs(BarcodePick barcodePick, BarcodePickSession session)
    {
        BarcodePick = ArgumentValidation.RequireNotNull(barcodePick, nameof(barcodePick));
        Session = ArgumentValidation.RequireNotNull(session, nameof(session));
    }

    public BarcodePick BarcodePick { get; }
    public BarcodePickSession Session { get; }
}
