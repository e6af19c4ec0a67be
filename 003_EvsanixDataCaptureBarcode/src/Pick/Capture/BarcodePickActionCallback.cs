/*
 * Wraps a callback implementation that the internal constructor requires to be non-null, and
 * forwards one boolean result to it through OnFinish.
 */
using System;
using Evsanix.DataCapture.Barcode.Pick.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture;

public class BarcodePickActionCallback : IDisposable
{
    private readonly PlatformSafeWrapper<IBarcodePickActionCallback> native;
    private IBarcodePickActionCallback Implementation => native.Implementation;

    internal BarcodePickActionCallback(IBarcodePickActionCallback implementation)
    {
        var impl = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
        native = new PlatformSafeWrapper<IBarcodePickActionCallback>(impl);
        native.SetOwner(this);
    }

    public void OnFinish(bool result) => Implementation.OnFinish(result);

    /// <summary>
    /// Disposes the implementation only while the wrapper still reports holding a value.
    /// </summary>
    public void Dispose()
    {
        if (native.HasValue)
        {
            ((IDisposable)native.Implementation).Dispose();
        }
    }
}
