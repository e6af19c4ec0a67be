using System;
using Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android;
using Evsanix.DataCapture.Common.Internals;
using Internal = Evsanix.DataCapture.Barcode.Pick.Capture.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture
{
    /// <summary>
    /// Data for an event that is raised on initialization of barcode pick, and each time a
    /// scanning burst is completed.
    /// </summary>
    public class SessionUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// <para>Gets a reference to the barcode picker that raised the event.</para>
        /// </summary>
        public BarcodePick BarcodePick { get; }

        /// <summary>
        /// <para>Gets a reference to the session that is updated.</para>
        /// </summary>
        public BarcodePickSession Session { get; }

        public SessionUpdatedEventArgs(BarcodePick barcodePick, BarcodePickSession session)
        {
            this.BarcodePick = ArgumentValidation.RequireNotNull(barcodePick, "barcodePick");
            this.Session = ArgumentValidation.RequireNotNull(session, "session");
        }
    }
}
