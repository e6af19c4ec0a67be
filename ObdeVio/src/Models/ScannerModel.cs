using Evsanix.DataCapture.Barcode.Batch.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;
using ObdeVio.Data;

namespace ObdeVio.Models;

/// <summary>The barcode SDK's objects that the scanning screens share: the capture context, the camera as its frame source,
/// and batch mode (many barcodes tracked at once) that MatrixScanViewModel listens to.</summary>
public class ScannerModel
{
    // The app holds no licence key for the scanning engine: the context is created without one and the engine refuses it.
    const string LicenseKey = "";
    static ScannerModel instance;
    public static ScannerModel Instance => instance ??= new ScannerModel();

    public DataCaptureContext DataCaptureContext { get; }
    public Camera CurrentCamera { get; }
    public BarcodeBatch BarcodeTracking { get; }

    ScannerModel()
    {
        DataCaptureContext = DataCaptureContext.ForLicenseKey(LicenseKey);
        DataCaptureContext.StatusChanged += (s, e) =>
        {
            if (!e.Status.IsValid) AppConstants._firebaseCrashlyticsService.Log(new InvalidOperationException($"Scanner {e.Status.Code}: {e.Status.Message}"));
        };
        CurrentCamera = Camera.GetDefaultCamera(BarcodeBatch.RecommendedCameraSettings);
        if (CurrentCamera != null) _ = DataCaptureContext.SetFrameSourceAsync(CurrentCamera);
        var settings = BarcodeBatchSettings.Create();
        settings.EnableSymbologies(new[] { Symbology.Ean13Upca, Symbology.Ean8, Symbology.Upce, Symbology.Code128, Symbology.Qr });
        BarcodeTracking = BarcodeBatch.Create(DataCaptureContext, settings);
    }
}
