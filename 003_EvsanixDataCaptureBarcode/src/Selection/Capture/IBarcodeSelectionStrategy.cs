namespace Evsanix.DataCapture.Barcode.Selection.Capture;

/// <summary>
/// How an aimer selection picks barcodes: automatically or manually.
/// </summary>
public interface IBarcodeSelectionStrategy : IDisposable
{
}
