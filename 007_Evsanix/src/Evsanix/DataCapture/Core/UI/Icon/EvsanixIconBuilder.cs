/*
 * Builds an icon through a fluent chain. The constructor resolves an internal builder from a
 * container by name. Each With method passes its value to that builder and keeps whichever builder
 * comes back, and Build delegates to the last one held. Dispose releases the builder held at that
 * moment.
 */
using System;
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon.Internals;

namespace Evsanix.DataCapture.Core.UI.Icon
{
    public class EvsanixIconBuilder : IDisposable
    {
        /// <summary>
        /// All six With methods reassign this field, so it always refers to the builder most
        /// recently returned by the chain.
        /// </summary>
        private IEvsanixIconBuilder implementation;

        public EvsanixIconBuilder()
        {
            implementation = Container.Resolve<IEvsanixIconBuilder>(nameof(EvsanixIconBuilder));
            implementation.Owner = this;
        }

        public EvsanixIconBuilder WithIcon(EvsanixIconType? iconType)
        {
            // The returned builder may be a different object from the one held before, so Owner is
            // assigned again on whatever comes back. This keeps the back-reference on the builder
            // now held; the same pattern repeats in every With method below.
            implementation = implementation.WithIcon(iconType);
            implementation.Owner = this;
            return this;
        }

        public EvsanixIconBuilder WithIconColor(Color? iconColor)
        {
            implementation = implementation.WithIconColor(iconColor);
            implementation.Owner = this;
            return this;
        }

        public EvsanixIconBuilder WithBackgroundColor(Color? backgroundColor)
        {
            implementation = implementation.WithBackgroundColor(backgroundColor);
            implementation.Owner = this;
            return this;
        }

        public EvsanixIconBuilder WithBackgroundStrokeColor(Color? backgroundStrokeColor)
        {
            implementation = implementation.WithBackgroundStrokeColor(backgroundStrokeColor);
            implementation.Owner = this;
            return this;
        }

        public EvsanixIconBuilder WithBackgroundStrokeWidth(float backgroundStrokeWidth)
        {
            implementation = implementation.WithBackgroundStrokeWidth(backgroundStrokeWidth);
            implementation.Owner = this;
            return this;
        }

        public EvsanixIconBuilder WithBackgroundShape(EvsanixIconShape? backgroundShape)
        {
            implementation = implementation.WithBackgroundShape(backgroundShape);
            implementation.Owner = this;
            return this;
        }

        public EvsanixIcon Build()
        {
            return implementation.Build();
        }

        public void Dispose()
        {
            implementation.Dispose();
        }
    }
}
