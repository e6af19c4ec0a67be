/*
 * Gives read access to the tracked and added item collections of a session implementation supplied
 * through an internal constructor. Dispose releases that implementation while the wrapper still
 * holds it.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Pick.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture;

public class BarcodePickSession : IDisposable
{
    private readonly PlatformSafeWrapper<IBarcodePickSession> native;
    private IBarcodePickSession Implementation => native.Implementation;

    internal BarcodePickSession(IBarcodePickSession implementation)
    {
        var impl = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
        native = new PlatformSafeWrapper<IBarcodePickSession>(impl);
        native.SetOwner(this);
    }

    /// <summary>
    /// Each collection is fetched from the implementation on every read; this class keeps no state
    /// besides the wrapper.
    /// </summary>
    public ICollection<string> TrackedItems => Implementation.TrackedItems;
    public ICollection<string> AddedItems => Implementation.AddedItems;

    public void Dispose()
    {
        if (native.HasValue)
        {
            ((IDisposable)native.Implementation).Dispose();
        }
    }
}
