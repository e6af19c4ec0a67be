/*
 * Keeps one registered callback that supplies recommended camera settings, and invokes it again on
 * every request.
 */
using System;

using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Internals
{
    internal class BarcodeSelectionStatic : IBarcodeSelectionStatic
    {
        private Func<CameraSettings> recommendedCameraSettingsProvider;

        public CameraSettings GetRecommendedCameraSettings()
        {
            // Until a provider is registered, or after null is registered, a request throws
            // instead of returning a default.
            if (recommendedCameraSettingsProvider == null)
            {
                throw new InvalidOperationException("RecommendedCameraSettings provider not registered");
            }
            return recommendedCameraSettingsProvider.Invoke();
        }

        public void RegisterRecommendedCameraSettingsProvider(Func<CameraSettings> provider)
        {
            // A later registration replaces the earlier one.
            recommendedCameraSettingsProvider = provider;
        }
    }
}
