/*
 * Frame source contracts: states, camera position and torch, battery saving, scan intention, and the listeners of a source.
 */
using System;
using System.Threading.Tasks;
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Core.Source
{
    /// <summary>
    /// Besides the Off, On and Standby states, the enum has six transitional ones (Starting,
    /// Stopping, BootingUp, WakingUp, GoingToSleep, ShuttingDown), so a state read can land between
    /// two settled states.
    /// </summary>
    public enum FrameSourceState { Off, On, Starting, Stopping, Standby, BootingUp, WakingUp, GoingToSleep, ShuttingDown }

    public enum CameraPosition { WorldFacing, UserFacing, Unspecified }

    public enum TorchState { Off, On, Auto }

    public enum VideoResolution { Auto, Hd, FullHd, Uhd4k }

    public enum BatterySavingMode { Auto, On, Off }

    public enum ScanIntention { Manual, Smart }

    public enum FocusGestureStrategy { None, Manual, ManualUntilCapture, AutoOnLocation }

    /// <summary>
    /// The requested state (DesiredState) is kept apart from the reported one (CurrentState). The
    /// switch is asynchronous and finishes with a bool.
    /// </summary>
    public interface IFrameSource : IDisposable
    {
        FrameSourceState DesiredState { get; }

        FrameSourceState CurrentState { get; }

        Task<bool> SwitchToDesiredStateAsync(FrameSourceState state);

        void AddListener(IFrameSourceListener listener);

        void RemoveListener(IFrameSourceListener listener);
    }

    /// <summary>
    /// OnFrameOutput receives each frame together with the source that produced it, so one listener
    /// can serve several sources.
    /// </summary>
    public interface IFrameSourceListener
    {
        void OnStateChanged(IFrameSource frameSource, FrameSourceState newState);

        void OnFrameOutput(IFrameSource frameSource, IFrameData frame);
    }

    public interface ITorchListener
    {
        void OnTorchStateChanged(TorchState torchState);
    }
}
