namespace Evsanix.DataCapture.Barcode.Data
{
    /// <summary>
    /// Presets that SparkScanSettings can be created with; they combine as flags.
    /// </summary>
    [System.Flags]
    public enum CapturePreset
    {
        None = 0
    }
}
