/*
 * Payload of one scan or session-update event, carrying the public capture, a session wrapper and
 * frame data. No null checks are made, so the values are stored exactly as given.
 */
using System;
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Barcode.Capture
{
    public class BarcodeCaptureEventArgs: EventArgs
    {
        public BarcodeCapture BarcodeCapture { get; }
        public BarcodeCaptureSession Session { get; }
        public IFrameData FrameData { get; }

        public BarcodeCaptureEventArgs(BarcodeCapture barcodeCapture, BarcodeCaptureSession session, IFrameData frameData)
        {
            BarcodeCapture = barcodeCapture;
            Session = session;
            FrameData = frameData;
        }
    }
}
