using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Gestures.Internals;

// ReSharper disable once CheckNamespace
namespace Evsanix.DataCapture.Core.UI.Gestures
{
    /// <summary>
    /// Default implementation of the IZoomGesture, that you can set to DataCaptureView, increasing
    /// the camera zoom level when the user swipes up with 2 finger and vice versa. Once you set it
    /// on a data capture view it will be enabled by default. If you do not want the zoom to work,
    /// set it to null in the data capture view.
    ///
    /// Will use the zoom Factor that the user has defined with the
    /// Camera.Settings.ZoomGestureZoomFactor.
    ///
    /// Note that this will override any zoom level set in
    /// Camera.Settings.ZoomGestureZoomFactor will not have any effect.
    /// </summary>
    public sealed class SwipeToZoom : IZoomGesture
    {
        private readonly PlatformSafeWrapper<ISwipeToZoom> native;
        internal ISwipeToZoom Implementation => native.Implementation;
        internal SwipeToZoom(ISwipeToZoom implementation)
        {
            native = new PlatformSafeWrapper<ISwipeToZoom>(
                ArgumentValidation.RequireNotNull(implementation, nameof(implementation))
            );
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Creates a Swipe to Zoom gesture.
        /// </summary>
        public SwipeToZoom()
        {
            var nativeImpl = Container.Resolve<ISwipeToZoom>();
            native = new PlatformSafeWrapper<ISwipeToZoom>(nativeImpl);
            native.Implementation.SetOwner(this);
        }

        /// <inheritdoc />
        public void Dispose() => Implementation.Dispose();
    }
}
