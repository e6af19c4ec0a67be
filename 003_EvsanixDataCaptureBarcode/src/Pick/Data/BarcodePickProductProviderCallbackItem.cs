/*
 * Pairs an item's data string with a product identifier inside an implementation resolved from the
 * Container, for use by product-provider callbacks. Its Dispose method releases that
 * implementation while the wrapper still holds it.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Pick.Data.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Data;

public class BarcodePickProductProviderCallbackItem : IDisposable
{
    private readonly PlatformSafeWrapper<IBarcodePickProductProviderCallbackItem> native;
    internal IBarcodePickProductProviderCallbackItem Implementation => native.Implementation;

    public BarcodePickProductProviderCallbackItem(string itemData, string productIdentifier)
    {
        // Neither string goes through RequireNotNull here; both reach the container by key exactly
        // as given.
        IBarcodePickProductProviderCallbackItem impl = Container.Resolve<IBarcodePickProductProviderCallbackItem>(new Dictionary<string, object>
        {
            { "itemData", itemData },
            { "productIdentifier", productIdentifier }
        });
        
        native = new PlatformSafeWrapper<IBarcodePickProductProviderCallbackItem>(impl);
        native.SetOwner(this);
    }

    /// <summary>
    /// Both properties read back from the implementation rather than from fields of this class.
    /// </summary>
    public string ItemData => Implementation.ItemData;

    public string ProductIdentifier => Implementation.ProductIdentifier;

    /// <summary>
    /// Disposes the implementation only while the wrapper still holds one.
    /// </summary>
    public void Dispose()
    {
        if (native.HasValue)
        {
            ((IDisposable)native.Implementation).Dispose();
        }
    }
}
