using System;

namespace Evsanix.DataCapture.Core.Source
{
    /// <summary>
    /// Event arguments for the <see cref="IFrameSource.StateChanged"/> event.
    /// </summary>
    public class FrameSourceStateChangedEventArgs : EventArgs
    {
        public IFrameSource Source { get; }

        /// <summary>
        /// The new <see cref="IFrameSource.CurrentState"/> of the <see cref="Source"/>.
        /// </summary>
        public FrameSourceState NewState { get; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FrameSourceStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="source">The <see cref="IFrameSource"/> that emitted the event.</param>
        /// <param name="newState">
        /// The new <see cref="IFrameSource.CurrentState"/> of the <paramref name="source"/>.
        /// </param>
        public FrameSourceStateChangedEventArgs(IFrameSource source, FrameSourceState newState)
        {
            Source = source;
            NewState = newState;
        }
    }
}
