/*
 * Wraps a native default scanning-mode object. The constructor converts both behaviors to native
 * form once. The two getters read the values back from the native object and convert them again on
 * every access. Dispose releases that native object.
 */
using Evsanix.DataCapture.Barcode.Extensions.Android;
using Evsanix.DataCapture.Barcode.Spark.Capture;
using Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android;
using Evsanix.DataCapture.Barcode.Spark.UI.Internals;
using Evsanix.DataCapture.Barcode.Spark.UI.Platform.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Spark.UI.Platform.Android;
internal class SparkScanScanningModeDefaultProxy : ISparkScanScanningModeDefault
{
    public SparkScanScanningModeDefault Owner { get; set; }

    /// <summary>
    /// Assigned only in the constructor and never replaced, so Proxy and both getters always refer
    /// to the same native instance.
    /// </summary>
    private readonly SparkScanScanningModeProxy.Default proxyInstance;

    public SparkScanScanningModeProxy Proxy => proxyInstance;

    public SparkScanScanningModeDefaultProxy(SparkScanScanningBehavior scanningBehavior, SparkScanPreviewBehavior previewBehavior)
    {
        proxyInstance = new SparkScanScanningModeProxy.Default(scanningBehavior.ToNative(), previewBehavior.ToNative());
    }

    public SparkScanScanningBehavior ScanningBehavior => proxyInstance.ScanningBehaviorProxy.FromNative();

    public SparkScanPreviewBehavior PreviewBehavior => proxyInstance.PreviewBehaviorProxy.FromNative();

    public void Dispose()
    {
        Proxy.Dispose();
    }
}
