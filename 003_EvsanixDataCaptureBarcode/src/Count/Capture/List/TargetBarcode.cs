using Evsanix.DataCapture.Barcode.Count.Capture.List.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture.List;

public class TargetBarcode : global::System.IDisposable
{
    internal ITargetBarcode Implementation => this.native.Implementation;

    readonly PlatformSafeWrapper<ITargetBarcode> native;

    TargetBarcode(string data, int quantity)
    {
        var implementation = Container.Resolve<ITargetBarcode>((
            ("data", data),
            ("quantity", quantity)
        ));
        this.native = new PlatformSafeWrapper<ITargetBarcode>(implementation);
        implementation.SetOwner(this);
    }

    internal TargetBarcode(ITargetBarcode implementation)
    {
        implementation = ArgumentValidation.RequireNotNull(implementation);
        this.native = new PlatformSafeWrapper<ITargetBarcode>(implementation);
        this.native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Constructs a new object of <see cref="TargetBarcode"/>.
    /// </summary>
    /// <param name="data">Data of the barcode.</param>
    /// <param name="quantity">Quantity of the data item. Must be an integer equal to or greater than 1.</param>
    /// <returns> A <see cref="TargetBarcode"/>. </returns>
    public static TargetBarcode Create(string data, int quantity) => new TargetBarcode(data, quantity);

    /// <summary>
    /// Gets the data of the barcode.
    /// </summary>
    /// <returns> The barcode data. </returns>
    public string Data => this.Implementation.Data;

    /// <summary>
    /// Gets the quantity of the data item.
    /// </summary>
    /// <returns> The quantity. </returns>
    public int Quantity => this.Implementation.Quantity;

    /// <exclude/>
    public void Dispose()
    {
        if (this.native.HasValue)
        {
            this.native.Implementation.Dispose();
        }
    }
}
