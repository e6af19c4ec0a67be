/*
 * Declares the scan mode contract: barcode-scanned and session-updated events, an enabled switch,
 * license info, async settings application, and adding and removing listeners.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Spark.Capture.Internals;

internal interface ISparkScan : IOwnedBy<SparkScan>
{
    event EventHandler<SparkScanEventArgs> BarcodeScanned;
    event EventHandler<SparkScanEventArgs> SessionUpdated;

    bool Enabled { get; set; }
    SparkScanLicenseInfo SparkScanLicenseInfo { get; }
    Task ApplySettingsAsync(SparkScanSettings settings);
    void AddListener(ISparkScanListener listener);
    void RemoveListener(ISparkScanListener listener);
}
