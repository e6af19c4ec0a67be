/*
 * Keeps callbacks that supply the hardware-trigger flag and the default brush. Each property calls
 * its registered callback on every read, and throws InvalidOperationException if none is
 * registered yet. So a Register method must run before the matching property is read.
 */
using System;

namespace Evsanix.DataCapture.Barcode.Spark.UI.Internals;

public class SparkScanViewStatic : ISparkScanViewStatic
{
    private Func<bool>? hardwareTriggerSupportedProvider;
    private Func<Core.UI.Style.Brush>? defaultBrushProvider;

    public bool HardwareTriggerSupported
    {
        get
        {
            if (hardwareTriggerSupportedProvider == null)
            {
                throw new InvalidOperationException("HardwareTriggerSupported provider not registered");
            }
            return hardwareTriggerSupportedProvider!.Invoke();
        }
    }

    public Core.UI.Style.Brush DefaultBrush
    {
        get
        {
            if (defaultBrushProvider == null)
            {
                throw new InvalidOperationException("DefaultBrush provider not registered");
            }
            return defaultBrushProvider!.Invoke();
        }
    }

    public void RegisterHardwareTriggerSupportedProvider(Func<bool> provider)
    {
        // Overwrites any earlier provider, so the last registration wins.
        hardwareTriggerSupportedProvider = provider;
    }

    public void RegisterDefaultBrushProvider(Func<Core.UI.Style.Brush> provider)
    {
        defaultBrushProvider = provider;
    }
}
