/*
 * Platform sides of the Data API classes, resolved through Container.
 */
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Data.Internals
{
    internal interface IArucoDictionary : IOwnedBy<ArucoDictionary>
    {
    }

    internal interface IArucoMarker : IOwnedBy<ArucoMarker>
    {
        int Size { get; }

        byte[] Data { get; }
    }

    internal interface ILocalizedOnlyBarcode : IOwnedBy<LocalizedOnlyBarcode>
    {
        Evsanix.DataCapture.Core.Common.Geometry.Quadrilateral Location { get; }

        uint FrameId { get; }
    }

    internal interface ISymbologyDescription : IOwnedBy<SymbologyDescription>
    {
        string Identifier { get; }

        string ReadableName { get; }

        Range ActiveSymbolCountRange { get; }

        Range DefaultSymbolCountRange { get; }

        ICollection<string> SupportedExtensions { get; }

        Symbology Symbology { get; }

        bool IsAvailable { get; }

        bool IsColorInvertible { get; }
    }

    internal interface ISymbologyDescriptionStatic
    {
        ICollection<SymbologyDescription> GetAll();
    }
}
