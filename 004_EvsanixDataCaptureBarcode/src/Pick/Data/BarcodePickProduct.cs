/*
 * Product with an identifier and a quantity to pick, backed by an Android proxy resolved through
 * Container from a factory the static constructor registers. Both properties read through to that
 * proxy rather than holding their own copies.
 */
using Evsanix.DataCapture.Barcode.Pick.Data.Internals;
using Evsanix.DataCapture.Common.Internals;
using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Pick.Data {
  public class BarcodePickProduct : IDisposable {
    static BarcodePickProduct() {
      Container.Register<IBarcodePickProduct>("BarcodePickProduct", p => {
        var identifier = (string)p["identifier"];
        // The constructor stores quantityToPick boxed as an int, so this unboxing cast matches it.
        var quantityToPick = (int)p["quantityToPick"];
        return new Barcode.Pick.Data.Platform.Android.BarcodePickProductProxy(identifier, quantityToPick);
      });
    }

    internal IBarcodePickProduct Implementation {
      get;
      private set;
    }
    
    public BarcodePickProduct(string identifier, int quantityToPick) {
      Implementation = Container.Resolve<IBarcodePickProduct>(nameof(BarcodePickProduct), new Dictionary<string, object>() { {"identifier", identifier}, {"quantityToPick", quantityToPick} });
      Implementation.Owner = this;
    }
    /// <summary>
    /// Values come from the proxy on each read, not from fields here.
    /// </summary>
    public string Identifier => Implementation.Identifier;
    public int QuantityToPick => Implementation.QuantityToPick;

    public void Dispose() {
      ((IDisposable)Implementation).Dispose();
    }
  }
}
