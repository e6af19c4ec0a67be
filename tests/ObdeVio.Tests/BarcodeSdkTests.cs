using Evsanix.DataCapture.Barcode;
using Evsanix.DataCapture.Barcode.Batch.Capture;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Barcode.Spark.Capture;
using Evsanix.DataCapture.Barcode.Spark.UI;
using Evsanix.DataCapture.Barcode.Spark.UI.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Platform;
using MauiSparkScanView = Evsanix.DataCapture.Barcode.Spark.UI.Maui.SparkScanView;

namespace ObdeVio.Tests;

// Job 20: the barcode SDK's context, camera and batch mode, joined through its registrar, run up to
// the licence check, which the engine's stand-in always refuses; its MAUI views get their handlers
// and Android views through UseEvsanixBarcode.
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

    [Fact]
    public void SparkScanViewRegisteredByUseEvsanixBarcodeGetsItsAndroidView()
    {
        var app = MauiApp.CreateBuilder().UseEvsanixBarcode(b => b.AddSparkScanView()).Build();
        var view = new MauiSparkScanView();
        view.SetValue(MauiSparkScanView.DataCaptureContextProperty, DataCaptureContext.ForLicenseKey("ANY-KEY"));
        view.SetValue(MauiSparkScanView.SparkScanProperty, new SparkScan(new SparkScanSettings()));
        view.SetValue(MauiSparkScanView.SparkScanViewSettingsProperty, new SparkScanViewSettings());

        var handler = view.ToHandler(new MauiContext(app.Services));

        Assert.IsType<SparkScanViewHandler>(handler);
        Assert.IsType<SparkScanViewMauiWrapper>(handler.PlatformView);
    }
}
