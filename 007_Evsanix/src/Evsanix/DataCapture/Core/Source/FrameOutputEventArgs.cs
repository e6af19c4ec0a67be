using System;
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Core.Source
{
    /// <summary>
    /// Event arguments for the <see cref="IFrameSource.FrameOutput"/> event.
    /// </summary>
    public class FrameOutputEventArgs : EventArgs
    {
        public IFrameSource Source { get; }

        public IFrameData FrameData { get; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FrameOutputEventArgs"/> class.
        /// </summary>
        /// <param name="source">The frame source that has sent a new frame.</param>
        /// <param name="frameData">The new frame available in the frame source.</param>
        public FrameOutputEventArgs(IFrameSource source, IFrameData frameData)
        {
            Source = source;
            FrameData = frameData;
        }
    }
}
