/*
 * A viewfinder drawn by an overlay; styles of the rectangular one.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Core.UI.Viewfinder
{
    public interface IViewfinder
    {
        PlatformSafeWrapper<IViewfinder> GetPlatformSafeWrapper();
    }

    public enum RectangularViewfinderStyle { Rounded, Square }

    public enum RectangularViewfinderLineStyle { Light, Bold }
}
