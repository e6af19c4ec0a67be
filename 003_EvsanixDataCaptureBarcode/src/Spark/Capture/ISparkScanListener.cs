/*
 * Receives barcode-scanned and session-updated callbacks, and each is given the scan mode, its
 * session and the frame data.
 */
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Barcode.Spark.Capture;

public interface ISparkScanListener
{
    void OnBarcodeScanned(SparkScan sparkScan, SparkScanSession session, IFrameData frameData);

    void OnSessionUpdated(SparkScan sparkScan, SparkScanSession session, IFrameData frameData);
}
