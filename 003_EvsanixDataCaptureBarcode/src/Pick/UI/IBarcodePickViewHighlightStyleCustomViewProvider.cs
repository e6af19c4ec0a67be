/*
 * Asynchronously answers a highlight style request with a custom view response.
 */
namespace Evsanix.DataCapture.Barcode.Pick.UI;

public interface IBarcodePickViewHighlightStyleCustomViewProvider
{
    Task<BarcodePickViewHighlightStyleCustomViewResponse> CustomViewForRequestAsync(
        BarcodePickViewHighlightStyleRequest request);
}
