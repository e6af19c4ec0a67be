/*
 * A selection type driven by taps, with freeze and tap behaviors and a switch for whether a double
 * tap freezes.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Internals;

internal interface IBarcodeSelectionTapSelection : IOwnedBy<BarcodeSelectionTapSelection>, IBarcodeSelectionType
{
    BarcodeSelectionFreezeBehavior FreezeBehavior { get; set; }
    BarcodeSelectionTapBehavior TapBehavior { get; set; }
    bool ShouldFreezeOnDoubleTap { get; set; }
}
