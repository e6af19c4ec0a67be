/*
 * Wraps a native targeted scanning-mode object built from the two behaviors converted to native
 * form. The getters convert the native values back on each access rather than caching them.
 * Dispose releases the wrapped object.
 */
using Evsanix.DataCapture.Barcode.Extensions.Android;
using Evsanix.DataCapture.Barcode.Spark.Capture;
using Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android;
using Evsanix.DataCapture.Barcode.Spark.UI.Internals;
using Evsanix.DataCapture.Barcode.Spark.UI.Platform.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Spark.UI.Platform.Android;
internal class SparkScanScanningModeTargetProxy : ISparkScanScanningModeTarget
{
    public SparkScanScanningModeTarget Owner { get; set; }

    private readonly SparkScanScanningModeProxy.Target proxyInstance;

    /// <summary>
    /// Typed as the base proxy while the getters read the Target-typed field, but both name the one
    /// object created in the constructor.
    /// </summary>
    public SparkScanScanningModeProxy Proxy => proxyInstance;

    public SparkScanScanningModeTargetProxy(SparkScanScanningBehavior scanningBehavior, SparkScanPreviewBehavior previewBehavior)
    {
        proxyInstance = new SparkScanScanningModeProxy.Target(scanningBehavior.ToNative(), previewBehavior.ToNative());
    }

    public SparkScanScanningBehavior ScanningBehavior => proxyInstance.ScanningBehaviorProxy.FromNative();

    public SparkScanPreviewBehavior PreviewBehavior => proxyInstance.PreviewBehaviorProxy.FromNative();

    public void Dispose()
    {
        Proxy.Dispose();
    }
}
