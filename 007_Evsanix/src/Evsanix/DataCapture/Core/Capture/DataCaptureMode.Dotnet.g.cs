#pragma warning disable


namespace Evsanix.DataCapture.Core.Capture
{
    /// <summary>
    /// Defines a mode of operation for a DataCaptureContext.
    /// </summary>
    public interface IDataCaptureMode
    {
        internal global::Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxy GetProxy();

        bool Enabled
        {
            get;
            set;
        }

        global::Evsanix.DataCapture.Core.Capture.DataCaptureContext? Context
        {
            get;
        }
    }
}
