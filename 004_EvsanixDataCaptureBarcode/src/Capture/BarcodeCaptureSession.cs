/*
 * Public view of one capture session. It reads the newly recognized barcode, the newly localized
 * barcodes and the frame sequence id, and it resets state through an implementation supplied at
 * construction.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Capture.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using static Evsanix.DataCapture.Common.Internals.ArgumentValidation;

namespace Evsanix.DataCapture.Barcode.Capture
{
    public class BarcodeCaptureSession : IDisposable
    {
        internal IBarcodeCaptureSession Implementation { get; private set; }

        /// <summary>
        /// A null implementation throws; otherwise the implementation is given this wrapper as its
        /// owner.
        /// </summary>
        internal BarcodeCaptureSession(IBarcodeCaptureSession implementation)
        {
            Implementation = RequireNotNull(implementation);
            Implementation.Owner = this;
        }

#nullable enable
        /// <summary>
        /// Nullable, so a frame may carry no newly recognized barcode; callers must check for null.
        /// </summary>
        public Data.Barcode? NewlyRecognizedBarcode { get { return Implementation.NewlyRecognizedBarcode; } }

        public IList<LocalizedOnlyBarcode> NewlyLocalizedBarcodes { get { return Implementation.NewlyLocalizedBarcodes; } }

        public void Reset()
        {
            Implementation.Reset();
        }

        public long FrameSequenceId { get { return Implementation.FrameSequenceId; } }

        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
