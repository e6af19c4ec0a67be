/*
 * Mini preview sizes: regular or expanded, numbered explicitly 0 and 1.
 */
namespace Evsanix.DataCapture.Barcode.Spark.UI;

public enum SparkScanMiniPreviewSize
{
    Regular = 0,
    Expanded = 1
}
