using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Core.Area
{
    /// <summary>
    /// A location selection defines which area of the image is used for a mode to perform its task.
    /// </summary>
    public interface ILocationSelection : System.IDisposable
    {
        PlatformSafeWrapper<ILocationSelection> GetPlatformSafeWrapper();
    }
}
