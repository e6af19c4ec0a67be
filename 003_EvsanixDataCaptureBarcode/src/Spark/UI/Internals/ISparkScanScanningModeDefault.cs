/*
 * Exposes the scanning behavior and preview behavior of the default scanning mode, both read-only.
 */
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Barcode.Spark.UI;

namespace Evsanix.DataCapture.Barcode.Spark.UI.Internals;

internal interface ISparkScanScanningModeDefault : IOwnedBy<SparkScanScanningModeDefault>
{
    SparkScanScanningBehavior ScanningBehavior { get; }
    SparkScanPreviewBehavior PreviewBehavior { get; }
}
