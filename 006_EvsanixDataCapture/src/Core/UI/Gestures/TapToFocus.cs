using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Gestures.Internals;

// ReSharper disable once CheckNamespace
namespace Evsanix.DataCapture.Core.UI.Gestures
{
    /// <summary>
    /// Default implementation of the IFocusGesture, that you can set to DataCaptureView, simulating
    /// a focus gesture when the user taps on it. Once you set it on a data capture view it will be
    /// enabled by default. If you do not want the focus gesture to work, set it to null in the data
    /// capture view.
    ///
    /// Follow the Android guidelines when choosing the focus gesture strategy:
    /// https://developer.android.com/guide/topics/media/camera
    ///
    /// Implements the focus gesture strategies defined in
    /// Camera.Settings.FocusGestureStrategy.
    /// </summary>
    public sealed class TapToFocus : IFocusGesture
    {
        private readonly PlatformSafeWrapper<ITapToFocus> native;
        internal ITapToFocus Implementation => native.Implementation;
        internal TapToFocus(ITapToFocus implementation)
        {
            native = new PlatformSafeWrapper<ITapToFocus>(
                ArgumentValidation.RequireNotNull(implementation, nameof(implementation))
            );
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Creates a Tap To Focus gesture.
        /// </summary>
        public TapToFocus()
        {
            var nativeImpl = Container.Resolve<ITapToFocus>();
            native = new PlatformSafeWrapper<ITapToFocus>(nativeImpl);
            native.Implementation.SetOwner(this);
        }

        /// <inheritdoc />
        public void Dispose() => Implementation.Dispose();
    }
}
