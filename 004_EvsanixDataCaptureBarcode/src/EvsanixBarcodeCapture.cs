/*
 * Registers, once per process, the platform implementations that the API layer resolves through
 * Container: the core's (context, camera, view, brush and their static registries) and the barcode
 * modes' that are built, each under the registration name and argument names its API class uses.
 * UseEvsanixBarcode calls Initialize; calling it again does nothing.
 */
using System;
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Batch.Capture;
using Evsanix.DataCapture.Barcode.Batch.Capture.Internals;
using Evsanix.DataCapture.Barcode.Batch.UI.Overlay;
using Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Capture.Internals;
using Evsanix.DataCapture.Core.Capture.Platform.Android;
using Evsanix.DataCapture.Core.Internal.Engine;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.Source.Internals;
using Evsanix.DataCapture.Core.Source.Platform.Android;
using CameraPosition = Evsanix.DataCapture.Core.Source.CameraPosition;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Internals;
using Evsanix.DataCapture.Core.UI.Platform.Android;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Style.Internals;
using Evsanix.DataCapture.Core.UI.Style.Platform.Android;
using Evsanix.DataCapture.Core.Area;
using Evsanix.DataCapture.Core.Area.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.UI.Control.Internals;
using Evsanix.DataCapture.Core.UI.Gestures.Internals;
using Evsanix.DataCapture.Core.UI.Icon.Internals;
using Evsanix.DataCapture.Core.UI.Viewfinder;
using Evsanix.DataCapture.Core.UI.Viewfinder.Internals;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Capture.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Data.Internals;
using Evsanix.DataCapture.Barcode.Feedback.Internals;
using Evsanix.DataCapture.Barcode.UI.Overlay.Internals;
using CaptureProxies = Evsanix.DataCapture.Barcode.Capture.Platform.Android;
using BatchProxies = Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android;
using OverlayProxies = Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android;
using Evsanix.DataCapture.Barcode.Selection.Capture;
using Evsanix.DataCapture.Barcode.Selection.Capture.Internals;
using Evsanix.DataCapture.Barcode.Selection.Feedback.Internals;
using Evsanix.DataCapture.Barcode.Selection.UI.Overlay;
using Evsanix.DataCapture.Barcode.Selection.UI.Overlay.Internals;
using Evsanix.DataCapture.Barcode.Spark.Capture;
using Evsanix.DataCapture.Barcode.Spark.Capture.Internals;
using Evsanix.DataCapture.Barcode.Spark.Feedback;
using Evsanix.DataCapture.Barcode.Spark.Feedback.Internal;
using Evsanix.DataCapture.Barcode.Spark.UI;
using Evsanix.DataCapture.Barcode.Spark.UI.Internals;
using SparkProxies = Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android;
using SparkFeedbackProxies = Evsanix.DataCapture.Barcode.Spark.Feedback.Platform.Android;
using SparkViewProxies = Evsanix.DataCapture.Barcode.Spark.UI.Platform.Android;
using Evsanix.DataCapture.Barcode.Find.Capture;
using Evsanix.DataCapture.Barcode.Find.Capture.Internals;
using Evsanix.DataCapture.Barcode.Find.Feedback.Internals;
using Evsanix.DataCapture.Barcode.Find.UI;
using Evsanix.DataCapture.Barcode.Find.UI.Internals;
using FindProxies = Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android;
using FindViewProxies = Evsanix.DataCapture.Barcode.Find.UI.Platform.Android;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Count.Capture;
using Evsanix.DataCapture.Barcode.Count.Capture.Internals;
using Evsanix.DataCapture.Barcode.Count.Capture.List;
using Evsanix.DataCapture.Barcode.Count.Capture.List.Internals;
using Evsanix.DataCapture.Barcode.Count.Feedback.Internals;
using Evsanix.DataCapture.Barcode.Count.UI;
using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Internals;
using CountProxies = Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android;
using CountViewProxies = Evsanix.DataCapture.Barcode.Count.UI.Platform.Android;
using Evsanix.DataCapture.Barcode.Ar.Capture;
using Evsanix.DataCapture.Barcode.Ar.Capture.Internals;
using Evsanix.DataCapture.Barcode.Ar.Feedback.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI.Internals;
using ArProxies = Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android;
using ArViewProxies = Evsanix.DataCapture.Barcode.Ar.UI.Platform.Android;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.Capture.Internals;
using Evsanix.DataCapture.Barcode.Pick.Data;
using Evsanix.DataCapture.Barcode.Pick.Data.Internals;
using Evsanix.DataCapture.Barcode.Pick.UI;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using PickProxies = Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android;
using PickDataProxies = Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android;
using PickViewProxies = Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover;
using AnnotationProxies = Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android;
using InfoProxies = Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android;
using SelectionProxies = Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android;
using JavaSymbology = Evsanix.DataCapture.Barcode.Data.Platform.Android.Symbology;
using FeedbackProxy = Evsanix.DataCapture.Core.Common.Feedback.Platform.Android.FeedbackProxy;

namespace Evsanix.DataCapture.Barcode;

public static class EvsanixBarcodeCapture
{
    private static int initialized;

    /// <summary>The key given to DataCaptureContext.Initialize, used by the shared context.</summary>
    private static string sharedLicenseKey;

    private static readonly string DeviceId = Guid.NewGuid().ToString("N");

    public static void Initialize()
    {
        if (Interlocked.Exchange(ref initialized, 1) == 1)
        {
            return;
        }

        Container.Register<IPlatformChecker>(() => new DevicePlatformChecker());
        unsafe { global::Java.Interop.JniPeerMembers.JavaSide = JavaSide.Invoke; }

        // Context and its static members.
        var contextStatic = new DataCaptureContextStatic();
        contextStatic.RegisterInitializer(key => sharedLicenseKey = key);
        contextStatic.RegisterSettingsInitializer((key, externalId, deviceName, settings) => sharedLicenseKey = key);
        contextStatic.RegisterDeviceIdProvider(() => DeviceId);
        Container.Register<IDataCaptureContextStatic>(() => contextStatic);
        Container.Register<IDataCaptureContext>(DataCaptureContext.SharedContextName, () => new DataCaptureContextProxy(sharedLicenseKey));
        Container.Register<IDataCaptureContext>(DataCaptureContext.LicenseKeyContextName,
            (ParameterDictionary p) => new DataCaptureContextProxy(p.GetRequiredParameter<string>("licenseKey")));
        Container.Register<IDataCaptureContextBuilder>((ParameterDictionary p) => new DataCaptureContextBuilderProxy(p.GetRequiredParameter<string>("licenseKey")));
        Container.Register<IDataCaptureContextSettings>(() => new DataCaptureContextSettingsProxy());

        // The SDK's version: the core assembly's.
        var versionStatic = new DataCaptureVersionStatic();
        versionStatic.RegisterVersionProvider(() => typeof(DataCaptureContext).Assembly.GetName().Version?.ToString());
        Container.Register<IDataCaptureVersionStatic>(() => versionStatic);

        // Camera.
        var cameraStatic = new CameraStatic();
        cameraStatic.RegisterMacroModeAvailabilityProvider(() => false);
        Container.Register<ICameraStatic>(() => cameraStatic);
        Container.Register<ICameraSettings>(() => new CameraSettingsProxy());
        Container.Register<ICamera>(Camera.DefaultRegistrar, () => new CameraProxy(CameraPosition.WorldFacing));
        Container.Register<ICamera>(Camera.WithSettingsRegistrar, (ParameterDictionary p) => new CameraProxy(CameraPosition.WorldFacing, p.GetParameter<CameraSettings>("settings")));
        Container.Register<ICamera>(Camera.WithPositionRegistrar,
            (ParameterDictionary p) => new CameraProxy(p.GetRequiredParameter<CameraPosition>("position")));
        Container.Register<ICamera>(Camera.WithPositionAndSettingsRegistrar,
            (ParameterDictionary p) => new CameraProxy(p.GetRequiredParameter<CameraPosition>("position"), p.GetParameter<CameraSettings>("settings")));

        // View and brushes.
        Container.Register<IDataCaptureView>(nameof(IDataCaptureView),
            (ParameterDictionary p) => new DataCaptureViewProxy(p.GetParameter<DataCaptureContext>("dataCaptureContext")));
        Container.Register<IBrush>((ParameterDictionary p) => new BrushProxy(
            p.GetRequiredParameter<Color>("fillColor"), p.GetRequiredParameter<Color>("strokeColor"), p.GetRequiredParameter<float>("strokeWidth")));
        var brushStatic = new BrushStatic();
        brushStatic.RegisterTransparentBrushProvider(() => new Brush(Color.Transparent, Color.Transparent, 0f));
        Container.Register<IBrushStatic>(() => brushStatic);

        // Controls, gestures, viewfinders, icons, scan areas and the image source. Macro mode is a
        // feature this device's camera lacks (CameraStatic above answers no).
        Container.Register<ITorchSwitchControl>(() => new TorchSwitchControlProxy());
        Container.Register<IZoomSwitchControl>(() => new ZoomSwitchControlProxy());
        Container.Register<IPlatformSpecificFeature<IMacroModeControl>>(() => new PlatformFeature<IMacroModeControl>(new MacroModeControlProxy(), false));
        Container.Register<IMacroModeControlStatic>(() => new MacroModeControlStatic());
        Container.Register<ISwipeToZoom>(() => new SwipeToZoomProxy());
        Container.Register<ITapToFocus>(() => new TapToFocusProxy());
        Container.Register<IAimerViewfinder>(() => new AimerViewfinderProxy());
        Container.Register<IRectangularViewfinder>(RectangularViewfinder.WithStyleRegistrar, (ParameterDictionary p) =>
            new RectangularViewfinderProxy(p.GetRequiredParameter<RectangularViewfinderStyle>("style"), RectangularViewfinderLineStyle.Light));
        Container.Register<IRectangularViewfinder>(RectangularViewfinder.WithStyleAndLineStyleRegistrar, (ParameterDictionary p) =>
            new RectangularViewfinderProxy(p.GetRequiredParameter<RectangularViewfinderStyle>("style"), p.GetRequiredParameter<RectangularViewfinderLineStyle>("lineStyle")));
        Container.Register<IRectangularViewfinderAnimation>((ParameterDictionary p) => new RectangularViewfinderAnimationProxy(p.GetRequiredParameter<bool>("looping")));
        Container.Register<IEvsanixIconBuilder>("EvsanixIconBuilder", () => new EvsanixIconBuilderProxy());
        Container.Register<IRadiusLocationSelection>((ParameterDictionary p) => new Core.Area.Platform.Android.RadiusLocationSelectionProxy(Core.Extensions.Android.Extensions.ToNative(p.GetRequiredParameter<FloatWithUnit>("radius"))));
        Container.Register<IRectangularLocationSelection>(RectangularLocationSelection.WithSizeRegistrar, (ParameterDictionary p) =>
            new Core.Area.Platform.Android.RectangularLocationSelectionProxy(new(SizingMode.WidthAndHeight, p.GetRequiredParameter<SizeWithUnit>("size"), default, default, default)));
        Container.Register<IRectangularLocationSelection>(RectangularLocationSelection.WithUnitRegistrar, (ParameterDictionary p) =>
        {
            var side = new SizeWithAspect(p.GetRequiredParameter<FloatWithUnit>("withUnit"), p.GetRequiredParameter<float>("aspectRatio"));
            return new Core.Area.Platform.Android.RectangularLocationSelectionProxy(p.GetRequiredParameter<bool>("createWithWidth")
                ? new(SizingMode.WidthAndAspectRatio, default, side, default, default)
                : new(SizingMode.HeightAndAspectRatio, default, default, side, default));
        });
        Container.Register<IImageFrameSource>("IImageFrameSource", (ParameterDictionary p) => new ImageFrameSourceProxy(p.GetRequiredParameter<Bitmap>("image")));

        // Single-barcode capture, its feedback and overlay, symbology descriptions and ArUco dictionaries.
        var captureStatic = new BarcodeCaptureStatic();
        captureStatic.RegisterRecommendedCameraSettingsProvider(() => new CameraSettings());
        Container.Register<IBarcodeCaptureStatic>(() => captureStatic);
        Container.Register<IBarcodeCaptureSettings>(() => new CaptureProxies.BarcodeCaptureSettingsProxy());
        Container.Register<IBarcodeCapture>((ParameterDictionary p) => new CaptureProxies.BarcodeCaptureProxy(
            p.GetParameter<DataCaptureContext>("context"), p.GetRequiredParameter<BarcodeCaptureSettings>("settings")));
        Container.Register<IBarcodeCaptureFeedback>(() => new CaptureProxies.BarcodeCaptureFeedbackProxy());
        Container.Register<IBarcodeCaptureFeedbackStatic>(() => new CaptureProxies.BarcodeCaptureFeedbackProxy());
        var overlayStatic = new BarcodeCaptureOverlayStatic();
        overlayStatic.RegisterDefaultBrushProvider(() => new Brush(Color.Transparent, Color.FromArgb(unchecked((int)0xFF2EC1CE)), 2f));
        Container.Register<IBarcodeCaptureOverlayStatic>(() => overlayStatic);
        Container.Register<IBarcodeCaptureOverlay>("IBarcodeCaptureOverlay", (ParameterDictionary p) => new CaptureProxies.BarcodeCaptureOverlayProxy(p.GetParameter<DataCaptureView>("view")));
        Container.Register<ISymbologyDescriptionStatic>(() => new CaptureProxies.SymbologyDescriptionProxy(default));
        Container.Register<ISymbologyDescription>(SymbologyDescription.WithSymbologyRegistrar, (ParameterDictionary p) => new CaptureProxies.SymbologyDescriptionProxy(p.GetRequiredParameter<Symbology>("symbology")));
        Container.Register<ISymbologyDescription>(SymbologyDescription.WithIdentifierRegistrar, (ParameterDictionary p) => CaptureProxies.SymbologyDescriptionProxy.FromIdentifier(p.GetRequiredParameter<string>("identifier")));
        Container.Register<IArucoDictionary>(ArucoDictionary.WithPresetRegistrar, (ParameterDictionary p) => new CaptureProxies.ArucoDictionaryProxy(
            p.GetRequiredParameter<ArucoDictionaryPreset>("preset"), 0, null));
        Container.Register<IArucoDictionary>(ArucoDictionary.WithMarkersRegistrar, (ParameterDictionary p) => new CaptureProxies.ArucoDictionaryProxy(
            null, p.GetRequiredParameter<int>("markerSize"), p.GetRequiredParameter<System.Collections.Generic.IList<ArucoMarker>>("markers")));
        Container.Register<IArucoMarker>("ArucoMarker", (ParameterDictionary p) => new CaptureProxies.ArucoMarkerProxy(p.GetRequiredParameter<int>("markerSize"), p.GetRequiredParameter<byte[]>("markerData")));

        // Batch mode and its overlays.
        var batchStatic = new BarcodeBatchStatic();
        batchStatic.RegisterRecommendedCameraSettingsProvider(() => new CameraSettings());
        Container.Register<IBarcodeBatchStatic>(() => batchStatic);
        Container.Register<IBarcodeBatchSettings>(() => new BatchProxies.BarcodeBatchSettingsProxy());
        Container.Register<IBarcodeBatch>((ParameterDictionary p) => new BatchProxies.BarcodeBatchProxy(
            p.GetParameter<DataCaptureContext>("context"), p.GetRequiredParameter<BarcodeBatchSettings>("settings")));
        Container.Register<IBarcodeBatchBasicOverlay>((ParameterDictionary p) => new OverlayProxies.BarcodeBatchBasicOverlayProxy(
            p.GetRequiredParameter<BarcodeBatch>("barcodeBatch"), p.GetParameter<DataCaptureView>("view"),
            p.GetParameter<BarcodeBatchBasicOverlayStyle?>("style") ?? BarcodeBatchBasicOverlayStyle.Frame));
        Container.Register<IBarcodeBatchBasicOverlayStatic>(() => new OverlayProxies.BarcodeBatchBasicOverlayStaticProxy());
        Container.Register<IBarcodeBatchAdvancedOverlay>((ParameterDictionary p) => new OverlayProxies.BarcodeBatchAdvancedOverlayProxy(
            p.GetRequiredParameter<BarcodeBatch>("barcodeBatch"), p.GetParameter<DataCaptureView>("view")));

        // Selection mode, its tap and aimer selections, strategies, feedback and overlay.
        var selectionStatic = new BarcodeSelectionStatic();
        selectionStatic.RegisterRecommendedCameraSettingsProvider(() => new CameraSettings());
        Container.Register<IBarcodeSelectionStatic>(() => selectionStatic);
        Container.Register<IBarcodeSelectionSettings>(() => new SelectionProxies.BarcodeSelectionSettingsProxy());
        Container.Register<IBarcodeSelection>((ParameterDictionary p) => new SelectionProxies.BarcodeSelectionProxy(
            p.GetParameter<DataCaptureContext>("context"), p.GetRequiredParameter<BarcodeSelectionSettings>("settings")));
        Container.Register<IBarcodeSelectionTapSelection>(BarcodeSelectionTapSelection.DefaultRegistrar,
            () => new SelectionProxies.BarcodeSelectionTapSelectionProxy(BarcodeSelectionFreezeBehavior.Manual, BarcodeSelectionTapBehavior.ToggleSelection));
        Container.Register<IBarcodeSelectionTapSelection>(BarcodeSelectionTapSelection.FreezeTapRegistrar, (ParameterDictionary p) =>
            new SelectionProxies.BarcodeSelectionTapSelectionProxy(p.GetRequiredParameter<BarcodeSelectionFreezeBehavior>("freezeBehavior"), p.GetRequiredParameter<BarcodeSelectionTapBehavior>("tapBehavior")));
        Container.Register<IBarcodeSelectionAimerSelection>(BarcodeSelectionAimerSelection.DefaultRegistrar,
            () => new SelectionProxies.BarcodeSelectionAimerSelectionProxy(BarcodeSelectionAimerBehavior.ToggleSelection));
        Container.Register<IBarcodeSelectionAimerSelection>(BarcodeSelectionAimerSelection.AimerRegistrar, (ParameterDictionary p) =>
            new SelectionProxies.BarcodeSelectionAimerSelectionProxy(p.GetRequiredParameter<BarcodeSelectionAimerBehavior>("aimerBehavior")));
        Container.Register<IBarcodeSelectionAutoSelectionStrategy>(() => new SelectionProxies.BarcodeSelectionAutoSelectionStrategyProxy());
        Container.Register<IBarcodeSelectionManualSelectionStrategy>(() => new SelectionProxies.BarcodeSelectionManualSelectionStrategyProxy());
        Container.Register<IBarcodeSelectionFeedback>(() => new SelectionProxies.BarcodeSelectionFeedbackProxy());
        Container.Register<IBarcodeSelectionFeedbackStatic>(() => new SelectionProxies.BarcodeSelectionFeedbackProxy());
        var selectionOverlayStatic = new BarcodeSelectionBasicOverlayStatic();
        Func<BarcodeSelectionBasicOverlayStyle, Brush> selectionBrush = style => new Brush(Color.Transparent, Color.FromArgb(unchecked((int)0xFF2EC1CE)), 2f);
        selectionOverlayStatic.RegisterDefaultTrackedBrushProvider(selectionBrush);
        selectionOverlayStatic.RegisterDefaultAimedBrushProvider(selectionBrush);
        selectionOverlayStatic.RegisterDefaultSelectedBrushProvider(selectionBrush);
        selectionOverlayStatic.RegisterDefaultSelectingBrushProvider(selectionBrush);
        Container.Register<IBarcodeSelectionBasicOverlayStatic>(() => selectionOverlayStatic);
        Container.Register<IBarcodeSelectionBasicOverlay>((ParameterDictionary p) => new SelectionProxies.BarcodeSelectionBasicOverlayProxy(
            p.GetRequiredParameter<BarcodeSelection>("barcodeSelection"), p.GetParameter<DataCaptureView>("view"),
            p.GetParameter<BarcodeSelectionBasicOverlayStyle?>("style") ?? BarcodeSelectionBasicOverlayStyle.Frame));

        // Spark scan, its feedbacks, scanning modes and view.
        Container.Register<ISparkScanSettings>(SparkScanSettings.DefaultRegistrationName, () => new SparkProxies.SparkScanSettingsProxy());
        Container.Register<ISparkScanSettings>(SparkScanSettings.CapturePresetsRegistrationName, (ParameterDictionary p) => new SparkProxies.SparkScanSettingsProxy());
        Container.Register<ISparkScan>(SparkScan.DefaultRegistrationName, () => new SparkProxies.SparkScanProxy(new SparkScanSettings()));
        Container.Register<ISparkScan>(SparkScan.WithSettingsRegistrationName, (ParameterDictionary p) => new SparkProxies.SparkScanProxy(p.GetRequiredParameter<SparkScanSettings>("settings")));
        var sparkColor = Color.FromArgb(unchecked((int)0xFF2EC1CE));
        var sparkErrorColor = Color.FromArgb(unchecked((int)0xFFFA4446));
        Func<ParameterDictionary, Color, Color> feedbackColor = (p, fallback) => p.GetParameter<Color?>("visualFeedbackColor") ?? fallback;
        Func<ParameterDictionary, Color, Brush> feedbackBrush = (p, color) => p.GetParameter<Brush>("brush") ?? new Brush(Color.Transparent, color, 2f);
        Func<ParameterDictionary, Core.Common.Feedback.Feedback> feedbackSound = p => p.GetParameter<Core.Common.Feedback.Feedback>("feedback") ?? Core.Common.Feedback.Feedback.DefaultFeedback;
        Func<ParameterDictionary, ISparkScanBarcodeSuccessFeedback> success = p => new SparkFeedbackProxies.SparkScanBarcodeSuccessFeedbackProxy(
            feedbackColor(p, sparkColor), feedbackBrush(p, feedbackColor(p, sparkColor)), feedbackSound(p));
        Func<ParameterDictionary, ISparkScanBarcodeErrorFeedback> error = p => new SparkFeedbackProxies.SparkScanBarcodeErrorFeedbackProxy(
            p.GetRequiredParameter<string>("message"), p.GetRequiredParameter<TimeSpan>("resumeCapturingDelay"),
            feedbackColor(p, sparkErrorColor), feedbackBrush(p, feedbackColor(p, sparkErrorColor)), feedbackSound(p));
        Container.Register<ISparkScanBarcodeSuccessFeedback>(SparkScanBarcodeSuccessFeedback.DefaultRegistrar, () => success(new ParameterDictionary(new System.Collections.Generic.Dictionary<string, object>())));
        foreach (var name in new[] { SparkScanBarcodeSuccessFeedback.WithColorRegistrar, SparkScanBarcodeSuccessFeedback.WithBrushRegistrar, SparkScanBarcodeSuccessFeedback.WithFeedbackRegistrar })
        {
            Container.Register<ISparkScanBarcodeSuccessFeedback>(name, (ParameterDictionary p) => success(p));
        }
        foreach (var name in new[] { SparkScanBarcodeErrorFeedback.DefaultRegistrar, SparkScanBarcodeErrorFeedback.WithColorRegistrar, SparkScanBarcodeErrorFeedback.WithBrushRegistrar, SparkScanBarcodeErrorFeedback.WithFeedbackRegistrar })
        {
            Container.Register<ISparkScanBarcodeErrorFeedback>(name, (ParameterDictionary p) => error(p));
        }
        Container.Register<ISparkScanScanningModeDefault>(SparkScanScanningModeDefault.WithScanPreviewBehaviorRegistrar, (ParameterDictionary p) => new SparkViewProxies.SparkScanScanningModeDefaultProxy(
            p.GetRequiredParameter<SparkScanScanningBehavior>("scanningBehavior"), p.GetRequiredParameter<SparkScanPreviewBehavior>("previewBehavior")));
        Container.Register<ISparkScanScanningModeTarget>(SparkScanScanningModeTarget.WithScanPreviewBehaviorRegistrar, (ParameterDictionary p) => new SparkViewProxies.SparkScanScanningModeTargetProxy(
            p.GetRequiredParameter<SparkScanScanningBehavior>("scanningBehavior"), p.GetRequiredParameter<SparkScanPreviewBehavior>("previewBehavior")));
        Container.Register<ISparkScanViewSettings>(() => new SparkViewProxies.SparkScanViewSettingsProxy());
        Container.Register<ISparkScanToastSettings>(() => new SparkViewProxies.SparkScanToastSettingsProxy());
        var sparkViewStatic = new SparkScanViewStatic();
        sparkViewStatic.RegisterHardwareTriggerSupportedProvider(() => false);
        sparkViewStatic.RegisterDefaultBrushProvider(() => new Brush(Color.Transparent, sparkColor, 2f));
        Container.Register<ISparkScanViewStatic>(() => sparkViewStatic);
        Container.Register<ISparkScanView>("ISparkScanView", (ParameterDictionary p) => new SparkViewProxies.SparkScanViewProxy(
            p.GetRequiredParameter<Android.Views.View>("parentView"), p.GetRequiredParameter<DataCaptureContext>("context"),
            p.GetRequiredParameter<SparkScan>("sparkScan"), p.GetRequiredParameter<SparkScanViewSettings>("settings")));

        // Find mode, its items, feedback and view.
        Container.Register<IBarcodeFindStatic>(() => new FindProxies.BarcodeFindStaticProxy());
        Container.Register<IBarcodeFindSettings>(() => new FindProxies.BarcodeFindSettingsProxy());
        Container.Register<IBarcodeFind>((ParameterDictionary p) => new FindProxies.BarcodeFindProxy(
            (FindProxies.BarcodeFindSettingsProxy)p.GetRequiredParameter<BarcodeFindSettings>("settings").Implementation));
        Container.Register<IBarcodeFindItem>((ParameterDictionary p) => new FindProxies.BarcodeFindItemProxy(
            p.GetRequiredParameter<BarcodeFindItemSearchOptions>("searchOptions"), p.GetParameter<BarcodeFindItemContent>("content")));
        Container.Register<IBarcodeFindItemContent>((ParameterDictionary p) => new FindProxies.BarcodeFindItemContentProxy(
            p.GetParameter<string>("info"), p.GetParameter<string>("additionalInfo"), p.GetParameter<Bitmap>("image")));
        Container.Register<IBarcodeFindItemSearchOptions>((ParameterDictionary p) => new FindProxies.BarcodeFindItemSearchOptionsProxy(p.GetRequiredParameter<string>("barcodeData")));
        var findFeedbackStatic = new BarcodeFindFeedbackStatic();
        findFeedbackStatic.RegisterDefaultFeedbackProvider(() => new Find.Feedback.BarcodeFindFeedback(new Find.Feedback.Platform.Android.BarcodeFindFeedbackProxy()));
        Container.Register<IBarcodeFindFeedbackStatic>(() => findFeedbackStatic);
        Container.Register<IBarcodeFindFeedback>(() => new Find.Feedback.Platform.Android.BarcodeFindFeedbackProxy());
        // The Java side of the find peers: the mode is enabled, with the default feedback, until told otherwise; the
        // settings keep one symbology settings peer per symbology, which enabling the symbology enables.
        const string javaFind = "com/evsanix/datacapture/barcode/find/capture/BarcodeFind";
        JavaSide.Answers[javaFind + ".isEnabled"] = (self, key) => JavaSide.Kept(self, "Enabled", key, () => true);
        JavaSide.Answers[javaFind + ".getFeedback"] = (self, key) => JavaSide.Kept(self, "Feedback", key, () => new Find.Feedback.Platform.Android.BarcodeFindFeedbackProxy());
        JavaSide.Answers[javaFind + "Settings.getSymbologySettings"] = (self, key) => JavaSide.Kept(self, "SymbologySettings", key, () =>
        {
            var symbologySettings = new CaptureProxies.SymbologySettingsProxy(IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            JavaSide.Values(symbologySettings)["Symbology"] = key[0];
            return symbologySettings;
        });
        JavaSide.Answers[javaFind + "Settings.setSymbologyEnabled"] = (self, arguments) =>
            ((FindProxies.BarcodeFindSettingsProxy)self).GetSymbologySettingsProxy((JavaSymbology)arguments[0]).Enabled = (bool)arguments[1];
        JavaSide.Answers[javaFind + "Settings.enableSymbologies"] = (self, arguments) =>
        {
            foreach (var symbology in (IEnumerable<JavaSymbology>)arguments[0]) ((FindProxies.BarcodeFindSettingsProxy)self).SetSymbologyEnabledProxy(symbology, true);
            return null;
        };
        JavaSide.Answers[javaFind + "Settings.getEnabledSymbologies"] = (self, _) => JavaSide.Values(self).Values
            .OfType<CaptureProxies.SymbologySettingsProxy>().Where(s => s.Enabled).Select(s => s.SymbologyProxy).ToHashSet();
        const string javaSymbologySettings = "com/evsanix/datacapture/barcode/capture/SymbologySettings";
        JavaSide.Answers[javaSymbologySettings + ".getActiveSymbolCounts"] = (self, key) => JavaSide.Kept(self, "ActiveSymbolCounts", key, () => new HashSet<Java.Lang.Short>());
        JavaSide.Answers[javaSymbologySettings + ".getEnabledExtensions"] = (self, _) =>
            JavaSide.Values(self).Where(v => v.Key.StartsWith("ExtensionEnabled|") && v.Value is true).Select(v => v.Key["ExtensionEnabled|".Length..]).ToHashSet();
        var findViewStatic = new BarcodeFindViewStatic();
        findViewStatic.RegisterHardwareTriggerSupportedProvider(() => false);
        Container.Register<IBarcodeFindViewStatic>(() => findViewStatic);
        Container.Register<IBarcodeFindViewSettings>(BarcodeFindViewSettings.DefaultRegistrationName, () => new FindViewProxies.BarcodeFindViewSettingsProxy(
            Color.FromArgb(unchecked((int)0xFF2EC1CE)), Color.FromArgb(unchecked((int)0xFFFA4446)), true, true, false, null));
        foreach (var name in new[] { BarcodeFindViewSettings.CustomizedRegistrationName, BarcodeFindViewSettings.CustomizedWithHardwareKeyRegistrationName })
        {
            Container.Register<IBarcodeFindViewSettings>(name, (ParameterDictionary p) => new FindViewProxies.BarcodeFindViewSettingsProxy(
                p.GetRequiredParameter<Color>("inListItemColor"), p.GetRequiredParameter<Color>("notInListItemColor"), p.GetRequiredParameter<bool>("soundEnabled"),
                p.GetRequiredParameter<bool>("hapticEnabled"), p.GetParameter<bool?>("hardwareTriggerEnabled") ?? false, p.GetParameter<int?>("hardwareTriggerKeyCode")));
        }
        Container.Register<IBarcodeFindView>((ParameterDictionary p) => new FindViewProxies.BarcodeFindViewProxy(
            p.GetRequiredParameter<Android.Views.View>("parentView"), p.GetParameter<DataCaptureContext>("dataCaptureContext"),
            p.GetRequiredParameter<BarcodeFind>("barcodeFind"), p.GetParameter<BarcodeFindViewSettings>("settings")));

        // Count mode, its capture list, feedback, status results and view.
        var countStatic = new BarcodeCountStatic();
        countStatic.RegisterRecommendedCameraSettingsProvider(() => new CameraSettings());
        Container.Register<IBarcodeCountStatic>(() => countStatic);
        Container.Register<IBarcodeCountSettings>(() => new CountProxies.BarcodeCountSettingsProxy());
        Container.Register<IBarcodeCount>((ParameterDictionary p) => new CountProxies.BarcodeCountProxy(
            p.GetParameter<DataCaptureContext>("dataCaptureContext"), p.GetRequiredParameter<BarcodeCountSettings>("settings")));
        Container.Register<ICoordinate2d>((ParameterDictionary p) => new CountProxies.Coordinate2dProxy(p.GetRequiredParameter<int>("x"), p.GetRequiredParameter<int>("y")));
        Container.Register<IBarcodeCountCaptureList>((ParameterDictionary p) => new Count.Capture.List.Platform.Android.BarcodeCountCaptureListProxy(
            p.GetParameter<IBarcodeCountCaptureListListener>("listener"), p.GetRequiredParameter<System.Collections.Generic.IList<TargetBarcode>>("targetBarcodes")));
        Container.Register<ITargetBarcode>((ParameterDictionary p) => new Count.Capture.List.Platform.Android.TargetBarcodeProxy(IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer));
        var countFeedbackStatic = new BarcodeCountFeedbackStatic();
        countFeedbackStatic.RegisterDefaultFeedbackProvider(() => new Count.Feedback.BarcodeCountFeedback(new Count.Feedback.Platform.Android.BarcodeCountFeedbackProxy()));
        Container.Register<IBarcodeCountFeedbackStatic>(() => countFeedbackStatic);
        Container.Register<IBarcodeCountFeedback>(() => new Count.Feedback.Platform.Android.BarcodeCountFeedbackProxy());
        Container.Register<IBarcodeCountStatusItem>((ParameterDictionary p) => new CountViewProxies.BarcodeCountStatusItemProxy(IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer));
        Container.Register<IBarcodeCountStatusResultAbort>((ParameterDictionary p) => new CountViewProxies.BarcodeCountStatusResultAbortProxyWrapper(p.GetParameter<string>("errorMessage")));
        Container.Register<IBarcodeCountStatusResultError>((ParameterDictionary p) => new CountViewProxies.BarcodeCountStatusResultErrorProxyWrapper(
            p.GetParameter<System.Collections.Generic.IList<BarcodeCountStatusItem>>("statusList"), p.GetParameter<string>("errorMessage"), p.GetParameter<string>("statusModeDisabledMessage")));
        Container.Register<IBarcodeCountStatusResultSuccess>((ParameterDictionary p) => new CountViewProxies.BarcodeCountStatusResultSuccessProxyWrapper(
            p.GetParameter<System.Collections.Generic.IList<BarcodeCountStatusItem>>("statusList"), p.GetParameter<string>("statusModeEnabledMessage"), p.GetParameter<string>("statusModeDisabledMessage")));
        Container.Register<IBarcodeCountToolbarSettings>(() => new CountViewProxies.BarcodeCountToolbarSettingsProxy());
        var countViewStatic = new BarcodeCountViewStatic();
        countViewStatic.RegisterDefaultRecognizedBrushProvider(() => new Brush(Color.Transparent, Color.FromArgb(unchecked((int)0xFF2EC1CE)), 2f));
        countViewStatic.RegisterDefaultNotInListBrushProvider(() => new Brush(Color.Transparent, Color.FromArgb(unchecked((int)0xFFFBC02C)), 2f));
        countViewStatic.RegisterDefaultAcceptedBrushProvider(() => new Brush(Color.Transparent, Color.FromArgb(unchecked((int)0xFF28D380)), 2f));
        countViewStatic.RegisterDefaultRejectedBrushProvider(() => new Brush(Color.Transparent, Color.FromArgb(unchecked((int)0xFFFA4446)), 2f));
        countViewStatic.RegisterHardwareTriggerSupportedProvider(() => false);
        Container.Register<IBarcodeCountViewStatic>(() => countViewStatic);
        Container.Register<IBarcodeCountView>((ParameterDictionary p) => new CountViewProxies.BarcodeCountViewProxy(
            p.GetRequiredParameter<Android.Content.Context>("context"), p.GetParameter<DataCaptureContext>("dataCaptureContext"),
            p.GetRequiredParameter<BarcodeCount>("mode"), p.GetParameter<BarcodeCountViewStyle?>("style") ?? BarcodeCountViewStyle.Dot));
        Container.Register<IBarcodeFilterHighlightSettingsBrush>((ParameterDictionary p) =>
            new Filter.UI.Overlay.Platform.Android.BarcodeFilterHighlightSettingsBrushProxy(p.GetRequiredParameter<Brush>("brush")));

        // AR mode, its feedback, highlights and view (its settings register themselves: BarcodeArSettings).
        var arStatic = new BarcodeArFactory();
        arStatic.RegisterRecommendedCameraSettingsProvider(() => new CameraSettings());
        Container.Register<IBarcodeArStatic>(() => arStatic);
        Container.Register<IBarcodeAr>(nameof(IBarcodeAr), (ParameterDictionary p) => ArProxies.BarcodeArProxy.CreateProxy(
            p.GetParameter<DataCaptureContext>("context"), p.GetRequiredParameter<BarcodeArSettings>("settings")));
        var arFeedbackStatic = new BarcodeArFeedbackStatic();
        arFeedbackStatic.RegisterDefaultFeedbackProvider(() => new Ar.Feedback.BarcodeArFeedback(new Ar.Feedback.Platform.Android.BarcodeArFeedbackProxy()));
        Container.Register<IBarcodeArFeedbackStatic>(() => arFeedbackStatic);
        Container.Register<IBarcodeArFeedback>(() => new Ar.Feedback.Platform.Android.BarcodeArFeedbackProxy());
        // The Java side of the AR peers: the mode has the default feedback, which has the default scanned and tapped feedback, until told otherwise.
        JavaSide.Answers["com/evsanix/datacapture/barcode/ar/capture/BarcodeAr.getFeedback"] = (self, key) =>
            JavaSide.Kept(self, "Feedback", key, () => new Ar.Feedback.Platform.Android.BarcodeArFeedbackProxy());
        JavaSide.Answers["com/evsanix/datacapture/barcode/ar/feedback/BarcodeArFeedback.getScanned"] = (self, key) => JavaSide.Kept(self, "Scanned", key, FeedbackProxy.GetDefault);
        JavaSide.Answers["com/evsanix/datacapture/barcode/ar/feedback/BarcodeArFeedback.getTapped"] = (self, key) => JavaSide.Kept(self, "Tapped", key, FeedbackProxy.GetDefault);
        var arBrush = new Brush(Color.Transparent, Color.FromArgb(unchecked((int)0xFF2EC1CE)), 2f);
        Container.Register<IBarcodeArCircleHighlight>((ParameterDictionary p) => new ArViewProxies.BarcodeArHighlightProxy(p.GetRequiredParameter<Data.Barcode>("barcode"), arBrush, 24f));
        Container.Register<IBarcodeArRectangleHighlight>((ParameterDictionary p) => new ArViewProxies.BarcodeArHighlightProxy(p.GetRequiredParameter<Data.Barcode>("barcode"), arBrush, 0f));
        Container.Register<IBarcodeArViewSettings>(() => new BarcodeArViewSettingsProxy());
        Container.Register<IBarcodeArView>((ParameterDictionary p) => new ArViewProxies.BarcodeArViewProxy(
            p.GetRequiredParameter<Android.Views.View>("parentView"), p.GetRequiredParameter<BarcodeAr>("barcodeAr"), p.GetParameter<DataCaptureContext>("dataCaptureContext"),
            p.GetParameter<BarcodeArViewSettings>("settings"), p.GetParameter<CameraSettings>("cameraSettings")));

        // Pick mode, its products and provider, view and highlight styles.
        Container.Register<IBarcodePickStatic>(() => new PickProxies.BarcodePickSettingsProxy());
        Container.Register<IBarcodePickSettings>(() => new PickProxies.BarcodePickSettingsProxy());
        Container.Register<IBarcodePick>((ParameterDictionary p) => new PickProxies.BarcodePickProxy(p.GetRequiredParameter<DataCaptureContext>("dataCaptureContext"),
            p.GetRequiredParameter<BarcodePickSettings>("settings"), p.GetRequiredParameter<IBarcodePickProductProvider>("productProvider")));
        Container.Register<IBarcodePickProduct>((ParameterDictionary p) => new PickDataProxies.BarcodePickProductProxy(
            p.GetRequiredParameter<string>("identifier"), p.GetRequiredParameter<int>("quantityToPick")));
        Container.Register<IBarcodePickAsyncMapperProductProvider>((ParameterDictionary p) => new PickDataProxies.BarcodePickAsyncMapperProductProviderProxy(
            p.GetRequiredParameter<System.Collections.Generic.ICollection<BarcodePickProduct>>("productsToPick"), p.GetParameter<IBarcodePickAsyncMapperProductProviderCallback>("callback")));
        var pickViewStatic = new BarcodePickViewStatic();
        pickViewStatic.RegisterHardwareTriggerSupportedProvider(() => false);
        Container.Register<IBarcodePickViewStatic>(() => pickViewStatic);
        Container.Register<IBarcodePickViewSettings>(() => new Pick.UI.BarcodePickViewSettingsProxy());
        Container.Register<Pick.UI.Internals.IBarcodePickView>("IBarcodePickView", (ParameterDictionary p) => new PickViewProxies.BarcodePickViewProxy(
            p.GetRequiredParameter<Android.Views.View>("parentView"), p.GetParameter<DataCaptureContext>("dataCaptureContext"),
            p.GetRequiredParameter<BarcodePick>("mode"), p.GetParameter<BarcodePickViewSettings>("settings")));

        // AR annotations and their parts.
        Container.Register<IBarcodeArInfoAnnotation>((ParameterDictionary p) => new AnnotationProxies.BarcodeArInfoAnnotationProxy { Barcode = p.GetRequiredParameter<Data.Barcode>("barcode") });
        Container.Register<IBarcodeArInfoAnnotationBodyComponent>(() => new InfoProxies.BarcodeArInfoAnnotationBodyComponentProxy());
        Container.Register<IBarcodeArInfoAnnotationHeader>(() => new InfoProxies.BarcodeArInfoAnnotationHeaderProxy());
        Container.Register<IBarcodeArInfoAnnotationFooter>(() => new InfoProxies.BarcodeArInfoAnnotationFooterProxy());
        Container.Register<IBarcodeArPopoverAnnotationButton>((ParameterDictionary p) => Ar.UI.Annotations.Popover.Platform.Android.BarcodeArPopoverAnnotationButtonProxy.CreateProxy(
            p.GetParameter<Core.UI.Icon.EvsanixIcon>("icon"), p.GetParameter<string>("text")));
        Container.Register<IBarcodeArPopoverAnnotation>((ParameterDictionary p) => new AnnotationProxies.BarcodeArPopoverAnnotationProxy
            { Barcode = p.GetRequiredParameter<Data.Barcode>("barcode"), Buttons = new System.Collections.Generic.List<BarcodeArPopoverAnnotationButton>(p.GetRequiredParameter<System.Collections.Generic.IList<BarcodeArPopoverAnnotationButton>>("buttons")) });
        Container.Register<IBarcodeArStatusIconAnnotation>((ParameterDictionary p) => AnnotationProxies.BarcodeArStatusIconAnnotationProxy.CreateProxy(p.GetRequiredParameter<Data.Barcode>("barcode")));
        Container.Register<IBarcodeArResponsiveAnnotation>((ParameterDictionary p) => new AnnotationProxies.BarcodeArResponsiveAnnotationProxy { Barcode = p.GetRequiredParameter<Data.Barcode>("barcode") });
        Container.Register<IBarcodePickViewHighlightStyleDot>(() => new PickViewProxies.BarcodePickViewHighlightStyleDotProxy());
        Container.Register<IBarcodePickViewHighlightStyleDotWithIcons>(() => new PickViewProxies.BarcodePickViewHighlightStyleDotWithIconsProxy());
        Container.Register<IBarcodePickViewHighlightStyleRectangular>(() => new PickViewProxies.BarcodePickViewHighlightStyleRectangularProxy());
        Container.Register<IBarcodePickViewHighlightStyleRectangularWithIcons>(() => new PickViewProxies.BarcodePickViewHighlightStyleRectangularWithIconsProxy());
        Container.Register<IBarcodePickViewHighlightStyleCustomView>(() => new PickViewProxies.BarcodePickViewHighlightStyleCustomViewProxy());
        Container.Register<IBarcodePickStatusIconStyleInvoker>(() => new PickViewProxies.BarcodePickStatusIconStyleInvoker());
        Container.Register<IBarcodePickStatusIconSettings>(() => new PickViewProxies.BarcodePickStatusIconSettingsProxy());
        Container.Register<IBarcodePickViewHighlightStyleResponse>(BarcodePickViewHighlightStyleResponse.WithIconRegistrar, (ParameterDictionary p) => BarcodePickViewHighlightStyleResponseProxy.CreateProxy(
            p.GetParameter<Brush>("brush"), p.GetParameter<Android.Graphics.Bitmap>("icon"), p.GetParameter<BarcodePickStatusIconStyle>("statusIconStyle")));
        Container.Register<IBarcodePickViewHighlightStyleResponse>(BarcodePickViewHighlightStyleResponse.WithSelectedIconRegistrar, (ParameterDictionary p) => BarcodePickViewHighlightStyleResponseProxy.CreateProxy(
            p.GetParameter<Brush>("brush"), p.GetParameter<Brush>("selectedBrush"), p.GetParameter<Android.Graphics.Bitmap>("icon"), p.GetParameter<Android.Graphics.Bitmap>("selectedIcon"), p.GetParameter<BarcodePickStatusIconStyle>("statusIconStyle")));
        Container.Register<IBarcodePickViewHighlightStyleResponse>(BarcodePickViewHighlightStyleResponse.WithIconAndSelectedIconRegistrar, (ParameterDictionary p) => BarcodePickViewHighlightStyleResponseProxy.CreateProxy(
            p.GetParameter<Brush>("brush"), p.GetParameter<Brush>("selectedBrush"), p.GetParameter<Core.UI.Icon.EvsanixIcon>("icon"), p.GetParameter<Core.UI.Icon.EvsanixIcon>("selectedIcon"), p.GetParameter<BarcodePickStatusIconStyle>("statusIconStyle")));
        Container.Register<IBarcodePickViewHighlightStyleResponse>(BarcodePickViewHighlightStyleResponse.WithIconStyleRegistrar, (ParameterDictionary p) => BarcodePickViewHighlightStyleResponseProxy.CreateProxy(
            p.GetParameter<Brush>("brush"), p.GetParameter<Core.UI.Icon.EvsanixIcon>("icon"), p.GetParameter<BarcodePickStatusIconStyle>("statusIconStyle")));
        Container.Register<IBarcodePickViewHighlightStyleResponse>(BarcodePickViewHighlightStyleResponse.WithIconResourceRegistrar, (ParameterDictionary p) => BarcodePickViewHighlightStyleResponseProxy.CreateProxy(
            p.GetParameter<Brush>("brush"), p.GetParameter<int>("iconResource"), p.GetParameter<BarcodePickStatusIconStyle>("statusIconStyle")));
        Container.Register<IBarcodePickViewHighlightStyleResponse>(BarcodePickViewHighlightStyleResponse.WithSelectedIconResourceRegistrar, (ParameterDictionary p) => BarcodePickViewHighlightStyleResponseProxy.CreateProxy(
            p.GetParameter<Brush>("brush"), p.GetParameter<Brush>("selectedBrush"), p.GetParameter<int>("iconResource"), p.GetParameter<int>("selectedIconResource"), p.GetParameter<BarcodePickStatusIconStyle>("statusIconStyle")));
        Container.Register<IBarcodePickViewHighlightStyleCustomViewResponse>("IBarcodePickViewHighlightStyleCustomViewResponse",
            () => new PickViewProxies.BarcodePickViewHighlightStyleCustomViewResponseProxy());
        Container.Register<IBarcodePickProductProviderCallbackItem>((ParameterDictionary p) => new PickDataProxies.BarcodePickProductProviderCallbackItemProxy(
            p.GetRequiredParameter<string>("itemData"), p.GetRequiredParameter<string>("productIdentifier")));
    }
}
