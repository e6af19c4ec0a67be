namespace Evsanix.DataCapture.Barcode.Spark.UI
{
    /// <summary>
    /// A scanning mode of <see cref="SparkScanView" />: <see cref="SparkScanScanningModeDefault" /> or
    /// <see cref="SparkScanScanningModeTarget" />.
    /// </summary>
    public interface ISparkScanScanningMode
    {
    }
}
