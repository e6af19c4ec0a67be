using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android;
using Evsanix.DataCapture.Barcode.Spark.UI;

namespace Evsanix.DataCapture.Barcode.Extensions.Android
{
    /// <summary>Conversions between the Java binding values and the SDK's public ones.</summary>
    internal static class Extensions
    {
        /// <summary>The public state of the Java enum constant of the same name (ACTIVE → Active).</summary>
        public static SparkScanViewState FromNative(this SparkScanViewStateProxy state) =>
            System.Enum.Parse<SparkScanViewState>(state.Name().Replace("_", ""), ignoreCase: true);

        /// <summary>The Java enum constant of the same name (ToPick → TO_PICK).</summary>
        public static BarcodePickStateProxy ToNative(this BarcodePickState state) => state.ToString() switch
        {
            "Ignore" => BarcodePickStateProxy.Ignore,
            "Picked" => BarcodePickStateProxy.Picked,
            "ToPick" => BarcodePickStateProxy.ToPick,
            _ => BarcodePickStateProxy.Unknown,
        };
    }
}
