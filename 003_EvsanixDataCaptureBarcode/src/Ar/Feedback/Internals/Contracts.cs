/*
 * Platform sides of the Ar.Feedback API classes, resolved through Container.
 */
using Evsanix.DataCapture.Barcode.Ar.Feedback;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Feedback;

namespace Evsanix.DataCapture.Barcode.Ar.Feedback.Internals
{
    /// <summary>
    /// Scanned and Tapped are separate settable Feedback values, so each event can have its own
    /// feedback, and either can be swapped after the object exists.
    /// </summary>
    internal interface IBarcodeArFeedback : IOwnedBy<BarcodeArFeedback>
    {
        Core.Common.Feedback.Feedback Scanned { get; set; }

        Core.Common.Feedback.Feedback Tapped { get; set; }
    }

    /// <summary>
    /// Default feedback is registered as a Func&lt;BarcodeArFeedback&gt; delegate, not as a stored
    /// BarcodeArFeedback instance.
    /// </summary>
    internal interface IBarcodeArFeedbackStatic
    {
        void RegisterDefaultFeedbackProvider(Func<BarcodeArFeedback> provider);

        BarcodeArFeedback GetDefaultFeedback();
    }
}
