/*
 * Implements ICamera with fixed answers: every query returns an off, torchless, unplaced camera,
 * and every command completes at once without effect. Only the owner reference holds state, set
 * through SetOwner and read back through Owner.
 */
using System.Threading.Tasks;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Core.Source.Internals {
    internal sealed class NoOpCamera :
        ICamera,
        IOwnedBy<Camera>
    {
        private readonly OwnershipHandler<Camera> ownershipHandler =
            new OwnershipHandler<Camera>();

        public Camera Owner { get => ownershipHandler.Owner; set => ownershipHandler.SetOwner(value); }

        /// <summary>
        /// None of these events is ever raised here, so subscribers never hear from this camera.
        /// </summary>
        public event System.EventHandler<FrameOutputEventArgs> FrameOutput;
        public event System.EventHandler<FrameSourceStateChangedEventArgs> StateChanged;
        public event System.EventHandler<TorchEventArgs> TorchStateChanged;

        public FrameSourceState DesiredState => FrameSourceState.Off;

        public FrameSourceState CurrentState => FrameSourceState.Off;

        public CameraPosition Position => CameraPosition.Unspecified;

        public bool TorchAvailable => false;

        /// <summary>
        /// Assignments are discarded; reads always return Off.
        /// </summary>
        public TorchState DesiredTorchState {
            get => TorchState.Off;
            set { }
        }

        public void SetOwner(Camera owner) => ownershipHandler.SetOwner(owner);

        /// <summary>
        /// Completes synchronously; the settings are never read.
        /// </summary>
        public Task ApplySettingsAsync(CameraSettings settings) {
            return Task.CompletedTask;
        }

        public void AddListener(IFrameSourceListener listener) { }
        public void RemoveListener(IFrameSourceListener listener) { }
        public void AddTorchListener(ITorchListener listener) { }
        public void RemoveTorchListener(ITorchListener listener) { }

        /// <summary>
        /// Reports success for any requested state, although CurrentState stays Off afterward.
        /// </summary>
        public Task<bool> SwitchToDesiredStateAsync(FrameSourceState state) {
            return Task.FromResult(true);
        }

        public void Dispose() { }
    }
}
