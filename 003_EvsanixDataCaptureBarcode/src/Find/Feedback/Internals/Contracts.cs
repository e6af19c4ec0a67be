/*
 * Platform sides of the Find.Feedback API classes, resolved through Container.
 */
using Evsanix.DataCapture.Barcode.Find.Feedback;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Feedback;
using System;

namespace Evsanix.DataCapture.Barcode.Find.Feedback.Internals
{
    internal interface IBarcodeFindFeedback : IOwnedBy<BarcodeFindFeedback>
    {
        Evsanix.DataCapture.Core.Common.Feedback.Feedback Found { get; set; }

        Evsanix.DataCapture.Core.Common.Feedback.Feedback ItemListUpdated { get; set; }
    }

    internal interface IBarcodeFindFeedbackStatic
    {
        BarcodeFindFeedback GetDefaultFeedback();

        void RegisterDefaultFeedbackProvider(Func<BarcodeFindFeedback> provider);
    }
}
