/*
 * Holds pick view presentation settings: the highlight style, loading dialog texts for picking and
 * unpicking, guideline and hint texts, visibility of the finish, pause and zoom buttons, the
 * hardware trigger switch and key code, and filter highlight settings.
 */
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Internals;

#pragma warning disable CS0108, CS0114

internal interface IBarcodePickViewSettings : IOwnedBy<BarcodePickViewSettings>
{
    IBarcodePickViewHighlightStyle HighlightStyle { get; set; }
    bool ShowLoadingDialog { get; set; }
    string LoadingDialogTextForPicking { get; set; }
    string LoadingDialogTextForUnpicking { get; set; }
    bool ShowGuidelines { get; set; }
    string InitialGuidelineText { get; set; }
    string MoveCloserGuidelineText { get; set; }
    bool ShowHints { get; set; }
    string OnFirstItemToPickFoundHintText { get; set; }
    string OnFirstItemPickCompletedHintText { get; set; }
    string OnFirstUnmarkedItemPickCompletedHintText { get; set; }
    string OnFirstItemUnpickCompletedHintText { get; set; }
    bool ShowFinishButton { get; set; }
    bool ShowPauseButton { get; set; }
    bool ShowZoomButton { get; set; }
    string TapShutterToPauseGuidelineText { get; set; }
    bool HardwareTriggerEnabled { get; set; }
    /// <summary>
    /// The key code is nullable, so having no key code can be expressed apart from any actual code
    /// value.
    /// </summary>
    int? HardwareTriggerKeyCode { get; set; }
    IBarcodeFilterHighlightSettings FilterHighlightSettings { get; set; }
}

#pragma warning restore CS0108, CS0114
