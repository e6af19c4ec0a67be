/*
 * Turns a managed status result into its Java proxy and passes it to the Java callback's
 * onStatusReady.
 */
using System;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI.Platform.Android
{
    internal class BarcodeCountStatusProviderCallbackWrapper : IBarcodeCountStatusProviderCallback
    {
        /// <summary>
        /// Java callback that receives every result; it is set once in the constructor.
        /// </summary>
        private BarcodeCountStatusProviderCallbackProxy callbackProxy;

        public BarcodeCountStatusProviderCallbackWrapper(
            BarcodeCountStatusProviderCallbackProxy callbackProxy)
        {
            // Rejects a null proxy at construction, so OnStatusReady never has to check for one.
            this.callbackProxy = ArgumentValidation.RequireNotNull(callbackProxy,
                "callbackProxy");
        }

        public void OnStatusReady(IBarcodeCountStatusResult statusResult)
        {
            // Each result kind carries a wrapper in Implementation that holds the Java proxy. Any
            // other result type throws InvalidOperationException before Java is called.
            BarcodeCountStatusResultProxy resultProxy = statusResult switch
            {
                BarcodeCountStatusResultAbort abort => ((BarcodeCountStatusResultAbortProxyWrapper)abort.Implementation).Proxy,
                BarcodeCountStatusResultError error => ((BarcodeCountStatusResultErrorProxyWrapper)error.Implementation).Proxy,
                BarcodeCountStatusResultSuccess success => ((BarcodeCountStatusResultSuccessProxyWrapper)success.Implementation).Proxy,
                _ => throw new InvalidOperationException($"Type: {statusResult.GetType().Name} is not valid."),
            };
            // Exactly one Java call is made per OnStatusReady, with the unwrapped result.
            callbackProxy.OnStatusReadyProxy(resultProxy);
        }
    }
}
