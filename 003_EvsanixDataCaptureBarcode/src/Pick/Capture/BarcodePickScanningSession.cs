/*
 * Gives read access to the picked and scanned item collections of a session implementation
 * supplied through an internal constructor. Dispose releases that implementation while the wrapper
 * still holds it.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture;

public class BarcodePickScanningSession : IDisposable
{
    private readonly PlatformSafeWrapper<IBarcodePickScanningSession> native;
    private IBarcodePickScanningSession Implementation => native.Implementation;

    internal BarcodePickScanningSession(IBarcodePickScanningSession implementation)
    {
        var impl = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
        native = new PlatformSafeWrapper<IBarcodePickScanningSession>(impl);
        native.SetOwner(this);
    }

    /// <summary>
    /// Both collections come straight from the implementation on every read, with no local copy
    /// kept here.
    /// </summary>
    public ICollection<string> PickedItems => Implementation.PickedItems;
    public ICollection<string> ScannedItems => Implementation.ScannedItems;

    public void Dispose()
    {
        if (native.HasValue)
        {
            ((IDisposable)native.Implementation).Dispose();
        }
    }
}
