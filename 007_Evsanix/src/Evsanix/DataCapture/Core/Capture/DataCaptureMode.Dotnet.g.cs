#pragma warning disable


namespace Evsanix.DataCapture.Core.Capture
{
    /// <summary>
    /// Defines a mode of operation for a DataCaptureContext.
    /// </summary>
    public interface IDataCaptureMode
    {
        global::Evsanix.DataCapture.Common.Internals.PlatformSafeWrapper<IDataCaptureMode> GetPlatformSafeWrapper();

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
