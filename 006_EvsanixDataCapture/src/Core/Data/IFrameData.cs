/*
 * One frame handed from a frame source to the context and its modes.
 */
namespace Evsanix.DataCapture.Core.Data
{
    public interface IFrameData
    {
        int Width { get; }

        int Height { get; }

        int Orientation { get; }
    }
}
