/*
 * Status icon appearance, obtainable only through the static factories because the class is
 * abstract and its constructor internal. Both factories hand their arguments to an invoker that is
 * resolved lazily from Container on first use, and the invoker returns the finished style.
 */
using System;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public abstract class BarcodePickStatusIconStyle
    {
        /// <summary>
        /// The true flag makes the Lazy thread-safe, so concurrent first calls resolve the invoker
        /// only once.
        /// </summary>
        private static readonly Lazy<IBarcodePickStatusIconStyleInvoker> 
            Invoker = new Lazy<IBarcodePickStatusIconStyleInvoker>(Container.Resolve<IBarcodePickStatusIconStyleInvoker>, true);

        private readonly PlatformSafeWrapper<Internals.IBarcodePickStatusIconStyle> native;

        internal Internals.IBarcodePickStatusIconStyle Implementation => native.Implementation;
        
        internal BarcodePickStatusIconStyle(Internals.IBarcodePickStatusIconStyle implementation)
        {
            var nonNullImplementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            native = new PlatformSafeWrapper<Internals.IBarcodePickStatusIconStyle>(nonNullImplementation);
            native.SetOwner(this);
        }
        
        public static BarcodePickStatusIconStyle WithIcon(Android.Graphics.Bitmap icon, string text)
        {
            return Invoker.Value.WithIcon(icon, text);
        }
        
        /// <summary>
        /// The text goes along with the two colours without a null check here.
        /// </summary>
        public static BarcodePickStatusIconStyle WithColors(Android.Graphics.Color iconColor, Android.Graphics.Color iconBackgroundColor, string text)
        {
            return Invoker.Value.WithColors(iconColor, iconBackgroundColor, text);
        }

        public void Dispose()
        {
            if (native.HasValue)
            {
                native.Implementation.Dispose();
            }
        }
    }
}
