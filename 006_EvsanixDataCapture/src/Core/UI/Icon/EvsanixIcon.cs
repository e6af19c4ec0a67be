/*
 * Exposes a read-only view of an icon's type, colors, stroke width and background shape, all read
 * from a platform IEvsanixIcon. Only the internal constructor exists, so instances come from other
 * SDK code that already holds an implementation.
 */
#nullable enable

using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon.Internals;
using Android.Graphics;
using System;

#pragma warning disable CA1028
#pragma warning disable CA1027

namespace Evsanix.DataCapture.Core.UI.Icon
{
    public sealed class EvsanixIcon : IDisposable
    {
        readonly PlatformSafeWrapper<IEvsanixIcon> native;

        internal IEvsanixIcon Implementation => native.Implementation;

        internal EvsanixIcon(IEvsanixIcon implementation)
        {
            this.native = new PlatformSafeWrapper<IEvsanixIcon>(
                    implementation.RequireNotNull(nameof(implementation))
                );

            this.native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Nullable properties may come back null from the implementation. BackgroundStrokeWidth
        /// alone is non-nullable, so it always has a value.
        /// </summary>
        public EvsanixIconType? Icon => this.Implementation.Icon;

        public Color? IconColor => this.Implementation.IconColor;

        public Color? BackgroundColor => this.Implementation.BackgroundColor;

        public Color? BackgroundStrokeColor => this.Implementation.BackgroundStrokeColor;

        public float BackgroundStrokeWidth => this.Implementation.BackgroundStrokeWidth;

        public EvsanixIconShape? BackgroundShape => this.Implementation.BackgroundShape;

        public void Dispose()
        {
            this.Implementation.Dispose();
        }
    }
}
