/*
 * Item pairing raw item data with a product identifier, built like the other data types. A static
 * factory registration creates an Android proxy from the two strings, and the getters read the
 * values back from that proxy.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Pick.Data.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Data {
  public class BarcodePickProductProviderCallbackItem : IDisposable {
    static BarcodePickProductProviderCallbackItem() {
      Container.Register<IBarcodePickProductProviderCallbackItem>("BarcodePickProductProviderCallbackItem", p => {
        // Keys must match the dictionary built in the instance constructor below.
        var itemData = (string)p["itemData"];
        var productIdentifier = (string)p["productIdentifier"];
        return Barcode.Pick.Data.Platform.Android.BarcodePickProductProviderCallbackItemProxy.CreateProxy(itemData, productIdentifier);
      });
    }

    internal IBarcodePickProductProviderCallbackItem Implementation {
      get;
      private set;
    }
    
    public BarcodePickProductProviderCallbackItem(string itemData, string productIdentifier) {
      // Both strings go into the dictionary unchecked, so null values reach the proxy factory as
      // they are.
      Implementation = Container.Resolve<IBarcodePickProductProviderCallbackItem>(nameof(BarcodePickProductProviderCallbackItem), new Dictionary<string, object>() { {"itemData", itemData}, {"productIdentifier", productIdentifier} });
      Implementation.Owner = this;
    }
    /// <summary>
    /// Both getters delegate to the proxy on each read.
    /// </summary>
    public string ItemData => Implementation.ItemData;
    public string ProductIdentifier => Implementation.ProductIdentifier;

    public void Dispose() {
      ((IDisposable)Implementation).Dispose();
    }
  }
}
