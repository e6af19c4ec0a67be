using Evsanix.DataCapture.Barcode;
using Evsanix.DataCapture.Barcode.Batch.Capture;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;

namespace ObdeVio.Tests;

// Job 20: the barcode SDK's context, camera and batch mode, joined through its registrar, run up to
// the licence check, which the engine's stand-in always refuses.
public class BarcodeSdkTests
{
    [Fact]
    public async Task BatchScanningStopsAtTheLicenceRefusal()
    {
        EvsanixBarcodeCapture.Initialize();
        var context = DataCaptureContext.ForLicenseKey("ANY-KEY");
        StatusChangedEventArgs refused = null;
        context.StatusChanged += (_, e) => refused = e;

        var camera = Camera.GetDefaultCamera(BarcodeBatch.RecommendedCameraSettings);
        await context.SetFrameSourceAsync(camera);
        var settings = BarcodeBatchSettings.Create();
        var batch = BarcodeBatch.Create(context, settings);
        await camera.SwitchToDesiredStateAsync(FrameSourceState.On);

        Assert.NotNull(refused);
        Assert.False(refused.Status.IsValid);
        Assert.Null(context.LicenseInfo);
        Assert.True(batch.Enabled);
    }
}
