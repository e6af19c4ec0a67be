/*
 * Event arguments holding one torch state, fixed when constructed.
 */
using System;

namespace Evsanix.DataCapture.Core.Source
{
    public class TorchEventArgs : EventArgs
    {
        public TorchState State { get; }

        public TorchEventArgs(TorchState state)
        {
            State = state;
        }
    }
}
