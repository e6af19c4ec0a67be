/*
 * Builds a Java success result from managed status items and the enabled and disabled messages.
 * The callback wrapper later sends it to Java.
 */
using System.Collections.Generic;
using System.Linq;
using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI.Platform.Android
{
    internal class BarcodeCountStatusResultSuccessProxyWrapper : IBarcodeCountStatusResultSuccess
    {
        public BarcodeCountStatusResultSuccess Owner { get; set; }

        public BarcodeCountStatusResultProxy Proxy { get; }

        public BarcodeCountStatusResultSuccessProxyWrapper(
            IList<BarcodeCountStatusItem> statusList,
            string statusModeEnabledMessage,
            string statusModeDisabledMessage)
        {
            // Each item's Implementation is cast to BarcodeCountStatusItemProxy in list order; any
            // other type throws InvalidCastException.
            var statusProxyArray = statusList
                .Select(i => (BarcodeCountStatusItemProxy)i.Implementation).ToArray();
            Proxy = BarcodeCountStatusResultSuccessProxy.CreateProxy(statusProxyArray,
                statusModeEnabledMessage, statusModeDisabledMessage);

        }

        /// <summary>
        /// Releases the Java result proxy that the constructor created.
        /// </summary>
        public void Dispose()
        {
            Proxy.Dispose();
        }
    }
}
