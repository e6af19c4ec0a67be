/*
 * Platform sides of the Feedback API classes, resolved through Container.
 */
using Evsanix.DataCapture.Barcode.Feedback;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Feedback;
using System;

namespace Evsanix.DataCapture.Barcode.Feedback.Internals
{
    internal interface IBarcodeCaptureFeedback : IOwnedBy<BarcodeCaptureFeedback>
    {
        Evsanix.DataCapture.Core.Common.Feedback.Feedback Success { get; set; }
    }

    internal interface IBarcodeCaptureFeedbackStatic
    {
        BarcodeCaptureFeedback GetDefaultFeedback();
    }
}
