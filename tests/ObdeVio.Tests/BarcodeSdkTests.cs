using Evsanix.DataCapture.Barcode;
using Evsanix.DataCapture.Barcode.Batch.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Find.Capture;
using Evsanix.DataCapture.Barcode.Find.UI;
using Evsanix.DataCapture.Barcode.Find.UI.Maui;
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
using MauiBarcodeFindView = Evsanix.DataCapture.Barcode.Find.UI.Maui.BarcodeFindView;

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

    class FindListener : IBarcodeFindListener { }

    // The find mode is the SDK's own JNI peer: its settings, items, listeners and events go through it, and its view drives it.
    [Fact]
    public async Task FindModeAndItsViewRunOnTheSdksPeer()
    {
        var app = MauiApp.CreateBuilder().UseEvsanixBarcode(b => b.AddBarcodeFindView()).Build();
        var settings = new BarcodeFindSettings();
        settings.EnableSymbology(Symbology.Ean13Upca, true);
        var find = new BarcodeFind(settings);
        var listener = new FindListener();
        EventHandler started = (_, _) => { };
        find.SearchStarted += started;
        find.AddListener(listener);
        find.SetItemList(new[] { new BarcodeFindItem(new BarcodeFindItemSearchOptions("5201234567890"), null) });
        await find.ApplySettingsAsync(settings);
        var view = new MauiBarcodeFindView();
        view.SetValue(MauiBarcodeFindView.DataCaptureContextProperty, DataCaptureContext.ForLicenseKey("ANY-KEY"));
        view.SetValue(MauiBarcodeFindView.BarcodeFindProperty, find);
        view.SetValue(MauiBarcodeFindView.BarcodeFindViewSettingsProperty, new BarcodeFindViewSettings());

        var handler = view.ToHandler(new MauiContext(app.Services));
        view.StartSearching();
        find.SearchStarted -= started;
        find.RemoveListener(listener);

        Assert.IsType<BarcodeFindViewMauiWrapper>(handler.PlatformView);
    }
}
