using System.Diagnostics.CodeAnalysis;
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Control.Internals;

// ReSharper disable once CheckNamespace
namespace Evsanix.DataCapture.Core.UI.Control
{
    /// <summary>
    /// The control can be registered with <see cref="DataCaptureView"/> and it
    /// allows the end-users to zoom in and zoom out. The control will display a
    /// different layout depending on the zoom level.
    /// Do not implement yourself, please use the default implementation.
    /// </summary>
    [SuppressMessage("ReSharper", "PartialTypeWithSinglePart")]
    public sealed class ZoomSwitchControl : IControl
    {
        private readonly PlatformSafeWrapper<IZoomSwitchControl> native;
        internal IZoomSwitchControl Implementation => native.Implementation;

        /// <summary>
        /// Creates a new <see cref="ZoomSwitchControl" /> instance with default resources.
        /// </summary>
        public ZoomSwitchControl()
        {
            var nativeImpl = Container.Resolve<IZoomSwitchControl>();
            native = new PlatformSafeWrapper<IZoomSwitchControl>(nativeImpl);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// A image to be displayed when the zoom out is available.
        /// </summary>
        public Bitmap ZoomedOutImage
        {
            get => native.Implementation.ZoomedOutImage;
            set => native.Implementation.ZoomedOutImage = value;
        }

        /// <summary>
        /// A image to be displayed when the zoom out is available and the control is pressed.
        /// </summary>
        public Bitmap ZoomedOutPressedImage
        {
            get => native.Implementation.ZoomedOutPressedImage;
            set => native.Implementation.ZoomedOutPressedImage = value;
        }

        /// <summary>
        /// An image to be displayed when the zoom in is available.
        /// </summary>
        public Bitmap ZoomedInImage
        {
            get => native.Implementation.ZoomedInImage;
            set => native.Implementation.ZoomedInImage = value;
        }

        /// <summary>
        /// An image to be displayed when the zoom in is available and the control is pressed.
        /// </summary>
        public Bitmap ZoomedInPressedImage
        {
            get => native.Implementation.ZoomedInPressedImage;
            set => native.Implementation.ZoomedInPressedImage = value;
        }

        /// <inheritdoc />
        public void Dispose() => native.Implementation.Dispose();
    }
}
