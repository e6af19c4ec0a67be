// Example: the barcode SDK as a MAUI app calls it, on the engine stand-in (stubs/EvsanixEngine). A context with the
// licence key given on the command line (the engine accepts no key, so it reports the licence invalid), a camera with
// settings, and the find mode with settings, a listener and an item list, and its feedback read; each step prints what it gave.
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Find.Capture;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;
using Microsoft.Maui.Hosting;

MauiApp.CreateBuilder().UseEvsanixBarcode(b => b.AddBarcodeFindView()).Build();

var context = DataCaptureContext.ForLicenseKey(args.Length > 0 ? args[0] : "");
context.StatusChanged += (_, e) => Console.WriteLine($"context status: valid {e.Status.IsValid}, code {e.Status.Code:X4}: {e.Status.Message}");

var cameraSettings = BarcodeFind.RecommendedCameraSettings;
cameraSettings.PreferredResolution = VideoResolution.FullHd;
cameraSettings.ZoomFactor = 1.5f;
var camera = Camera.GetDefaultCamera(cameraSettings);
await context.SetFrameSourceAsync(camera);
await camera.SwitchToDesiredStateAsync(FrameSourceState.On);
Console.WriteLine($"camera: {camera.Position}, {camera.CurrentState}, asked for {cameraSettings.PreferredResolution} at zoom {cameraSettings.ZoomFactor}");

var settings = new BarcodeFindSettings();
settings.EnableSymbologies(new HashSet<Symbology> { Symbology.Ean13Upca, Symbology.Code128 });
settings.GetSymbologySettings(Symbology.Code128).ActiveSymbolCounts = new HashSet<short> { 8, 10 };
Console.WriteLine($"find settings: {string.Join(", ", settings.EnabledSymbologies)}; Code128 counts {string.Join(", ", settings.GetSymbologySettings(Symbology.Code128).ActiveSymbolCounts)}");

var find = new BarcodeFind(settings);
find.AddListener(new FindListener());
find.SetItemList(new[]
{
    new BarcodeFindItem(new BarcodeFindItemSearchOptions("5201234567890"), new BarcodeFindItemContent("Milk", "1 l", null)),
    new BarcodeFindItem(new BarcodeFindItemSearchOptions("5209876543210"), new BarcodeFindItemContent("Bread", "500 g", null)),
});
context.AddMode(find);
Console.WriteLine($"find mode: enabled {find.Enabled}, in the context {find.Context == context}, 2 items to find");
var feedback = find.Feedback;
Console.WriteLine($"find feedback: found has sound {feedback.Found.Sound != null} and vibration {feedback.Found.Vibration != null}, item list updated has sound {feedback.ItemListUpdated.Sound != null}");

find.Start();
Console.WriteLine($"searching: licence info {context.LicenseInfo?.ToString() ?? "none"}, so no frame is decoded and nothing is found");

class FindListener : IBarcodeFindListener { }
