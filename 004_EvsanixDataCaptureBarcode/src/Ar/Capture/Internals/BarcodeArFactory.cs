/*
 * Holds a single camera-settings provider. GetRecommendedCameraSettings throws
 * InvalidOperationException until RegisterRecommendedCameraSettingsProvider has been called.
 * BarcodeAr registers the provider in its static constructor before the factory is resolved.
 */
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Ar.Capture.Internals
{
    internal class BarcodeArFactory : IBarcodeArStatic
    {
        private Func<CameraSettings>? recommendedCameraSettingsProvider;
        
        public CameraSettings GetRecommendedCameraSettings()
        {
            if (this.recommendedCameraSettingsProvider == null)
            {
                throw new InvalidOperationException($"{nameof(BarcodeAr.RecommendedCameraSettings)} provider not registered");
            }

            // The provider is called on every request, so a new CameraSettings can be returned
            // each time.
            return this.recommendedCameraSettingsProvider();
        }

        public void RegisterRecommendedCameraSettingsProvider(Func<CameraSettings> provider)
        {
            // A later registration replaces the earlier provider.
            this.recommendedCameraSettingsProvider = provider;
        }
    }
}
