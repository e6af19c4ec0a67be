using System;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source.Internals;

namespace Evsanix.DataCapture.Core.Source
{
    /// <summary>
    /// Representation of <see cref="Camera"/> settings.
    /// </summary>
    public sealed class CameraSettings : IDisposable
    {
        private readonly PlatformSafeWrapper<ICameraSettings> native;
        internal ICameraSettings Implementation => native.Implementation;
        
        internal CameraSettings(ICameraSettings implementation)
        {
            native = new PlatformSafeWrapper<ICameraSettings>(
                ArgumentValidation.RequireNotNull(implementation, nameof(implementation))
            );
            native.Implementation.SetOwner(this);
        }
        
        /// <summary>
        /// Creates new settings instance with default values.
        /// </summary>
        public CameraSettings()
        {
            var nativeImpl = Container.Resolve<ICameraSettings>();
            native = new PlatformSafeWrapper<ICameraSettings>(nativeImpl);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Gets/sets preferred video resolution.
        /// </summary>
        public VideoResolution PreferredResolution
        {
            get => Implementation.PreferredResolution;
            set => Implementation.PreferredResolution = value;
        }

        /// <summary>
        /// Gets/sets zoom factor.
        /// </summary>
        public float ZoomFactor
        {
            get => Implementation.ZoomFactor;
            set => Implementation.ZoomFactor = value;
        }

        /// <summary>
        /// Gets whether smooth autofocus is preferred.
        /// </summary>
        public bool ShouldPreferSmoothAutoFocus
        {
            get => Implementation.ShouldPreferSmoothAutoFocus;
            set => Implementation.ShouldPreferSmoothAutoFocus = value;
        }

        /// <summary>
        /// Focus gesture configuration.
        /// </summary>
        public FocusGestureStrategy FocusGestureStrategy
        {
            get => Implementation.FocusGestureStrategy;
            set => Implementation.FocusGestureStrategy = value;
        }

        /// <summary>
        /// Zoom gesture configuration.
        /// </summary>
        public float ZoomGestureZoomFactor
        {
            get => Implementation.ZoomGestureZoomFactor;
            set => Implementation.ZoomGestureZoomFactor = value;
        }

        /// <summary>
        /// Sets the value of a property by name.
        /// </summary>
        /// <param name="name"> The name of the property to set. </param>
        /// <param name="value"> The object with the property value. </param>
        public void SetProperty(string name, object? value)
        {
            Implementation.SetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), value);
        }

        /// <summary>
        /// Gets the value of a property by name.
        /// </summary>
        /// <param name="name"> The name of the property. </param>
        /// <returns> The property value. </returns>
        public object? GetProperty(string name)
        {
            return Implementation.GetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)));
        }

        /// <summary>
        /// Gets the value of a property by name.
        /// </summary>
        /// <param name="name"> The name of the property. </param>
        /// <typeparam name="T"> The type of the property. </typeparam>
        /// <returns> The property value. </returns>
        public T GetProperty<T>(string name)
        {
            return Implementation.GetProperty<T>(ArgumentValidation.RequireNotNull(name, nameof(name)));
        }

        /// <summary>
        /// Checks if a property with the specified name exists. If it exists, sets the value to the corresponding object.
        /// </summary>
        /// <typeparam name="T"> The type of the property. </typeparam>
        /// <param name="name"> The name of the property. </param>
        /// <param name="result"> The object that holds the property value. </param>
        /// <returns> True, if a property with this name exists, otherwise false. </returns>
        public bool TryGetProperty<T>(string name, out T? result)
        {
            return Implementation.TryGetProperty<T>(ArgumentValidation.RequireNotNull(name, nameof(name)), out result);
        }

        /// <inheritdoc />
        public void Dispose() => Implementation.Dispose();
    }
}
