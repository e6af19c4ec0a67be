using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Filter.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Filter.Capture
{
    /// <summary>
    /// Configuration object for the barcode filter.
    /// </summary>
    public class BarcodeFilterSettings : IDisposable
    {
        readonly PlatformSafeWrapper<IBarcodeFilterSettings> native;

        IBarcodeFilterSettings Implementation { get => native.Implementation; }

        internal BarcodeFilterSettings(IBarcodeFilterSettings implementation)
        {
            var wrapped = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            native = new PlatformSafeWrapper<IBarcodeFilterSettings>(wrapped);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Symbologies excluded from the filter.
        /// </summary>
        public ICollection<Symbology> ExcludedSymbologies { get => Implementation.ExcludedSymbologies; set => Implementation.ExcludedSymbologies = value; }

        /// <summary>
        /// Regex that allows you to filter out individual barcodes.
        /// </summary>
        public String ExcludedCodesRegex { get => Implementation.ExcludedCodesRegex; set => Implementation.ExcludedCodesRegex = value; }

        /// <summary>
        /// Dictionary of <see cref="Symbology"/> symbol counts to exclude from the filter. If a symbology is not present in the dictionary,
        /// all symbols are excluded for this symbology. Otherwise only the specified count(s) are excluded.
        /// </summary>
        public IDictionary<Symbology, ICollection<short>> ExcludedSymbolCounts { get => Implementation.ExcludedSymbolCounts; set => Implementation.ExcludedSymbolCounts = value; }

        /// <summary>
        /// Indicates to exclude EAN-13 or UPC-A 13 digit symbologies.
        /// </summary>
        public bool ExcludeEan13 { get => Implementation.ExcludeEan13; set => Implementation.ExcludeEan13 = value; }

        /// <summary>
        /// Indicates to exclude UPC-A 12 digit symbology.
        /// </summary>
        public bool ExcludeUpca { get => Implementation.ExcludeUpca; set => Implementation.ExcludeUpca = value; }

        public void Dispose()
        {
            if (native.HasValue)
            {
                Implementation.Dispose();
            }
        }
    }
}
