/*
 * Asynchronously produces a highlight style response for a given highlight style request.
 */
namespace Evsanix.DataCapture.Barcode.Pick.UI;

public interface IBarcodePickViewHighlightStyleAsyncProvider
{
    Task<BarcodePickViewHighlightStyleResponse> StyleForRequestAsync(BarcodePickViewHighlightStyleRequest request);
}
