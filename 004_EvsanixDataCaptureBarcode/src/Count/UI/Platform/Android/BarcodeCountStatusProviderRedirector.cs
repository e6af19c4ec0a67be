/*
 * Accepts status requests from the Java side and redirects them to a managed
 * IBarcodeCountStatusProvider. Barcodes are wrapped as TrackedBarcode, and the callback is wrapped
 * so the provider can answer with managed results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;
using JObject = Java.Lang.Object;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI.Platform.Android
{
    internal class BarcodeCountStatusProviderRedirector : JObject, IBarcodeCountStatusProviderProxy
    {
        /// <summary>
        /// Managed provider that handles every request; it is non-null after construction.
        /// </summary>
        private IBarcodeCountStatusProvider redirector;

        public BarcodeCountStatusProviderRedirector(IBarcodeCountStatusProvider redirector) : base()
        {
            this.redirector = ArgumentValidation.RequireNotNull(redirector, "redirector");
        }

        public void OnStatusRequestedProxy(
            IList<TrackedBarcodeProxy> barcodes,
            BarcodeCountStatusProviderCallbackProxy callback)
        {
            // Each TrackedBarcodeProxy becomes a new TrackedBarcode in a fresh list, in the same
            // order. The callback is wrapped per request.
            redirector.OnStatusRequested(barcodes.Select(i => new TrackedBarcode(i)).ToList(),
                new BarcodeCountStatusProviderCallbackWrapper(callback));
        }
    }
}
