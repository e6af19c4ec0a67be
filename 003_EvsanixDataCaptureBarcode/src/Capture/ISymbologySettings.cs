/*
 * Platform side of SymbologySettings.
 */
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Capture
{
    internal interface ISymbologySettings : IOwnedBy<SymbologySettings>
    {
        Symbology Symbology { get; }
        bool Enabled { get; set; }
        bool ColorInvertedEnabled { get; set; }
        Checksum Checksums { get; set; }
        /// <summary>
        /// EnabledExtensions has no setter. Extensions are switched one at a time with
        /// SetExtensionEnabled and checked with IsExtensionEnabled, while ActiveSymbolCounts is
        /// replaced as a whole collection of short values.
        /// </summary>
        ICollection<string> EnabledExtensions { get; }
        ICollection<short> ActiveSymbolCounts { get; set; }
        void SetExtensionEnabled(string extension, bool enabled);
        bool IsExtensionEnabled(string extension);
    }
}
