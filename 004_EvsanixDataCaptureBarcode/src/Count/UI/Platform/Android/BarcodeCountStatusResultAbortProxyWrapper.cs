/*
 * Builds a Java abort result from an error message and keeps it for the callback wrapper to pass
 * on.
 */
using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI.Platform.Android
{
    internal sealed class BarcodeCountStatusResultAbortProxyWrapper : IBarcodeCountStatusResultAbort
    {
        public BarcodeCountStatusResultAbort Owner { get; set; }

        public BarcodeCountStatusResultProxy Proxy { get; }

        public BarcodeCountStatusResultAbortProxyWrapper(string errorMessage)
        {
            // The Java proxy is created eagerly, once per wrapper.
            Proxy = BarcodeCountStatusResultAbortProxy.CreateProxy(errorMessage);
        }

        public void Dispose()
        {
            // Releases the Java result proxy.
            Proxy.Dispose();
        }
    }
}
