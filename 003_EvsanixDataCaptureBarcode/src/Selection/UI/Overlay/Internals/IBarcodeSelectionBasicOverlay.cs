/*
 * Declares the basic selection overlay, which is also a data capture overlay: tracked, aimed,
 * selected and selecting brushes, guide and hint switches, a viewfinder, a style, a frozen
 * background color, hint text setters, and brush providers for aimed and tracked barcodes.
 */
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Viewfinder;

namespace Evsanix.DataCapture.Barcode.Selection.UI.Overlay.Internals;

internal interface IBarcodeSelectionBasicOverlay
    : IOwnedBy<BarcodeSelectionBasicOverlay>, IDataCaptureOverlay
{
    Brush TrackedBrush { get; set; }
    Brush AimedBrush { get; set; }
    Brush SelectedBrush { get; set; }
    Brush SelectingBrush { get; set; }
    bool ShouldShowScanAreaGuides { get; set; }
    bool ShouldShowHints { get; set; }
    IViewfinder Viewfinder { get; }
    /// <summary>
    /// Style has no setter, unlike the brushes, so it cannot be changed through this interface.
    /// </summary>
    BarcodeSelectionBasicOverlayStyle Style { get; }
    Color FrozenBackgroundColor { get; set; }
    void ClearSelectedBarcodeBrushes();
    void SetTextForSelectOrDoubleTapToFreezeHint(string text);
    void SetTextForTapToSelectHint(string text);
    void SetTextForDoubleTapToUnfreezeHint(string text);
    void SetTextForTapAnywhereToSelectHint(string text);
    void SetTextForAimToSelectAutoHint(string text);
    void SetAimedBarcodeBrushProvider(IBarcodeSelectionBrushProvider brushProvider);
    void SetTrackedBarcodeBrushProvider(IBarcodeSelectionBrushProvider brushProvider);
}
