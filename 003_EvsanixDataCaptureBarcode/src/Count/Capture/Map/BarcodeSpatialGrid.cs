using Evsanix.DataCapture.Barcode.Count.Capture.Map.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture.Map;

/// <summary>
/// Contains the full spatial representation of all recognized barcodes.
/// </summary>
public class BarcodeSpatialGrid : global::System.IDisposable
{
    private readonly PlatformSafeWrapper<IBarcodeSpatialGrid> native;

    IBarcodeSpatialGrid Implementation => this.native.Implementation;

    internal BarcodeSpatialGrid(IBarcodeSpatialGrid implementation)
    {
        implementation = ArgumentValidation.RequireNotNull(implementation);
        this.native = new PlatformSafeWrapper<IBarcodeSpatialGrid>(implementation);
        this.native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Gets number of rows in the grid.
    /// </summary>
    /// <returns> The number of rows. </returns>
    public int Rows() => this.Implementation.Rows();

    /// <summary>
    /// Gets number of columns in the grid.
    /// </summary>
    /// <returns> The number of columns. </returns>
    public int Columns() => this.Implementation.Columns();

    /// <summary>
    /// Gets the grid element at the given row and column index.
    /// </summary>
    /// <param name="row"> The row index. </param>
    /// <param name="column"> The column index. </param>
    /// <returns> A <see cref="BarcodeSpatialGridElement"/>. </returns>
    public BarcodeSpatialGridElement ElementAt(int row, int column) =>
        this.Implementation.ElementAt(row, column);

    /// <summary>
    /// Gets the elements of a row given an index.
    /// </summary>
    /// <param name="index"> The row index. </param>
    /// <returns> A collection of <see cref="BarcodeSpatialGridElement"/>. </returns>
    public global::System.Collections.Generic.IList<BarcodeSpatialGridElement> Row(int index) =>
        this.Implementation.Row(index);

    /// <summary>
    /// Gets the elements of a column given an index.
    /// </summary>
    /// <param name="index"> The column index. </param>
    /// <returns> A collection of <see cref="BarcodeSpatialGridElement"/>. </returns>
    public global::System.Collections.Generic.IList<BarcodeSpatialGridElement> Column(int index) =>
        this.Implementation.Column(index);

    /// <summary>
    /// Gets the coordinates of a barcode in the grid given an element.
    /// </summary>
    /// <param name="element"> The grid element. </param>
    /// <returns> A collection of <see cref="Coordinate2d"/>. </returns>
    public global::System.Collections.Generic.IList<Coordinate2d> CoordinatesForElement(BarcodeSpatialGridElement element) =>
        this.Implementation.CoordinatesForElement(element);

    /// <exclude/>
    public void Dispose() => this.Implementation.Dispose();
}
