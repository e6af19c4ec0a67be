/*
 * Event arguments carrying the frame source and the frame data it produced, both fixed at
 * construction and exposed read-only.
 */
using System;
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Core.Source
{
    public class FrameOutputEventArgs : EventArgs
    {
        public IFrameSource Source { get; }
        public IFrameData FrameData { get; }

        public FrameOutputEventArgs(IFrameSource source, IFrameData frameData)
        {
            Source = source;
            FrameData = frameData;
        }
    }
}
