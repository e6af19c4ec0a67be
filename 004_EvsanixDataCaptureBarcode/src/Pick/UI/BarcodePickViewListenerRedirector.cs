/*
 * Forwards each pick-view lifecycle callback, unchanged, to one listener held for this object's
 * lifetime; extending Java.Lang.Object lets the native layer invoke it.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI;

internal class BarcodePickViewListenerRedirector : Java.Lang.Object, IBarcodePickViewListenerProxy
{
    private readonly IBarcodePickViewListener redirector;

    public BarcodePickViewListenerRedirector(IBarcodePickViewListener redirector)
    {
        // Checking once here lets the forwarding methods skip null checks, so a missing listener
        // fails at construction.
        this.redirector = ArgumentValidation.RequireNotNull(redirector, nameof(redirector));
    }

    public void OnFreezed(BarcodePickView view)
    {
        redirector.OnFreezed(view);
    }

    public void OnPaused(BarcodePickView view)
    {
        redirector.OnPaused(view);
    }

    public void OnStarted(BarcodePickView view)
    {
        redirector.OnStarted(view);
    }

    public void OnStopped(BarcodePickView view)
    {
        redirector.OnStopped(view);
    }
}
