/*
 * An overlay drawn on top of a DataCaptureView; the view reaches its platform side through
 * GetPlatformSafeWrapper.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Core.UI.Overlay
{
    public interface IDataCaptureOverlay
    {
        PlatformSafeWrapper<IDataCaptureOverlay> GetPlatformSafeWrapper();
    }
}
