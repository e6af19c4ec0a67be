using Evsanix.DataCapture.Core.Common;

// Metadata.xml XPath type reference: path="/api/package[@name='com.evsanix.datacapture.core.capture']/interface[@name='DataCaptureContextListener']"
namespace Evsanix.DataCapture.Core.Capture
{
    /// <summary>
    /// A listener class to process updates in a DataCaptureContext.
    /// </summary>
    public interface IDataCaptureContextListener
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.capture']/interface[@name='DataCaptureContextListener']/method[@name='onFrameSourceChanged']"
        void OnFrameSourceChanged(DataCaptureContext dataCaptureContext, Source.IFrameSource frameSource);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.capture']/interface[@name='DataCaptureContextListener']/method[@name='onModeAdded']"
        void OnModeAdded(DataCaptureContext dataCaptureContext, IDataCaptureMode mode);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.capture']/interface[@name='DataCaptureContextListener']/method[@name='onModeRemoved']"
        void OnModeRemoved(DataCaptureContext dataCaptureContext, IDataCaptureMode mode);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.capture']/interface[@name='DataCaptureContextListener']/method[@name='onObservationStarted']"
        void OnObservationStarted(DataCaptureContext dataCaptureContext);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.capture']/interface[@name='DataCaptureContextListener']/method[@name='onObservationStopped']"
        void OnObservationStopped(DataCaptureContext dataCaptureContext);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.capture']/interface[@name='DataCaptureContextListener']/method[@name='onStatusChanged']"
        void OnStatusChanged(DataCaptureContext dataCaptureContext, ContextStatus status);
    }
}
