/*
 * Exposes selection state: newly selected, newly unselected and all selected barcodes, a long
 * frame sequence id, an int last processed frame id, a count for each barcode, and a reset.
 */
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Internals;

internal interface IBarcodeSelectionSession : IOwnedBy<BarcodeSelectionSession>
{
    IList<Barcode.Data.Barcode> NewlySelectedBarcodes { get; }
    IList<Barcode.Data.Barcode> NewlyUnselectedBarcodes { get; }
    IList<Barcode.Data.Barcode> SelectedBarcodes { get; }
    long FrameSequenceId { get; }
    int LastProcessedFrameId { get; }
    void Reset();
    int GetCount(Barcode.Data.Barcode barcode);
}
