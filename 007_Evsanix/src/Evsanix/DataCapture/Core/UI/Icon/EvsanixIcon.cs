/*
 * Presents a built icon's appearance as read-only properties, and every getter and Dispose forward
 * to an internal implementation object handed in at construction. The constructor also links that
 * implementation back to this wrapper.
 */
using System;
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon.Internals;

namespace Evsanix.DataCapture.Core.UI.Icon
{
    public class EvsanixIcon : IDisposable
    {
        internal IEvsanixIcon Implementation { get; }

        internal EvsanixIcon(IEvsanixIcon implementation)
        {
            Implementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            // The implementation gets a back-reference to this wrapper, so each object of the pair
            // can reach the other.
            Implementation.Owner = this;
        }

        public EvsanixIconType? Icon
        {
            get => Implementation.Icon;
        }

        public Color? IconColor
        {
            get => Implementation.IconColor;
        }

        public Color? BackgroundColor
        {
            get => Implementation.BackgroundColor;
        }

        public Color? BackgroundStrokeColor
        {
            get => Implementation.BackgroundStrokeColor;
        }

        public float BackgroundStrokeWidth
        {
            get => Implementation.BackgroundStrokeWidth;
        }

        public EvsanixIconShape? BackgroundShape
        {
            get => Implementation.BackgroundShape;
        }

        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
