/*
 * Builds a Java error result from managed status items and messages. The callback wrapper later
 * sends that proxy to Java.
 */
using System.Collections.Generic;
using System.Linq;
using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI.Platform.Android
{
    internal sealed class BarcodeCountStatusResultErrorProxyWrapper : IBarcodeCountStatusResultError
    {
        public BarcodeCountStatusResultError Owner { get; set; }

        public BarcodeCountStatusResultProxy Proxy { get; }

        public BarcodeCountStatusResultErrorProxyWrapper(
            IList<BarcodeCountStatusItem> statusList,
            string errorMessage,
            string statusModeDisabledMessage)
        {
            // Every item's Implementation must be a BarcodeCountStatusItemProxy, or the cast
            // throws InvalidCastException; item order is kept.
            var statusItemProxies = statusList.Select(i =>
                (BarcodeCountStatusItemProxy)i.Implementation).ToList();
            Proxy = BarcodeCountStatusResultErrorProxy.CreateProxy(
                statusItemProxies, errorMessage, statusModeDisabledMessage);
        }

        /// <summary>
        /// Releases the Java result proxy created in the constructor.
        /// </summary>
        public void Dispose()
        {
            Proxy.Dispose();
        }
    }
}
