/*
 * Sizing rules for pick status icons, all stored on a platform object. The public constructor
 * resolves a fresh implementation, while the internal one wraps an implementation that already
 * exists and rejects null. Dispose releases the implementation only while the wrapper holds one.
 */
using System;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class BarcodePickStatusIconSettings : IDisposable
    {
        private readonly PlatformSafeWrapper<Internals.IBarcodePickStatusIconSettings> native;

        internal Internals.IBarcodePickStatusIconSettings Implementation => native.Implementation;

        internal BarcodePickStatusIconSettings(Internals.IBarcodePickStatusIconSettings implementation)
        {
            var nonNullImplementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            native = new PlatformSafeWrapper<Internals.IBarcodePickStatusIconSettings>(nonNullImplementation);
            native.SetOwner(this);
        }

        public BarcodePickStatusIconSettings()
        {
            var impl = Container.Resolve<Internals.IBarcodePickStatusIconSettings>();
            native = new PlatformSafeWrapper<Internals.IBarcodePickStatusIconSettings>(impl);
            native.SetOwner(this);
        }

        /// <summary>
        /// None of the three sizing values is checked here: a MinSize above MaxSize, zero or
        /// negative numbers all reach the implementation unchanged.
        /// </summary>
        public float RatioToHighlightSize
        {
            get => Implementation.RatioToHighlightSize;
            set => Implementation.RatioToHighlightSize = value;
        }

        public int MinSize
        {
            get => Implementation.MinSize;
            set => Implementation.MinSize = value;
        }

        public int MaxSize
        {
            get => Implementation.MaxSize;
            set => Implementation.MaxSize = value;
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
