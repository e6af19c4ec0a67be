using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Core.Capture
{
    /// <summary>
    /// A listener class to process frame updates in a DataCaptureContext.
    /// </summary>
    public interface IDataCaptureContextFrameListener
    {
        void OnObservationStarted(DataCaptureContext dataCaptureContext);

        void OnObservationStopped(DataCaptureContext dataCaptureContext);

        void OnFrameProcessingStarted(DataCaptureContext dataCaptureContext, IFrameData frame);

        void OnFrameProcessingFinished(DataCaptureContext dataCaptureContext, IFrameData frame);
    }
}
