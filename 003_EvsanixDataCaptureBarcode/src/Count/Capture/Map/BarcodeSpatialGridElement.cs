using Evsanix.DataCapture.Barcode.Count.Capture.Map.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture.Map;

using Barcode = Evsanix.DataCapture.Barcode.Data.Barcode;

/// <summary>
/// Interface representing the spatial grid element that contains a main barcode and, optionally, a subordinate barcode.
/// </summary>
public class BarcodeSpatialGridElement : global::System.IDisposable
{
    private readonly PlatformSafeWrapper<IBarcodeSpatialGridElement> native;

    internal IBarcodeSpatialGridElement Implementation => this.native.Implementation;

    internal BarcodeSpatialGridElement(IBarcodeSpatialGridElement implementation)
    {
        implementation = ArgumentValidation.RequireNotNull(implementation);
        this.native = new PlatformSafeWrapper<IBarcodeSpatialGridElement>(implementation);
        this.native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Gets the main barcode.
    /// </summary>
    /// <returns> A <see cref="Barcode"/>. </returns>
    public global::Evsanix.DataCapture.Barcode.Data.Barcode MainBarcode => this.Implementation.MainBarcode;

    /// <summary>
    /// Gets the subordinate barcode.
    /// </summary>
    /// <returns> A <see cref="Barcode"/>. </returns>
    public global::Evsanix.DataCapture.Barcode.Data.Barcode SubBarcode => this.Implementation.SubBarcode;

    /// <exclude/>
    public void Dispose() => this.Implementation.Dispose();
}
