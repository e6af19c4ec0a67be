/*
 * Receives the observation start/stop and every session update of a BarcodeBatch.
 */
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Barcode.Batch.Capture
{
    public interface IBarcodeBatchListener
    {
        void OnObservationStarted(BarcodeBatch barcodeBatch);

        void OnObservationStopped(BarcodeBatch barcodeBatch);

        void OnSessionUpdated(BarcodeBatch barcodeBatch, BarcodeBatchSession session, IFrameData frameData);
    }
}
