/*
 * Aimer behaviors: toggle selection or repeat selection, numbered explicitly 0 and 1.
 */
namespace Evsanix.DataCapture.Barcode.Selection.Capture;

public enum BarcodeSelectionAimerBehavior
{
    ToggleSelection = 0,
    RepeatSelection = 1
}
