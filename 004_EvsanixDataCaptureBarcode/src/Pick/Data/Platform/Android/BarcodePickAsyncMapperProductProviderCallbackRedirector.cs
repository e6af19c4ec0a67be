/*
 * Adapts a public async-mapper callback to the proxy interface that native code invokes. Deriving
 * from Java.Lang.Object lets the instance cross the Java boundary. Each request wraps the native
 * result callback in the public BarcodePickProductProviderCallback type before forwarding it.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Pick.Data;
using Evsanix.DataCapture.Common.Internals;
namespace Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android
{
    internal class BarcodePickAsyncMapperProductProviderCallbackRedirector : Java.Lang.Object, IBarcodePickAsyncMapperProductProviderCallbackProxy
    {
        private readonly IBarcodePickAsyncMapperProductProviderCallback redirector;
        public BarcodePickAsyncMapperProductProviderCallbackRedirector(IBarcodePickAsyncMapperProductProviderCallback redirector)
        {
            this.redirector = ArgumentValidation.RequireNotNull(redirector, "redirector", ".ctor");
        }
        
        public void ProductIdentifierForItems(IList<string> itemsData, BarcodePickProductProviderCallbackProxy callback)
        {
            // A new wrapper is created per request, so the user code receives a fresh callback
            // object each time.
            redirector.ProductIdentifierForItems(itemsData, new BarcodePickProductProviderCallback(callback));
        }
    }
}
