/*
 * Declares access to the default selection feedback.
 */
namespace Evsanix.DataCapture.Barcode.Selection.Feedback.Internals;

public interface IBarcodeSelectionFeedbackStatic
{
    BarcodeSelectionFeedback GetDefaultFeedback();
}
