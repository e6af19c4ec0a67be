/*
 * Platform side of a decoded Barcode.
 */
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Buffer;
using Evsanix.DataCapture.Core.Common.Geometry;

namespace Evsanix.DataCapture.Barcode.Data.Internals
{
    internal interface IBarcode : IOwnedBy<Barcode>
    {
        Symbology Symbology { get; }
        string Data { get; }
        byte[] RawData { get; }
        string AddOnData { get; }
        string CompositeData { get; }
        byte[] CompositeRawData { get; }
        IList<EncodingRange> EncodingRanges { get; }
        Quadrilateral Location { get; }
        bool Gs1DataCarrier { get; }
        CompositeFlag CompositeFlag { get; }
        bool ColorInverted { get; }
        int SymbolCount { get; }
        uint FrameId { get; }
    }
}
