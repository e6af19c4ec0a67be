/*
 * Returns the feedback to use for a given barcode.
 */
namespace Evsanix.DataCapture.Barcode.Spark.Feedback;

public interface ISparkScanFeedbackDelegate
{
    SparkScanBarcodeFeedback GetFeedbackForBarcode(Barcode.Data.Barcode barcode);
}
