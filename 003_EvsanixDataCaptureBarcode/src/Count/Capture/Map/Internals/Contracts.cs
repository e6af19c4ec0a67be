/*
 * Platform sides of the Count.Capture.Map API classes, resolved through Container.
 */
using Evsanix.DataCapture.Barcode.Count.Capture.Map;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture.Map.Internals
{
    /// <summary>
    /// Rows and Columns are methods, not properties. ElementAt takes the row first, then the
    /// column, and Row and Column return a whole line of elements by index.
    /// </summary>
    internal interface IBarcodeSpatialGrid : IOwnedBy<BarcodeSpatialGrid>
    {
        int Rows();

        int Columns();

        BarcodeSpatialGridElement ElementAt(int row, int column);

        global::System.Collections.Generic.IList<BarcodeSpatialGridElement> Row(int index);

        global::System.Collections.Generic.IList<BarcodeSpatialGridElement> Column(int index);

        /// <summary>
        /// Returns a list, so one element can map to more than one grid coordinate.
        /// </summary>
        global::System.Collections.Generic.IList<Coordinate2d> CoordinatesForElement(BarcodeSpatialGridElement element);
    }

    /// <summary>
    /// Each grid element pairs a main barcode with a sub barcode, both read-only here.
    /// </summary>
    internal interface IBarcodeSpatialGridElement : IOwnedBy<BarcodeSpatialGridElement>
    {
        Data.Barcode MainBarcode { get; }

        Data.Barcode SubBarcode { get; }
    }
}
