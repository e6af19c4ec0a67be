/*
 * Declares the pick mode contract: a session-updated event, add and remove pairs for scanning
 * listeners and general listeners, and select, confirm and cancel actions on an item found by its
 * data string.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture.Internals;

internal interface IBarcodePick : IOwnedBy<BarcodePick>
{
    event EventHandler<SessionUpdatedEventArgs> SessionUpdated;

    void AddScanningListener(IBarcodePickScanningListener listener);
    void RemoveScanningListener(IBarcodePickScanningListener listener);
    void AddListener(IBarcodePickListener listener);
    void RemoveListener(IBarcodePickListener listener);
    Task<BarcodePickAction> SelectItemWithDataAsync(string data);
    void ConfirmActionForItemWithData(string data);
    void CancelActionForItemWithData(string data);
}
