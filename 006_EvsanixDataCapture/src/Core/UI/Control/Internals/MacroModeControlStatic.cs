/*
 * Stores three registered callbacks that produce the default auto, off and on bitmaps for the
 * macro mode control. Each getter throws InvalidOperationException while its callback is
 * unregistered; otherwise it calls the callback anew on every read. Registration must therefore
 * come before the first read.
 */
using System;
using Android.Graphics;
using Evsanix.DataCapture.Core.UI.Control;

namespace Evsanix.DataCapture.Core.UI.Control.Internals
{
    internal class MacroModeControlStatic : IMacroModeControlStatic
    {
        private Func<Bitmap>? defaultAutoImage;
        private Func<Bitmap>? defaultOffImage;
        private Func<Bitmap>? defaultOnImage;

        /// <inheritdoc />
        public Bitmap DefaultAutoImage
        {
            get
            {
                if (defaultAutoImage == null)
                {
                    throw new InvalidOperationException("Default auto image not set");
                }

                // Each read invokes the callback, so whether callers get a shared or a fresh
                // bitmap depends on the provider.
                return defaultAutoImage();
            }
        }

        /// <inheritdoc />
        public Bitmap DefaultOffImage
        {
            get
            {
                if (defaultOffImage == null)
                {
                    throw new InvalidOperationException("Default off image not set");
                }

                return defaultOffImage();
            }
        }

        /// <inheritdoc />
        public Bitmap DefaultOnImage
        {
            get
            {
                if (defaultOnImage == null)
                {
                    throw new InvalidOperationException("Default on image not set");
                }

                return defaultOnImage();
            }
        }

        /// <inheritdoc />
        public void RegisterDefaultAutoImage(Func<Bitmap> provider)
        {
            // There is no null check here, so registering null leaves the matching getter throwing
            // as if nothing was registered. A later registration replaces the earlier one.
            defaultAutoImage = provider;
        }

        /// <inheritdoc />
        public void RegisterDefaultOffImage(Func<Bitmap> provider)
        {
            defaultOffImage = provider;
        }

        /// <inheritdoc />
        public void RegisterDefaultOnImage(Func<Bitmap> provider)
        {
            defaultOnImage = provider;
        }
    }
}
