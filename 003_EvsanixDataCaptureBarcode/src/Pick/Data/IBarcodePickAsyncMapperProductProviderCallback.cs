/*
 * Maps item data strings to product identifiers and answers through the supplied callback object.
 */
namespace Evsanix.DataCapture.Barcode.Pick.Data;

public interface IBarcodePickAsyncMapperProductProviderCallback
{
    void ProductIdentifierForItems(IList<string> itemsData, BarcodePickProductProviderCallback callback);
}
