/*
 * Exposes a pick scanning session's picked and scanned item data as two string collections.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture;

internal interface IBarcodePickScanningSession : IOwnedBy<BarcodePickScanningSession>
{
    ICollection<string> PickedItems { get; }
    ICollection<string> ScannedItems { get; }
}
