using System.Diagnostics.CodeAnalysis;
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Control.Internals;

// ReSharper disable once CheckNamespace
namespace Evsanix.DataCapture.Core.UI.Control
{
    /// <summary>
    /// The control can be registered with <see cref="DataCaptureView.AddControl"/> API and it
    /// allows the end-users to turn the built-in light on and off with little effort. The control will
    /// display different layouts depending on the current <see cref="TorchState"/>.
    /// Do not implement yourself, please use the default implementation.
    /// </summary>
    [SuppressMessage("ReSharper", "PartialTypeWithSinglePart")]
    public sealed class TorchSwitchControl : IControl
    {
        private readonly PlatformSafeWrapper<ITorchSwitchControl> native;
        internal ITorchSwitchControl Implementation => native.Implementation;

        /// <summary>
        /// Creates a new <see cref="TorchSwitchControl" /> instance with default resources.
        /// </summary>
        public TorchSwitchControl()
        {
            var nativeImpl = Container.Resolve<ITorchSwitchControl>();
            native = new PlatformSafeWrapper<ITorchSwitchControl>(nativeImpl);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// A image to be displayed when the <see cref="TorchState"/> is <see cref="TorchState.Off"/>.
        /// </summary>
        public Bitmap TorchOffImage
        {
            get => native.Implementation.TorchOffImage;
            set => native.Implementation.TorchOffImage = value;
        }

        /// <summary>
        /// A image to be displayed when the <see cref="TorchState"/> is <see cref="TorchState.Off"/>
        /// and the control is pressed.
        /// </summary>
        public Bitmap TorchOffPressedImage
        {
            get => native.Implementation.TorchOffPressedImage;
            set => native.Implementation.TorchOffPressedImage = value;
        }

        /// <summary>
        /// An image to be displayed when  <see cref="TorchState"/> is <see cref="TorchState.On"/>.
        /// </summary>
        public Bitmap TorchOnImage
        {
            get => native.Implementation.TorchOnImage;
            set => native.Implementation.TorchOnImage = value;
        }

        /// <summary>
        /// An image to be displayed when  <see cref="TorchState"/> is <see cref="TorchState.On"/>.
        /// and the control is pressed.
        /// </summary>
        public Bitmap TorchOnPressedImage
        {
            get => native.Implementation.TorchOnPressedImage;
            set => native.Implementation.TorchOnPressedImage = value;
        }

        /// <inheritdoc />
        public void Dispose() => native.Implementation.Dispose();
    }
}
