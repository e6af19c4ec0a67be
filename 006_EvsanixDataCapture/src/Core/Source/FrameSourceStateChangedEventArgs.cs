/*
 * Event arguments pairing a frame source with its new state, both set once in the constructor and
 * read-only afterward.
 */
using System;

namespace Evsanix.DataCapture.Core.Source
{
    public class FrameSourceStateChangedEventArgs : EventArgs
    {
        public IFrameSource Source { get; }
        public FrameSourceState NewState { get; }

        public FrameSourceStateChangedEventArgs(IFrameSource source, FrameSourceState newState)
        {
            Source = source;
            NewState = newState;
        }
    }
}
