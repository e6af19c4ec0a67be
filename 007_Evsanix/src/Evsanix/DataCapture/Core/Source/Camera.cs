using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evsanix.DataCapture.Common;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source.Internals;

namespace Evsanix.DataCapture.Core.Source
{
    public class Camera : IFrameSource, IDisposable
    {
        internal static Camera defaultCamera;
        internal static readonly Lazy<IDictionary<CameraPosition, Camera>> positionCameras;
        private static readonly Lazy<ICameraFactory> Factory;

        static Camera()
        {
            positionCameras = new Lazy<IDictionary<CameraPosition, Camera>>(() => new Dictionary<CameraPosition, Camera>(),
                LazyThreadSafetyMode.PublicationOnly);
            Factory = new Lazy<ICameraFactory>(Container.Resolve<ICameraFactory>);

            Container.Register<ICameraFactory>(() =>
            {
                var factory = new CameraFactory();
                factory.RegisterMacroModeAvailabilityProvider(() => false);
                return factory;
            });

            Container.Register<ICamera>("default_settings", (IDictionary<string, object> p) =>
            {
                var settings = p["settings"] as CameraSettings;
                return Platform.Android.CameraProxy.GetDefaultCamera(settings);
            });

            Container.Register<ICamera>("position", (IDictionary<string, object> p) =>
            {
                var position = (CameraPosition) p["position"];
                return Platform.Android.CameraProxy.GetCamera(position);
            });

            Container.Register<ICamera>("position_settings", (IDictionary<string, object> p) =>
            {
                var position = (CameraPosition) p["position"];
                var settings = (CameraSettings) p["settings"];
                return Platform.Android.CameraProxy.GetCamera(position, settings);
            });
        }

        internal ICamera Implementation { get; private set; }
        public FrameSourceState DesiredState => Implementation.DesiredState;
        public FrameSourceState CurrentState => Implementation.CurrentState;
        public CameraPosition Position => Implementation.Position;

        internal Camera(CameraSettings settings = null)
        {
            Implementation = Container.Resolve<ICamera>("default_settings", new Dictionary<string, object>
            {
                { "settings", settings }
            });
            if (Implementation != null)
            {
                Implementation.Owner = this;
            }
        }

        internal Camera(CameraPosition position)
        {
            Implementation = Container.Resolve<ICamera>("position", new Dictionary<string, object>
            {
                { "position", position }
            });
            if (Implementation != null)
            {
                Implementation.Owner = this;
            }
        }

        internal Camera(CameraPosition position, CameraSettings settings)
        {
            Implementation = Container.Resolve<ICamera>("position_settings", new Dictionary<string, object>
            {
                { "position", position },
                { "settings", settings }
            });
            if (Implementation != null)
            {
                Implementation.Owner = this;
            }
        }

        public void AddListener(IFrameSourceListener listener) => Implementation.AddListener(listener);

        public void RemoveListener(IFrameSourceListener listener) => Implementation.RemoveListener(listener);

        public Task<bool> SwitchToDesiredStateAsync(FrameSourceState state) => Implementation.SwitchToDesiredStateAsync(state);

        /// <summary>
        /// Gets the default wide angle camera.
        /// </summary>
        /// <returns>The default camera.</returns>
        public static Camera GetDefaultCamera()
        {
            if (defaultCamera == null)
            {
                defaultCamera = new Camera();
            }

            if (defaultCamera.Implementation == null)
            {
                return null;
            }

            return defaultCamera;
        }

        /// <summary>
        /// Gets the default wide angle camera with the specified settings.
        /// </summary>
        /// <param name="settings">The initial settings to apply to the camera.</param>
        /// <returns>The default camera.</returns>
        public static Camera GetDefaultCamera(CameraSettings settings)
        {
            if (defaultCamera == null)
            {
                defaultCamera = new Camera(settings);
            }
            else if (defaultCamera.Implementation != null && settings != null)
            {
                defaultCamera.ApplySettingsAsync(settings);
            }

            if (defaultCamera.Implementation == null)
            {
                return null;
            }

            return defaultCamera;
        }

        /// <summary>
        /// Gets the desired camera with the specified <paramref name="position"/>.
        /// </summary>
        /// <param name="position">The desired position.</param>
        /// <returns>The desired camera.</returns>
        public static Camera GetCamera(CameraPosition position)
        {
            if (positionCameras.Value.ContainsKey(position))
            {
                return positionCameras.Value[position];
            }

            var camera = new Camera(position);
            if (camera.Implementation != null)
            {
                positionCameras.Value[position] = camera;
            }
            else
            {
                positionCameras.Value[position] = null;
            }

            return positionCameras.Value[position];
        }

        /// <summary>
        /// Gets the desired camera with the specified <paramref name="position"/>
        /// and <paramref name="settings"/>.
        /// </summary>
        /// <param name="position">The desired position.</param>
        /// <param name="settings">The initial settings to apply to the camera.</param>
        /// <returns>The desired camera.</returns>
        public static Camera GetCamera(CameraPosition position, CameraSettings settings)
        {
            if (positionCameras.Value.ContainsKey(position))
            {
                positionCameras.Value[position]?.ApplySettingsAsync(settings);
                return positionCameras.Value[position];
            }

            var camera = new Camera(position, ArgumentValidation.RequireNotNull(settings, nameof(settings)));
            if (camera.Implementation != null)
            {
                positionCameras.Value[position] = camera;
            }
            else
            {
                positionCameras.Value[position] = null;
            }

            return positionCameras.Value[position];
        }

        /// <summary>
        /// Applies the provided <paramref name="settings"/> to the camera.
        /// </summary>
        /// <param name="settings">CameraSettings to apply to the camera.</param>
        /// <returns><see cref="Task" /></returns>
        public Task ApplySettingsAsync(CameraSettings settings) =>
            Implementation.ApplySettingsAsync(ArgumentValidation.RequireNotNull(settings, nameof(settings)));

        /// <summary>
        /// Gets a value indicating whether torch is available.
        /// For device supporting torch in general, this value will be equal true when camera is running.
        /// </summary>
        public bool TorchAvailable => Implementation.TorchAvailable;

        /// <summary>
        /// Gets or sets whether torch is enabled.
        /// </summary>
        public TorchState DesiredTorchState
        {
            get => Implementation.DesiredTorchState;
            set => Implementation.DesiredTorchState = value;
        }

        /// <summary>
        /// Registers a <see cref="ITorchListener" /> to receive torch state updates.
        /// </summary>
        /// <param name="listener"><see cref="ITorchListener" /> instance to receive updates.</param>
        public void AddTorchListener(ITorchListener listener) =>
            Implementation.AddTorchListener(ArgumentValidation.RequireNotNull(listener, nameof(listener)));

        /// <summary>
        /// Unregisters a previously registered <see cref="ITorchListener" />.
        /// </summary>
        /// <param name="listener"><see cref="ITorchListener" /> instance to remove.</param>
        public void RemoveTorchListener(ITorchListener listener)
        {
            Implementation.RemoveTorchListener(ArgumentValidation.RequireNotNull(listener, nameof(listener)));
        }

        /// <summary>
        /// Event handler that can be implemented to get notified when a new frame has been returned
        /// by the camera and processed by all the registered listeners.
        /// </summary>
        public event EventHandler<FrameOutputEventArgs> FrameOutput
        {
            add => Implementation.FrameOutput += value;
            remove => Implementation.FrameOutput -= value;
        }

        /// <summary>
        /// Event handler for the <see cref="IFrameSource"/> state changes.
        /// 
        /// Note that the value of <see cref="IFrameSource"/>.CurrentState is already updated when this event is emitted.
        /// </summary>
        public event EventHandler<FrameSourceStateChangedEventArgs> StateChanged
        {
            add => Implementation.StateChanged += value;
            remove => Implementation.StateChanged -= value;
        }

        /// <summary>
        /// Event handler that can be implemented to get notified about changes in torch state.
        /// </summary>
        public event EventHandler<TorchEventArgs> TorchStateChanged
        {
            add => Implementation.TorchStateChanged += value;
            remove => Implementation.TorchStateChanged -= value;
        }

        public void Dispose() => Implementation?.Dispose();
    }
}
