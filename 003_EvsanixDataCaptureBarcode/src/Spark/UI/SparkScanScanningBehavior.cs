/*
 * Scanning behaviors: single or continuous, numbered explicitly 0 and 1.
 */
namespace Evsanix.DataCapture.Barcode.Spark.UI;

public enum SparkScanScanningBehavior
{
    Single = 0,
    Continuous = 1
}
