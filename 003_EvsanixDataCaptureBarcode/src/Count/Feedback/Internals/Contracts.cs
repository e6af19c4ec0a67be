/*
 * Platform sides of the Count.Feedback API classes, resolved through Container.
 */
using Evsanix.DataCapture.Barcode.Count.Feedback;
using Evsanix.DataCapture.Barcode.Count.UI;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Feedback;

namespace Evsanix.DataCapture.Barcode.Count.Feedback.Internals
{
    /// <summary>
    /// Success and Failure are separate settable Feedback values, so each outcome can be given its
    /// own feedback.
    /// </summary>
    internal interface IBarcodeCountFeedback : IOwnedBy<BarcodeCountFeedback>
    {
        Core.Common.Feedback.Feedback Success { get; set; }

        Core.Common.Feedback.Feedback Failure { get; set; }
    }

    /// <summary>
    /// The registration takes a Func&lt;BarcodeCountFeedback&gt; delegate rather than a stored
    /// feedback value.
    /// </summary>
    internal interface IBarcodeCountFeedbackStatic
    {
        BarcodeCountFeedback GetDefaultFeedback();

        void RegisterDefaultFeedbackProvider(Func<BarcodeCountFeedback> provider);
    }
}
