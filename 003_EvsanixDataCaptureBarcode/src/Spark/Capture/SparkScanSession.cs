/*
 * Wraps a session implementation that internal code creates, and forwards the newly recognized
 * barcode, the frame sequence id and Reset to it.
 */
using System;
using Evsanix.DataCapture.Barcode.Spark.Capture.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Core.Data;
using Evsanix.DataCapture.Common.Internals;
using Container = Evsanix.DataCapture.Common.Internals.Container;

namespace Evsanix.DataCapture.Barcode.Spark.Capture
{
    public class SparkScanSession : System.IDisposable
    {
        private readonly PlatformSafeWrapper<ISparkScanSession> native;

        private ISparkScanSession Implementation => native.Implementation;

        internal SparkScanSession(ISparkScanSession implementation)
        {
            // The argument passes through RequireNotNull before wrapping, but unlike in the
            // license info wrapper the returned value is discarded and the original parameter is
            // wrapped.
            ArgumentValidation.RequireNotNull(implementation);
            native = new PlatformSafeWrapper<ISparkScanSession>(implementation);
            native.SetOwner(this);
        }

        public Barcode.Data.Barcode NewlyRecognizedBarcode => Implementation.NewlyRecognizedBarcode;

        public void Reset() => Implementation.Reset();

        /// <summary>
        /// Read from the implementation on each access, not cached here.
        /// </summary>
        public long FrameSequenceId => Implementation.FrameSequenceId;

        public void Dispose()
        {
            if (native.HasValue)
            {
                ((IDisposable)native.Implementation).Dispose();
            }
        }
    }
}
