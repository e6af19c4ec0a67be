using System;

namespace Evsanix.DataCapture.Barcode.Spark.UI;

/// <summary>
/// Arguments passed to event handlers of the <see cref="SparkScanView"/>.
/// </summary>
public class SparkScanViewEventArgs : EventArgs
{
    /// <summary>
    /// Creates a new instance of <see cref="SparkScanViewEventArgs"/>.
    /// </summary>
    public SparkScanViewEventArgs(SparkScanView view)
    {
        View = view;
    }

    /// <summary>
    /// The current <see cref="SparkScanView"/>.
    /// </summary>
    public SparkScanView View { get; }
}
