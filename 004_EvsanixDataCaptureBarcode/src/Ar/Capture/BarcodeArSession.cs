/*
 * Session data passed to listeners and SessionUpdated handlers. It exposes the tracked barcodes
 * added in the latest update, the integer IDs of removed ones, and the full tracked set keyed by
 * integer, all read straight from the wrapped IBarcodeArSession. The event args type bundles the
 * mode, that session and the frame for a single update.
 */
using Android.Runtime;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Ar.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Barcode.Ar.Capture
{
    public class BarcodeArSession
    {
        private readonly IBarcodeArSession implementation;
        internal BarcodeArSession(IBarcodeArSession implementation)
        {
            this.implementation = implementation.RequireNotNull(nameof(implementation));
            // The back-link lets the implementation reach this public session.
            this.implementation.Owner = this;
        }
        
        /// <summary>
        /// Each property reads from the implementation on every access; nothing is stored here.
        /// </summary>
        public IReadOnlyList<TrackedBarcode> AddedTrackedBarcodes =>
            implementation.AddedTrackedBarcodes;

        public IReadOnlyList<int> RemovedTrackedBarcodes =>
            implementation.RemovedTrackedBarcodes;

        public IReadOnlyDictionary<int, TrackedBarcode> TrackedBarcodes =>
            implementation.TrackedBarcodes;

        /// <summary>
        /// Forwards to the implementation's Reset.
        /// </summary>
        public void Reset() => implementation.Reset();
    }

#if SECOND_COPY // BarcodeAr.cs (003) holds BarcodeArEventArgs; this copy stays out of the build.
    public class BarcodeArEventArgs : EventArgs
    {

        public BarcodeAr BarcodeAr { get; }
        public BarcodeArSession Session { get; }
        public IFrameData FrameData { get; }

        internal BarcodeArEventArgs(BarcodeAr barcodeAr, BarcodeArSession session, IFrameData frameData)
        {
            BarcodeAr = barcodeAr;
            Session = session;
            FrameData = frameData;
        }
    }
#endif
}
