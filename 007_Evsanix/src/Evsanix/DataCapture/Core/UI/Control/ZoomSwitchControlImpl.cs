using Android.Graphics;

using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Control.Internals;
using Evsanix.DataCapture.Core.UI.Control.Platform.Android;

namespace Evsanix.DataCapture.Core.UI.Control
{
    public partial class ZoomSwitchControl
    {
        static ZoomSwitchControl()
        {
            Container.Register<IZoomSwitchControl>(() => new ZoomSwitchControlProxy());
        }

        internal IZoomSwitchControl Implementation { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZoomSwitchControl" /> class.
        /// </summary>
        public ZoomSwitchControl()
        {
            Implementation = Container.Resolve<IZoomSwitchControl>();
            Implementation.Owner = this;
        }

        /// <summary>
        /// Gets or sets the zoomed out image.
        /// </summary>
        /// <value>The zoomed out image.</value>
        public Bitmap ZoomedOutImage
        {
            get => Implementation.ZoomedOutImage;
            set => Implementation.ZoomedOutImage = value;
        }

        /// <summary>
        /// Gets or sets the zoomed out pressed image.
        /// </summary>
        /// <value>The zoomed out pressed image.</value>
        public Bitmap ZoomedOutPressedImage
        {
            get => Implementation.ZoomedOutPressedImage;
            set => Implementation.ZoomedOutPressedImage = value;
        }

        /// <summary>
        /// Gets or sets the zoomed in image.
        /// </summary>
        /// <value>The zoomed in image.</value>
        public Bitmap ZoomedInImage
        {
            get => Implementation.ZoomedInImage;
            set => Implementation.ZoomedInImage = value;
        }

        /// <summary>
        /// Gets or sets the zoomed in pressed image.
        /// </summary>
        /// <value>The zoomed in pressed image.</value>
        public Bitmap ZoomedInPressedImage
        {
            get => Implementation.ZoomedInPressedImage;
            set => Implementation.ZoomedInPressedImage = value;
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
