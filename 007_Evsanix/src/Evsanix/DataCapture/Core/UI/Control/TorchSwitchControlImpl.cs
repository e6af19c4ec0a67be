/*
 * Wraps a platform implementation resolved from the shared container and forwards each image
 * property and disposal to it, so the public control keeps no state of its own. The static
 * constructor registers the factory, and each instance then resolves its own implementation from
 * it.
 */
using Android.Graphics;

using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Control.Internals;
using Evsanix.DataCapture.Core.UI.Control.Platform.Android;

namespace Evsanix.DataCapture.Core.UI.Control
{
    public partial class TorchSwitchControl
    {
        /// <summary>
        /// Runs before the first instance is built, so the factory is already registered when the
        /// constructor resolves it.
        /// </summary>
        static TorchSwitchControl()
        {
            Container.Register<ITorchSwitchControl>(() => new TorchSwitchControlProxy());
        }

        internal ITorchSwitchControl Implementation { get; private set; }

        public TorchSwitchControl()
        {
            Implementation = Container.Resolve<ITorchSwitchControl>();
            // Gives the implementation a back reference to the public wrapper that created it.
            Implementation.Owner = this;
        }

        public Bitmap TorchOffImage
        {
            get => Implementation.TorchOffImage;
            set => Implementation.TorchOffImage = value;
        }

        public Bitmap TorchOffPressedImage
        {
            get => Implementation.TorchOffPressedImage;
            set => Implementation.TorchOffPressedImage = value;
        }

        public Bitmap TorchOnImage
        {
            get => Implementation.TorchOnImage;
            set => Implementation.TorchOnImage = value;
        }

        public Bitmap TorchOnPressedImage
        {
            get => Implementation.TorchOnPressedImage;
            set => Implementation.TorchOnPressedImage = value;
        }

        public void Dispose()
        {
            // Disposal is delegated, since the wrapper holds nothing else to release.
            Implementation.Dispose();
        }
    }
}
