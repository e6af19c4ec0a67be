/*
 * Holds the provider behind Brush.TransparentBrush, which the platform sets through
 * RegisterTransparentBrushProvider.
 */
using System;

#pragma warning disable CA1043

namespace Evsanix.DataCapture.Core.UI.Style.Internals
{
    class BrushStatic : IBrushStatic
    {
        // ! ! ! DO NOT RENAME VARIABLE: USED BY EXPLICITY REGISTRATION (SEE <see cref="IBrushStatic"></see>)
        Func<Brush> transparentBrushProvider;

        public Brush GetTransparentBrush()
        {
            // Reading before registration throws rather than returning null.
            if (this.transparentBrushProvider == null)
            {
                throw new InvalidOperationException("TransparentBrush provider not registered");
            }

            return this.transparentBrushProvider();
        }

        public void RegisterTransparentBrushProvider(Func<Brush> brushProvider)
        {
            // A later call replaces the provider, and passing null makes reads throw again.
            this.transparentBrushProvider = brushProvider;
        }
    }
}
