/*
 * A selection type driven by aiming, with a selection strategy and an aimer behavior, and
 * disposable through IBarcodeSelectionType.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Internals;

internal interface IBarcodeSelectionAimerSelection : IOwnedBy<BarcodeSelectionAimerSelection>, IBarcodeSelectionType
{
    IBarcodeSelectionStrategy SelectionStrategy { get; set; }
    BarcodeSelectionAimerBehavior AimerBehavior { get; set; }
}
