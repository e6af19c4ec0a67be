using System;
using Evsanix.DataCapture.Common;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source.Internals;

namespace Evsanix.DataCapture.Core.Source
{
    public class CameraSettings : IDisposable
    {
        internal ICameraSettings Implementation { get; private set; }

        static CameraSettings()
        {
            Container.Register<ICameraSettings>(() => new Platform.Android.CameraSettingsProxy());
        }

        internal CameraSettings(ICameraSettings implementation)
        {
            Implementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            Implementation.Owner = this;
        }

        public CameraSettings()
        {
            Implementation = Container.Resolve<ICameraSettings>();
            Implementation.Owner = this;
        }

        public VideoResolution PreferredResolution
        {
            get => Implementation.PreferredResolution;
            set => Implementation.PreferredResolution = value;
        }

        public float ZoomFactor
        {
            get => Implementation.ZoomFactor;
            set => Implementation.ZoomFactor = value;
        }

        public bool ShouldPreferSmoothAutoFocus
        {
            get => Implementation.ShouldPreferSmoothAutoFocus;
            set => Implementation.ShouldPreferSmoothAutoFocus = value;
        }

        public FocusGestureStrategy FocusGestureStrategy
        {
            get => Implementation.FocusGestureStrategy;
            set => Implementation.FocusGestureStrategy = value;
        }

        public float ZoomGestureZoomFactor
        {
            get => Implementation.ZoomGestureZoomFactor;
            set => Implementation.ZoomGestureZoomFactor = value;
        }

        /// <summary>
        /// Sets the value for a custom setting, a setting that has no API defined in this class.
        /// </summary>
        /// <param name="name">Setting name.</param>
        /// <param name="value">Setting value.</param>
        public void SetProperty(string name, object value) =>
            Implementation.SetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), value);

        /// <summary>
        /// Gets the value for a custom setting, a setting that has no API defined in this class.
        /// </summary>
        /// <param name="name">Setting name.</param>
        public object GetProperty(string name) =>
            Implementation.GetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)));

        /// <summary>
        /// Gets the value for a custom setting, a setting that has no API defined in this class.
        /// </summary>
        /// <param name="name">Setting name.</param>
        /// <typeparam name="T">Data type of the setting.</typeparam>
        public T GetProperty<T>(string name) =>
            Implementation.GetProperty<T>(ArgumentValidation.RequireNotNull(name, nameof(name)));

        /// <summary>
        /// Tries to obtain the value for a custom setting.
        /// </summary>
        /// <param name="name">Setting name.</param>
        /// <param name="result">If success contains value for the setting.</param>
        /// <typeparam name="T">Data type of the setting.</typeparam>
        public bool TryGetProperty<T>(string name, out T result) =>
            Implementation.TryGetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), out result);

        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
