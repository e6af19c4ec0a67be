/*
 * Adapts a managed asynchronous highlight style provider to the Java provider interface, so Java
 * can request styles and receive each answer through a callback.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;

internal class BarcodePickViewHighlightStyleAsyncProviderRedirector :
    global::Java.Lang.Object,
    BarcodePickViewHighlightStyleAsyncProviderProxy
{
    public IBarcodePickViewHighlightStyleAsyncProvider Provider { get; }

    public BarcodePickViewHighlightStyleAsyncProviderRedirector(
        IBarcodePickViewHighlightStyleAsyncProvider provider
    )
    {
        Provider = ArgumentValidation.RequireNotNull(provider, nameof(provider));
    }

    public void StyleForRequest(
        BarcodePickViewHighlightStyleRequestProxy requestProxy,
        BarcodePickViewHighlightStyleAsyncCallbackProxy callbackProxy
    )
    {
        var request = new BarcodePickViewHighlightStyleRequest(requestProxy);

        // Blocks the calling Java thread until the managed task finishes, so the callback runs
        // before StyleForRequest returns.
        var response = Provider.StyleForRequestAsync(request).GetAwaiter().GetResult();

        // A null response, or one whose implementation is not the Java proxy type, reaches the
        // callback as null.
        var responseProxy = response?.Implementation as BarcodePickViewHighlightStyleResponseProxy;
        callbackProxy.OnDataProxy(responseProxy);
    }
}
