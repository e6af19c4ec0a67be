/*
 * Preview behaviors: default or persistent, numbered explicitly 0 and 1.
 */
namespace Evsanix.DataCapture.Barcode.Spark.UI;

public enum SparkScanPreviewBehavior
{
    Default = 0,
    Persistent = 1
}
