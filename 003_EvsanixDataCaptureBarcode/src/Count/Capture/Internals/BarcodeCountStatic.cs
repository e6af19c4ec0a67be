/*
 * Holds one replaceable provider that supplies recommended camera settings for barcode counting.
 * Reading before any registration throws. A later registration replaces the earlier provider, and
 * registering null makes reads throw again.
 */
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Count.Capture.Internals;

public class BarcodeCountStatic : IBarcodeCountStatic
{
    /// <summary>
    /// Null until RegisterRecommendedCameraSettingsProvider is called.
    /// </summary>
    private global::System.Func<CameraSettings>? recommendedCameraSettingsProvider = null;

    /// <inheritdoc cref="IBarcodeCountStatic.GetRecommendedCameraSettings"/>
    public CameraSettings GetRecommendedCameraSettings()
    {
        if (this.recommendedCameraSettingsProvider is null)
            throw new global::System.InvalidOperationException("RecommendedCameraSettings provider not registered");
        // Invokes the provider on every call, so each caller gets whatever the provider returns at
        // that moment.
        return this.recommendedCameraSettingsProvider();
    }

    /// <inheritdoc cref="IBarcodeCountStatic.RegisterRecommendedCameraSettingsProvider(System.Func{CameraSettings})"/>
    public void RegisterRecommendedCameraSettingsProvider(
        global::System.Func<CameraSettings> provider) =>
        this.recommendedCameraSettingsProvider = provider;
}
