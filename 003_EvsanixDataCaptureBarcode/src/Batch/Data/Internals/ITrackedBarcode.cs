/*
 * Platform side of a TrackedBarcode.
 */
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;

namespace Evsanix.DataCapture.Barcode.Batch.Data.Internals
{
    /// <summary>
    /// GetAnchorPosition maps an Anchor to a Point, so UI code can place content at a chosen spot
    /// of the barcode without working with the Location quadrilateral itself.
    /// </summary>
    internal interface ITrackedBarcode : IOwnedBy<TrackedBarcode>
    {
        Quadrilateral Location { get; }
        int Identifier { get; }
        Barcode.Data.Barcode Barcode { get; }
        Point GetAnchorPosition(Anchor anchor);
    }
}
