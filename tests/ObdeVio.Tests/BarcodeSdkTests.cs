using System.Collections.Generic;
using System.Linq;
using Evsanix.DataCapture.Barcode;
using Evsanix.DataCapture.Barcode.Ar.Capture;
using Evsanix.DataCapture.Barcode.Batch.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Find.Capture;
using Evsanix.DataCapture.Barcode.Find.UI;
using Evsanix.DataCapture.Barcode.Find.UI.Maui;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Feedback;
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

    // A page subscribes to the find view's finish button in its constructor, before the view has a handler; a tap on the
    // button (the native view's event) then reaches it.
    [Fact]
    public void FinishTapReachesASubscriberAddedBeforeTheHandler()
    {
        var app = MauiApp.CreateBuilder().UseEvsanixBarcode(b => b.AddBarcodeFindView()).Build();
        var view = new MauiBarcodeFindView();
        view.SetValue(MauiBarcodeFindView.DataCaptureContextProperty, DataCaptureContext.ForLicenseKey("ANY-KEY"));
        view.SetValue(MauiBarcodeFindView.BarcodeFindProperty, new BarcodeFind(new BarcodeFindSettings()));
        view.SetValue(MauiBarcodeFindView.BarcodeFindViewSettingsProperty, new BarcodeFindViewSettings());
        FinishButtonTappedEventArgs finished = null;
        view.FinishButtonTapped += (_, e) => finished = e;

        var handler = view.ToHandler(new MauiContext(app.Services));
        Android.Views.View native = ((BarcodeFindViewMauiWrapper)handler.PlatformView).Owner;
        RaiseEvent(native, "FinishButtonTapped", new FinishButtonTappedEventArgs(new List<BarcodeFindItem>()));

        Assert.NotNull(finished);
    }

    // What a caller sets on the find mode, its settings and the AR mode's feedback is kept by the engine's side of their
    // JNI peers and read back: the default feedback customised, a symbology enabled or given its counts, enabled, context.
    [Fact]
    public void FindAndArPeersKeepWhatACallerSets()
    {
        EvsanixBarcodeCapture.Initialize();
        var context = DataCaptureContext.ForLicenseKey("ANY-KEY");
        var settings = new BarcodeFindSettings();
        settings.EnableSymbology(Symbology.Ean13Upca, true);
        settings.GetSymbologySettings(Symbology.Code128).ActiveSymbolCounts = new HashSet<short> { 6, 8 };
        var find = new BarcodeFind(settings);
        find.Enabled = false;
        context.AddMode(find);
        find.Feedback.Found = new Feedback(Vibration.DefaultVibration);
        var ar = new BarcodeAr(context, new BarcodeArSettings());
        ar.Feedback.Scanned = new Feedback(Vibration.DefaultVibration);

        Assert.Equal(new[] { Symbology.Ean13Upca }, settings.EnabledSymbologies);
        Assert.True(settings.GetSymbologySettings(Symbology.Ean13Upca).Enabled);
        Assert.Equal(new short[] { 6, 8 }, settings.GetSymbologySettings(Symbology.Code128).ActiveSymbolCounts.Order());
        Assert.False(find.Enabled);
        Assert.Same(context, find.Context);
        Assert.Null(find.Feedback.Found.Sound);
        Assert.Null(ar.Feedback.Scanned.Sound);
        Assert.NotNull(ar.Feedback.Tapped.Sound);
    }

    // The position overload takes null settings, as its nullable parameter allows: the camera comes without them.
    [Fact]
    public void CameraForAPositionTakesNullSettings()
    {
        EvsanixBarcodeCapture.Initialize();

        var camera = Camera.GetCamera(CameraPosition.UserFacing, null);

        Assert.Equal(CameraPosition.UserFacing, camera.Position);
    }

    // A handler on the spark scan's SessionUpdated hears the engine's session update (the peer's event).
    [Fact]
    public void SparkScanSessionUpdateReachesItsSubscriber()
    {
        EvsanixBarcodeCapture.Initialize();
        var sparkScan = new SparkScan(new SparkScanSettings());
        SparkScanEventArgs updated = null;
        sparkScan.SessionUpdated += (_, e) => updated = e;

        var peer = typeof(SparkScan).GetProperty("Implementation", NonPublicInstance)!.GetValue(sparkScan);
        RaiseEvent(peer, "SessionUpdated", new SparkScanEventArgs(sparkScan, null, null));

        Assert.NotNull(updated);
    }

    const System.Reflection.BindingFlags NonPublicInstance = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;

    // Raises an event of the engine's side (a field-like event) as the engine would.
    static void RaiseEvent(object source, string eventName, EventArgs args) =>
        ((System.MulticastDelegate)source.GetType().GetField(eventName, NonPublicInstance)!.GetValue(source))?.DynamicInvoke(source, args);
}