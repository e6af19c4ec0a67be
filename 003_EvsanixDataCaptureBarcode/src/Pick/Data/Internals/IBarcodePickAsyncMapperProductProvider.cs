/*
 * Declares a product provider whose product list is updated from a passed collection of products.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Data.Internals;

internal interface IBarcodePickAsyncMapperProductProvider : IOwnedBy<BarcodePickAsyncMapperProductProvider>
{
    void UpdateProductList(ICollection<BarcodePickProduct> products);
}
