using Evsanix.DataCapture.Barcode.Count.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture;

/// <summary>
/// Indicates a point on a grid that represents the relative coordinates of a barcode.
/// </summary>
public class Coordinate2d : global::System.IDisposable
{
    private readonly PlatformSafeWrapper<ICoordinate2d> native;

    ICoordinate2d Implementation => this.native.Implementation;

    internal Coordinate2d(ICoordinate2d implementation)
    {
        implementation = ArgumentValidation.RequireNotNull(implementation);
        this.native = new PlatformSafeWrapper<ICoordinate2d>(implementation);
        this.native.Implementation.SetOwner(this);
    }
    /// <summary>
    /// Constructs a new coordinate.
    /// </summary>
    /// <param name="x"> The x coordinate. </param>
    /// <param name="y"> The y coordinate. </param>
    public Coordinate2d(int x, int y)
    {
        var implementation = Container.Resolve<ICoordinate2d>
        ((
            ("x", x),
            ("y", y)
        ));
        this.native = new PlatformSafeWrapper<ICoordinate2d>(implementation);
        this.native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Gets the horizontal coordinate.
    /// </summary>
    /// <returns> The horizontal coordinate. </returns>
    public int X => this.Implementation.X;

    /// <summary>
    /// Gets the vertical coordinate.
    /// </summary>
    /// <returns> The vertical coordinate. </returns>
    public int Y => this.Implementation.Y;

    /// <exclude/>
    public void Dispose() => this.Implementation.Dispose();
}
