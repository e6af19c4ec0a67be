/*
 * Platform sides of Camera, CameraSettings and ImageFrameSource, resolved through Container.
 */
using System;
using System.Threading.Tasks;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Core.Source.Internals
{
    /// <summary>
    /// It carries the listener calls of IFrameSource and also events for frames, state and torch,
    /// so each change can be observed either by listener or by event handler. DesiredTorchState is
    /// the only settable member.
    /// </summary>
    internal interface ICamera : IOwnedBy<Camera>
    {
        FrameSourceState DesiredState { get; }

        FrameSourceState CurrentState { get; }

        CameraPosition Position { get; }

        bool TorchAvailable { get; }

        TorchState DesiredTorchState { get; set; }

        Task ApplySettingsAsync(CameraSettings settings);

        void AddListener(IFrameSourceListener listener);

        void RemoveListener(IFrameSourceListener listener);

        void AddTorchListener(ITorchListener listener);

        void RemoveTorchListener(ITorchListener listener);

        Task<bool> SwitchToDesiredStateAsync(FrameSourceState state);

        event EventHandler<FrameOutputEventArgs> FrameOutput;

        event EventHandler<FrameSourceStateChangedEventArgs> StateChanged;

        event EventHandler<TorchEventArgs> TorchStateChanged;
    }

    /// <summary>
    /// Besides the typed settings, it has a string-keyed property bag. TryGetProperty&lt;T&gt;
    /// reports through its bool whether a named entry could be read as T, while
    /// GetProperty&lt;T&gt; returns it directly.
    /// </summary>
    internal interface ICameraSettings : IOwnedBy<CameraSettings>
    {
        VideoResolution PreferredResolution { get; set; }

        float ZoomFactor { get; set; }

        bool ShouldPreferSmoothAutoFocus { get; set; }

        FocusGestureStrategy FocusGestureStrategy { get; set; }

        float ZoomGestureZoomFactor { get; set; }

        void SetProperty(string name, object value);

        object GetProperty(string name);

        T GetProperty<T>(string name);

        bool TryGetProperty<T>(string name, out T result);
    }

    /// <summary>
    /// The Func&lt;bool&gt; given to RegisterMacroModeAvailabilityProvider has the same shape as
    /// MacroModeAvailable, which is read-only.
    /// </summary>
    internal interface ICameraStatic
    {
        bool MacroModeAvailable { get; }

        void RegisterMacroModeAvailabilityProvider(Func<bool> provider);
    }

    /// <summary>
    /// It is both owned by ImageFrameSource and an IFrameSource itself, so it can stand wherever a
    /// frame source is expected.
    /// </summary>
    internal interface IImageFrameSource : IOwnedBy<ImageFrameSource>, IFrameSource
    {
    }
}
