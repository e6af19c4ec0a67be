/*
 * Holds toast settings: an enabled switch, background and text colors, and message texts for
 * target and continuous mode changes, pause, zoom, torch and which way the camera faces.
 */
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Spark.UI.Internals;

internal interface ISparkScanToastSettings : IOwnedBy<SparkScanToastSettings>
{
    bool ToastEnabled { get; set; }
    /// <summary>
    /// The colors are nullable, so a color can be left unset, which is different from any actual
    /// color value.
    /// </summary>
    Color? ToastBackgroundColor { get; set; }
    Color? ToastTextColor { get; set; }
    string TargetModeEnabledMessage { get; set; }
    string TargetModeDisabledMessage { get; set; }
    string ContinuousModeEnabledMessage { get; set; }
    string ContinuousModeDisabledMessage { get; set; }
    string ScanPausedMessage { get; set; }
    string ZoomedInMessage { get; set; }
    string ZoomedOutMessage { get; set; }
    string TorchEnabledMessage { get; set; }
    string TorchDisabledMessage { get; set; }
    string UserFacingCameraEnabledMessage { get; set; }
    string WorldFacingCameraEnabledMessage { get; set; }
}
