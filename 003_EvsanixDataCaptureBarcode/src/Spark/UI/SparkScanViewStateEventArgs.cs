using System;

namespace Evsanix.DataCapture.Barcode.Spark.UI;

/// <summary>
/// Arguments passed to the ViewStateChanged event of the <see cref="SparkScanView"/>.
/// </summary>
public class SparkScanViewStateEventArgs : EventArgs
{
    /// <summary>
    /// Creates a new instance of <see cref="SparkScanViewStateEventArgs"/>.
    /// </summary>
    public SparkScanViewStateEventArgs(SparkScanViewState state)
    {
        State = state;
    }

    /// <summary>
    /// The current <see cref="SparkScanViewState"/>.
    /// </summary>
    public SparkScanViewState State { get; }
}
