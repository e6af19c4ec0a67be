using System;
using Android.Content;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon.Internals;
using AColor = Android.Graphics.Color;

// ReSharper disable once CheckNamespace
namespace Evsanix.DataCapture.Core.UI.Icon
{
    /// <summary>
    /// Icon builder class. Combines the individual layers (background-shape, background-stroke,
    /// foreground-icon).
    /// </summary>
    public sealed class EvsanixIconBuilder : IDisposable
    {
        private readonly PlatformSafeWrapper<IEvsanixIconBuilder> native;
        private IEvsanixIconBuilder Implementation => native.Implementation;

        /// <summary>
        /// Creates a new <see cref="EvsanixIconBuilder"/>.
        /// </summary>
        public EvsanixIconBuilder()
        {
            var nativeImpl = Container.Resolve<IEvsanixIconBuilder>("EvsanixIconBuilder");
            native = new PlatformSafeWrapper<IEvsanixIconBuilder>(nativeImpl);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Sets the foreground icon.
        /// </summary>
        /// <param name="iconType"> Icon type. </param>
        /// <returns> Returns self. </returns>
        public EvsanixIconBuilder WithIcon(EvsanixIconType? iconType)
        {
            Implementation.WithIcon(iconType);
            return this;
        }

        /// <summary>
        /// Sets the icon tint color.
        /// </summary>
        /// <param name="iconColor"> Color of the icon. </param>
        /// <returns> Returns self. </returns>
        public EvsanixIconBuilder WithIconColor(AColor? iconColor)
        {
            Implementation.WithIconColor(iconColor);
            return this;
        }

        /// <summary>
        /// Sets the background shape fill color.
        /// </summary>
        /// <param name="backgroundColor"> Fill color of the background. </param>
        /// <returns> Returns self. </returns>
        public EvsanixIconBuilder WithBackgroundColor(AColor? backgroundColor)
        {
            Implementation.WithBackgroundColor(backgroundColor);
            return this;
        }

        /// <summary>
        /// Sets the background shape border stroke color.
        /// </summary>
        /// <param name="backgroundStrokeColor"> Stroke color of the background shape. </param>
        /// <returns> Returns self. </returns>
        public EvsanixIconBuilder WithBackgroundStrokeColor(AColor? backgroundStrokeColor)
        {
            Implementation.WithBackgroundStrokeColor(backgroundStrokeColor);
            return this;
        }

        /// <summary>
        /// Sets the background shape stroke thickness.
        /// </summary>
        /// <param name="backgroundStrokeWidth"> Stroke width in DP (1/160 width of image). </param>
        /// <returns> Returns self. </returns>
        public EvsanixIconBuilder WithBackgroundStrokeWidth(float backgroundStrokeWidth)
        {
            Implementation.WithBackgroundStrokeWidth(backgroundStrokeWidth);
            return this;
        }

        /// <summary>
        /// Sets the background shape.
        /// </summary>
        /// <param name="backgroundShape"> Shape of the background. </param>
        /// <returns> Returns self. </returns>
        public EvsanixIconBuilder WithBackgroundShape(EvsanixIconShape? backgroundShape)
        {
            Implementation.WithBackgroundShape(backgroundShape);
            return this;
        }

        /// <summary>
        /// Finalizes the view by combining all the layers and returns the final icon.
        ///
        /// If no background and no foreground has been defined, returns an empty icon.
        /// </summary>
        /// <returns> Icon object that represents the combined layers that have been defined. </returns>
        public EvsanixIcon Build() => Implementation.Build();
        
        /// <inheritdoc />
        public void Dispose() => Implementation.Dispose();
    }
}
