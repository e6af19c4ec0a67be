/*
 * Holds one optional provider for recommended camera settings. GetRecommendedCameraSettings calls
 * the provider on every request, with no caching, and throws InvalidOperationException until a
 * provider is registered.
 */
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Batch.Capture.Internals;

internal class BarcodeBatchStatic : IBarcodeBatchStatic
{
    private Func<CameraSettings>? recommendedCameraSettingsProvider;

    public CameraSettings GetRecommendedCameraSettings()
    {
        if (recommendedCameraSettingsProvider is null)
        {
            throw new InvalidOperationException("RecommendedCameraSettings provider not registered");
        }

        return recommendedCameraSettingsProvider();
    }

    public void RegisterRecommendedCameraSettingsProvider(Func<CameraSettings> provider)
    {
        // A later registration replaces the earlier provider.
        recommendedCameraSettingsProvider = provider;
    }
}
