using System;

namespace Evsanix.DataCapture.Core.Source
{
    /// <summary>
    /// Event arguments for the <see cref="Camera.TorchStateChanged"/> event.
    /// </summary>
    public class TorchEventArgs : EventArgs
    {
        /// <summary>
        /// The current state of the torch.
        /// </summary>
        public TorchState State { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TorchEventArgs"/> class.
        /// </summary>
        /// <param name="state">The current state of the torch.</param>
        public TorchEventArgs(TorchState state)
        {
            State = state;
        }
    }
}
