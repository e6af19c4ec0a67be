/*
 * View states: active, error, idle, inactive and initial, numbered 0 through 4 in that order.
 */
namespace Evsanix.DataCapture.Barcode.Spark.UI;

public enum SparkScanViewState
{
    Active = 0,
    Error = 1,
    Idle = 2,
    Inactive = 3,
    Initial = 4
}
