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
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Internals;
using Evsanix.DataCapture.Core.UI.Platform.Android;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Style.Internals;
using Evsanix.DataCapture.Core.UI.Style.Platform.Android;
using BatchProxies = Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android;
using OverlayProxies = Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android;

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

        // Context and its static members.
        var contextStatic = new DataCaptureContextStatic();
        contextStatic.RegisterInitializer(key => sharedLicenseKey = key);
        contextStatic.RegisterSettingsInitializer((key, externalId, deviceName, settings) => sharedLicenseKey = key);
        contextStatic.RegisterDeviceIdProvider(() => DeviceId);
        Container.Register<IDataCaptureContextStatic>(() => contextStatic);
        Container.Register<IDataCaptureContext>(DataCaptureContext.SharedContextName, () => new DataCaptureContextProxy(sharedLicenseKey));
        Container.Register<IDataCaptureContext>(DataCaptureContext.LicenseKeyContextName,
            (ParameterDictionary p) => new DataCaptureContextProxy(p.GetRequiredParameter<string>("licenseKey")));
        Container.Register<IDataCaptureContextSettings>(() => new DataCaptureContextSettingsProxy());

        // Camera.
        var cameraStatic = new CameraStatic();
        cameraStatic.RegisterMacroModeAvailabilityProvider(() => false);
        Container.Register<ICameraStatic>(() => cameraStatic);
        Container.Register<ICameraSettings>(() => new CameraSettingsProxy());
        Container.Register<ICamera>(Camera.DefaultRegistrar, () => new CameraProxy(CameraPosition.WorldFacing));
        Container.Register<ICamera>(Camera.WithSettingsRegistrar, (ParameterDictionary p) => new CameraProxy(CameraPosition.WorldFacing));
        Container.Register<ICamera>(Camera.WithPositionRegistrar,
            (ParameterDictionary p) => new CameraProxy(p.GetRequiredParameter<CameraPosition>("position")));
        Container.Register<ICamera>(Camera.WithPositionAndSettingsRegistrar,
            (ParameterDictionary p) => new CameraProxy(p.GetRequiredParameter<CameraPosition>("position")));

        // View and brushes.
        Container.Register<IDataCaptureView>(nameof(IDataCaptureView),
            (ParameterDictionary p) => new DataCaptureViewProxy(p.GetParameter<DataCaptureContext>("dataCaptureContext")));
        Container.Register<IBrush>((ParameterDictionary p) => new BrushProxy(
            p.GetRequiredParameter<Color>("fillColor"), p.GetRequiredParameter<Color>("strokeColor"), p.GetRequiredParameter<float>("strokeWidth")));
        var brushStatic = new BrushStatic();
        brushStatic.RegisterTransparentBrushProvider(() => new Brush(Color.Transparent, Color.Transparent, 0f));
        Container.Register<IBrushStatic>(() => brushStatic);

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
        Container.Register<IBarcodeBatchAdvancedOverlay>((ParameterDictionary p) => new OverlayProxies.BarcodeBatchAdvancedOverlayProxy(
            p.GetRequiredParameter<BarcodeBatch>("barcodeBatch"), p.GetParameter<DataCaptureView>("view")));
    }
}
