using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Internals;

internal interface IBarcodeSelectionAutoSelectionStrategy : IOwnedBy<BarcodeSelectionAutoSelectionStrategy>
{
}

internal interface IBarcodeSelectionManualSelectionStrategy : IOwnedBy<BarcodeSelectionManualSelectionStrategy>
{
}
