/*
 * Public product provider that resolves a platform implementation through Container and forwards
 * calls to it. The static constructor registers a factory before any instance exists. Each
 * instance constructor resolves it with the products and callback, and the factory builds an
 * Android proxy from them.
 */
using Evsanix.DataCapture.Barcode.Pick.Data.Internals;
using Evsanix.DataCapture.Common.Internals;
using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Pick.Data {
  public class BarcodePickAsyncMapperProductProvider : IBarcodePickProductProvider, IDisposable {
    static BarcodePickAsyncMapperProductProvider() {
      Container.Register<IBarcodePickAsyncMapperProductProvider>("BarcodePickAsyncMapperProductProvider", p => {
        // These keys must match the dictionary keys built in the instance constructor, or the
        // lookup fails.
        var productsToPick = (ICollection<BarcodePickProduct>)p["productsToPick"];
        var callback = (IBarcodePickAsyncMapperProductProviderCallback)p["callback"];
        return Barcode.Pick.Data.Platform.Android.BarcodePickAsyncMapperProductProviderProxy.Create(productsToPick, callback);
      });
    }

    internal IBarcodePickAsyncMapperProductProvider Implementation {
      get;
      private set;
    }
    
    public BarcodePickAsyncMapperProductProvider(ICollection<BarcodePickProduct> productsToPick, IBarcodePickAsyncMapperProductProviderCallback callback) {
      // nameof yields the same string the static constructor registered, so renaming the class
      // keeps them in step.
      Implementation = Container.Resolve<IBarcodePickAsyncMapperProductProvider>(nameof(BarcodePickAsyncMapperProductProvider), new Dictionary<string, object>() { {"productsToPick", productsToPick}, {"callback", callback} });
      Implementation.Owner = this;
    }

    public void UpdateProductList(ICollection<BarcodePickProduct> products) {
      // Null products are rejected here before reaching the implementation.
      Implementation.UpdateProductList(ArgumentValidation.RequireNotNull(products, "products", nameof(UpdateProductList)));
    }

    /// <summary>
    /// The cast throws InvalidCastException if the resolved implementation does not implement
    /// IDisposable.
    /// </summary>
    public void Dispose() {
      ((IDisposable)Implementation).Dispose();
    }
  }
}
