/*
 * Platform sides of the Filter.Capture API classes, resolved through Container.
 */
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Filter.Capture;
using Evsanix.DataCapture.Common.Internals;
using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Filter.Capture.Internals
{
    internal interface IBarcodeFilterSettings : IOwnedBy<BarcodeFilterSettings>
    {
        ICollection<Symbology> ExcludedSymbologies { get; set; }

        string ExcludedCodesRegex { get; set; }

        IDictionary<Symbology, ICollection<short>> ExcludedSymbolCounts { get; set; }

        bool ExcludeEan13 { get; set; }

        bool ExcludeUpca { get; set; }
    }
}
