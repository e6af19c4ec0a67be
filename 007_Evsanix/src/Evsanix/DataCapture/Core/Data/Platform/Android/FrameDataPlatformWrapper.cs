namespace Evsanix.DataCapture.Core.Data.Platform.Android
{
    /// <summary>The public IFrameData over the Java frame data that a listener callback receives.</summary>
    internal sealed class FrameDataPlatformWrapper(IFrameDataProxy frameData) : IFrameData
    {
        public int Width => frameData.Width;
        public int Height => frameData.Height;
        public int Orientation => frameData.Orientation;
    }
}
