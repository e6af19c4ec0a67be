/*
 * Supplies the default highlight brush through a registered callback. It throws
 * InvalidOperationException until one is registered, and re-registering replaces the earlier
 * callback.
 */
using System;

namespace Evsanix.DataCapture.Barcode.UI.Overlay.Internals
{
    internal class BarcodeCaptureOverlayStatic : IBarcodeCaptureOverlayStatic
    {
        private Func<Core.UI.Style.Brush>? defaultBrushProvider;

        public Core.UI.Style.Brush GetDefaultBrush()
        {
            if (defaultBrushProvider == null)
            {
                throw new InvalidOperationException("Default brush provider not registered");
            }

            // The callback runs on each call, so no brush is cached here.
            return defaultBrushProvider!.Invoke();
        }

        public void RegisterDefaultBrushProvider(Func<Core.UI.Style.Brush> provider)
        {
            defaultBrushProvider = provider;
        }
    }
}
