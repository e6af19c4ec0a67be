/*
 * Holds the core feedback used for selection, with a getter and a setter.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Feedback.Internals;

internal interface IBarcodeSelectionFeedback : IOwnedBy<BarcodeSelectionFeedback>
{
    Core.Common.Feedback.Feedback Selection { set; get; }
}
