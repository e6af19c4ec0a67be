/*
 * Describes success feedback as a read-only visual color, brush and core feedback, without the
 * message and resume delay that error feedback has.
 */
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Spark.Feedback.Internal;

internal interface ISparkScanBarcodeSuccessFeedback : IOwnedBy<SparkScanBarcodeSuccessFeedback>
{
    Color VisualFeedbackColor { get; }
    Brush Brush { get; }
    Core.Common.Feedback.Feedback Feedback { get; }
}
