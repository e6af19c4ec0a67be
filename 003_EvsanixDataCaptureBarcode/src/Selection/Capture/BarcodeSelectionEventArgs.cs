/*
 * Immutable event payload that carries a selection result together with the session and frame data
 * it came from; all three are set once in the constructor and never change.
 */
using System;

using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Barcode.Selection.Capture
{
    public class BarcodeSelectionEventArgs : EventArgs
    {
        public BarcodeSelectionEventArgs(BarcodeSelection barcodeSelection, BarcodeSelectionSession session, IFrameData frameData)
        {
            BarcodeSelection = barcodeSelection;
            Session = session;
            FrameData = frameData;
        }

        public BarcodeSelection BarcodeSelection { get; }

        public BarcodeSelectionSession Session { get; }

        public IFrameData FrameData { get; }
    }
}
