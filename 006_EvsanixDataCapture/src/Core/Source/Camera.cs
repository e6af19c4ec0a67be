using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source.Internals;

namespace Evsanix.DataCapture.Core.Source
{
    /// <summary>
    /// Representation of a camera.
    /// </summary>
    public sealed class Camera : IFrameSource
    {
        private static readonly Lazy<Camera> DefaultInstance = new Lazy<Camera>(() => new Camera(), LazyThreadSafetyMode.PublicationOnly);
        
        internal static readonly Lazy<IDictionary<CameraPosition, Camera>> Cameras = new Lazy<IDictionary<CameraPosition, Camera>>(() => new Dictionary<CameraPosition, Camera>(), LazyThreadSafetyMode.PublicationOnly);

        private static readonly Lazy<ICameraStatic> StaticRegistry = new Lazy<ICameraStatic>(Container.Resolve<ICameraStatic>, LazyThreadSafetyMode.PublicationOnly);
        
        internal const string DefaultRegistrar = "DefaultRegistrar";
        internal const string WithSettingsRegistrar = "WithSettingsRegistrar";
        internal const string WithPositionRegistrar = "WithPositionRegistrar";
        internal const string WithPositionAndSettingsRegistrar = "WithPositionAndSettingsRegistrar";
        
        private readonly PlatformSafeWrapper<ICamera> native;
        internal ICamera Implementation => native.Implementation;

        private Camera()
        {
            var nativeImpl = Container.Resolve<ICamera>(DefaultRegistrar)
                                ?? new NoOpCamera();
            native = new PlatformSafeWrapper<ICamera>(nativeImpl);
            native.Implementation.SetOwner(this);
        }

        private Camera(CameraSettings? settings = null)
        {
            var nativeImpl = Container.Resolve<ICamera>(WithSettingsRegistrar, new Dictionary<string, object>()
            {
                { "settings", settings },
            });
            native = new PlatformSafeWrapper<ICamera>(nativeImpl);
            native.Implementation.SetOwner(this);
        }

        private Camera(CameraPosition position)
        {
            var nativeImpl = Container.Resolve<ICamera>(WithPositionRegistrar, new Dictionary<string, object>()
            {
                { "position", position },
            });
            native = new PlatformSafeWrapper<ICamera>(nativeImpl);
            native.Implementation.SetOwner(this);
        }

        private Camera(CameraPosition position, CameraSettings? settings)
        {
            var nativeImpl = Container.Resolve<ICamera>(WithPositionAndSettingsRegistrar, new Dictionary<string, object>()
            {
                { "position", position },
                { "settings", settings },
            });
            native = new PlatformSafeWrapper<ICamera>(nativeImpl);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Gets the default camera instance.
        /// </summary>
        /// <returns> The default <see cref="Camera"/> instance. </returns>
        public static Camera GetDefaultCamera() => DefaultInstance.Value;

        /// <summary>
        /// Gets the default camera instance, with specific settings.
        /// </summary>
        /// <param name="settings"> The the settings to apply to the camera. </param>
        /// <returns> The default <see cref="Camera"/> instance, with the applied settings. </returns>
        public static Camera GetDefaultCamera(CameraSettings? settings)
        {
            if (settings != null)
            {
                DefaultInstance.Value.ApplySettingsAsync(settings);   
            }
            return DefaultInstance.Value;
        }

        /// <summary>
        /// Gets the camera instance for the specified position.
        /// </summary>
        /// <param name="position"> The camera position. </param>
        /// <returns> The default <see cref="Camera"/> instance. </returns>
        public static Camera GetCamera(CameraPosition position)
        {
            if (!Cameras.Value.TryGetValue(position, out var camera))
            {
                camera = new Camera(position);
                Cameras.Value[position] = camera;
            }

            return camera;
        }

        /// <summary>
        /// Retrieves a Camera instance for the specified position, and applies specific camera settings.
        /// </summary>
        /// <param name="position"> The camera position. </param>
        /// <param name="settings"> The the settings to apply to the camera. </param>
        /// <returns> The <see cref="Camera"/> instance, with the applied settings. </returns>
        public static Camera GetCamera(CameraPosition position, CameraSettings? settings)
        {
            var camera = GetCamera(position);
            if (settings != null)
            {
                camera.ApplySettingsAsync(settings);
            }
            return camera;
        }

        /// <inheritdoc />
        public FrameSourceState DesiredState => Implementation.DesiredState;

        /// <inheritdoc />
        public FrameSourceState CurrentState => Implementation.CurrentState;

        /// <summary>
        /// Indicates the position of the physical camera.
        /// </summary>
        public CameraPosition Position => Implementation.Position;

        /// <summary>
        /// Returns whether the torch in the current camera instance is available.
        /// </summary>
        public bool TorchAvailable => Implementation.TorchAvailable;

        /// <summary>
        /// Gets the desired torch state.
        /// </summary>
        public TorchState DesiredTorchState
        {
            get => Implementation.DesiredTorchState;
            set
            {
                Implementation.DesiredTorchState = value;
            }
        }
    
        /// <inheritdoc />
        public void AddListener(IFrameSourceListener listener)
        {
            Implementation.AddListener(listener);
        }

        /// <inheritdoc />
        public void RemoveListener(IFrameSourceListener listener)
        {
            Implementation.RemoveListener(listener);
        }

        /// <inheritdoc />
        public Task<bool> SwitchToDesiredStateAsync(FrameSourceState state)
        {
            return Implementation.SwitchToDesiredStateAsync(state);
        }

        /// <summary>
        /// Applies camera settings to all camera instances.
        /// </summary>
        /// <returns> A <see cref="Task"/> once the settings are applied. </returns>
        public Task ApplySettingsAsync(CameraSettings settings)
        {
            return Implementation.ApplySettingsAsync(
                ArgumentValidation.RequireNotNull(settings, nameof(settings))
            );
        }

        /// <summary>
        /// Adds a torch listener.
        /// If an instance of the same torch listener is already registered, it is not added again. Equality between torch listeners is based on object equality.
        /// </summary>
        /// <param name="listener"> The torch listener. </param>
        public void AddTorchListener(ITorchListener listener)
        {
            Implementation.AddTorchListener(
                ArgumentValidation.RequireNotNull(listener, nameof(listener))
            );
        }

        /// <summary>
        /// Removes the specified torch listener.
        /// </summary>
        /// <param name="listener"> The torch listener. </param>
        public void RemoveTorchListener(ITorchListener listener)
        {
            Implementation.RemoveTorchListener(
                ArgumentValidation.RequireNotNull(listener, nameof(listener))
            );
        }

        /// <inheritdoc cref="IFrameSource.FrameOutput"/>
        public event EventHandler<FrameOutputEventArgs> FrameOutput
        {
            add => Implementation.FrameOutput += value;
            remove => Implementation.FrameOutput -= value;
        }
        
        /// <summary>
        /// Raised when the state of frame source changes.
        /// </summary>
        public event EventHandler<FrameSourceStateChangedEventArgs> StateChanged
        {
            add => Implementation.StateChanged += value;
            remove => Implementation.StateChanged -= value;
        }
        
        /// <summary>
        /// Raised when the camera turns the torch on or off.
        /// </summary>
        public event EventHandler<TorchEventArgs> TorchStateChanged
        {
            add => Implementation.TorchStateChanged += value;
            remove => Implementation.TorchStateChanged -= value;
        }

        /// <inheritdoc />
        public void Dispose() => Implementation.Dispose();
    }
}
