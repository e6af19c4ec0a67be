/*
 * Holds one callback that produces recommended CameraSettings. Registering a callback replaces any
 * earlier one. The getter invokes the current callback on every call, so each call gets a fresh
 * result, and it throws InvalidOperationException while no callback is registered.
 */
namespace Evsanix.DataCapture.Barcode.Capture.Internals;

using System;
using Core.Source;

/**
 * NOTE: This object might be used by Unity and MAUI.
 * Changes to the shape of the subclasses below should be made with care.
 */

/// <summary>
/// Internal (but public) barcode static object.
/// Please do not use.
/// </summary>
public class BarcodeCaptureStatic : IBarcodeCaptureStatic
{
    /// <summary>
    /// Null until RegisterRecommendedCameraSettingsProvider is called with a callback.
    /// </summary>
    private Func<CameraSettings>? recommendedCameraSettingsProvider;

    /// <inheritdoc/>
    public CameraSettings GetRecommendedCameraSettings()
    {
        // Guards against both "never registered" and "registered with null". For example,
        // RegisterRecommendedCameraSettingsProvider(null) puts the object back into the throwing
        // state.
        if (this.recommendedCameraSettingsProvider is null)
        {
            throw new InvalidOperationException("RecommendedCameraSettings provider not registered");
        }

        // The callback runs on every call, so any exception it throws reaches the caller directly.
        return this.recommendedCameraSettingsProvider();
    }

    /// <summary>
    /// Accepts null without complaint and overwrites whatever callback was there before.
    /// </summary>
    public void RegisterRecommendedCameraSettingsProvider(Func<CameraSettings> provider)
    {
        // The last registration wins. There is no check that a callback was already present.
        this.recommendedCameraSettingsProvider = provider;
    }
}
