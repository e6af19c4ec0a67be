/*
 * Declares the barcode selection mode, which is also a data capture mode: update events, feedback,
 * an optional point of interest, async settings, listeners, reset, camera freeze and unfreeze, and
 * select, unselect and count calls.
 */
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Selection.Feedback;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using IDataCaptureMode = Evsanix.DataCapture.Core.Capture.IDataCaptureMode;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Internals;

internal interface IBarcodeSelection : IOwnedBy<BarcodeSelection>, IDataCaptureMode
{
    event EventHandler<BarcodeSelectionEventArgs> SessionUpdated;
    event EventHandler<BarcodeSelectionEventArgs> SelectionUpdated;

    BarcodeSelectionFeedback Feedback { get; set; }
    PointWithUnit? PointOfInterest { get; set; }
    Task ApplySettingsAsync(BarcodeSelectionSettings settings);
    void AddListener(IBarcodeSelectionListener listener);
    void RemoveListener(IBarcodeSelectionListener listener);
    void Reset();
    void UnfreezeCamera();
    void FreezeCamera();
    void SelectUnselectedBarcodes();
    void SelectAimedBarcode();
    void SetSelectBarcodeEnabled(Barcode.Data.Barcode barcode, bool enabled);
    void UnselectBarcodes(IList<Barcode.Data.Barcode> barcodes);
    void IncreaseCountForBarcodes(IList<Barcode.Data.Barcode> barcodes);
}
