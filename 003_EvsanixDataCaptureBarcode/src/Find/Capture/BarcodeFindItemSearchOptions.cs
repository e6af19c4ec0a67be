/*
 * Wraps a platform search-options object that holds the barcode data to look for and exposes that
 * data read-only. Both constructors end with the same three steps: get an implementation, wrap it
 * in a PlatformSafeWrapper, then set this instance as its owner. Dispose forwards to the
 * implementation only when the wrapper reports a value.
 */
using Evsanix.DataCapture.Barcode.Find.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Find.Capture
{
    /// <summary>
    /// BarcodeFindItemSearchOptions to be used for searching.
    /// </summary>
    public class BarcodeFindItemSearchOptions : IDisposable
    {
        readonly PlatformSafeWrapper<IBarcodeFindItemSearchOptions> native;

        internal IBarcodeFindItemSearchOptions Implementation { get => native.Implementation; }

        /// <summary>
        /// Wraps an existing implementation; RequireNotNull rejects a null argument before anything
        /// is wrapped.
        /// </summary>
        internal BarcodeFindItemSearchOptions(IBarcodeFindItemSearchOptions implementation)
        {
            var wrapped = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            native = new PlatformSafeWrapper<IBarcodeFindItemSearchOptions>(wrapped);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeFindItemSearchOptions"/> class.
        /// </summary>
        /// <param name="barcodeData">Barcode data (e.g. "4062338036975").</param>
        public BarcodeFindItemSearchOptions(string barcodeData)
        {
            // The key comes from nameof, so it reads "barcodeData"; the value is passed on
            // unchecked, null included.
            var arguments = new Dictionary<string, object>
            {
                { nameof(barcodeData), barcodeData },
            };

            var wrapped = Container.Resolve<IBarcodeFindItemSearchOptions>(arguments);
            native = new PlatformSafeWrapper<IBarcodeFindItemSearchOptions>(wrapped);
            native.Implementation.SetOwner(this);
        }


        /// <summary>
        /// Barcode data (e.g. 4062338036975).
        /// </summary>
        public string BarcodeData { get => Implementation.BarcodeData; }

        public void Dispose()
        {
            if (native.HasValue)
            {
                Implementation.Dispose();
            }
        }
    }
}
