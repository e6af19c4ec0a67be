/*
 * Describes the fill color, stroke color and stroke width for overlay drawing, with the values
 * held by a platform IBrush. The public constructor resolves one from Container with those three
 * arguments, and the getters read them back.
 */
using System;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Style.Internals;
using Android.Graphics;
using System.Collections.Generic;

#pragma warning disable CA1028
#pragma warning disable CA1027

namespace Evsanix.DataCapture.Core.UI.Style
{
    public sealed class Brush : IDisposable
    {
        /// <summary>
        /// Resolved only on first access to TransparentBrush. Lazy's default thread-safe mode runs
        /// the resolve at most once, even with concurrent first callers.
        /// </summary>
        static readonly Lazy<IBrushStatic> StaticRegistry = new Lazy<IBrushStatic>(Container.Resolve<IBrushStatic>); 
        
        readonly PlatformSafeWrapper<IBrush> native;

        internal IBrush Implementation => native.Implementation;

        internal Brush(IBrush implementation)
        {
            this.native = new PlatformSafeWrapper<IBrush>(
                implementation.RequireNotNull(nameof(implementation))
            );

            this.native.Implementation.SetOwner(this);
        }

        public Brush(Color fillColor, Color strokeColor, float strokeWidth)
        {
            var implementation = Container.Resolve<IBrush>(new Dictionary<string, object>()
            {
                {nameof(fillColor), fillColor},
                {nameof(strokeColor), strokeColor},
                {nameof(strokeWidth), strokeWidth},
            });

            this.native = new PlatformSafeWrapper<IBrush>(implementation);

            this.native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// The registered provider is called on every read, so whether the same Brush comes back
        /// depends on that provider.
        /// </summary>
        public static Brush TransparentBrush => StaticRegistry.Value.GetTransparentBrush();

        public Color FillColor => this.Implementation.FillColor;

        public Color StrokeColor => this.Implementation.StrokeColor;

        public float StrokeWidth => this.Implementation.StrokeWidth;

        public void Dispose()
        {
            this.Implementation.Dispose();
        }
    }
}
