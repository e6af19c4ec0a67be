/*
 * Adapts a managed asynchronous custom view provider to the Java provider interface and answers
 * each request through the callback it was given.
 */
using System.Threading.Tasks;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;

internal class BarcodePickViewHighlightStyleCustomViewProviderRedirector :
	global::Java.Lang.Object,
	IBarcodePickViewHighlightStyleCustomViewProviderProxy
{
    public IBarcodePickViewHighlightStyleCustomViewProvider Provider { get; }

    public BarcodePickViewHighlightStyleCustomViewProviderRedirector(
        IBarcodePickViewHighlightStyleCustomViewProvider provider
    )
    {
        Provider = ArgumentValidation.RequireNotNull(provider, nameof(provider));
    }

    public void CustomViewForRequest(
        BarcodePickViewHighlightStyleRequestProxy requestProxy,
        IBarcodePickViewHighlightStyleCustomViewAsyncCallback callbackProxy
    )
    {
        // Returns to Java at once; the request is wrapped and the provider awaited on a
        // thread-pool thread, and the callback runs later.
        _ = Task.Run(async () =>
        {
            var request = new BarcodePickViewHighlightStyleRequest(requestProxy);

            // With ConfigureAwait(false) the callback runs on whatever thread completes the task,
            // not on a captured context.
            var response = await Provider.CustomViewForRequestAsync(request)
                .ConfigureAwait(false);

            var responseProxy = response?.Implementation as BarcodePickViewHighlightStyleCustomViewResponseProxy;
            callbackProxy.OnData(responseProxy);
        });
    }
}
