/*
 * Answers whether a hardware trigger is supported by calling a provider that must be registered
 * first; the answer is computed again on every read.
 */
using System;

namespace Evsanix.DataCapture.Barcode.Find.UI.Internals;

internal class BarcodeFindViewStatic : IBarcodeFindViewStatic
{
    private Func<bool>? hardwareTriggerSupportedProvider;

    public bool HardwareTriggerSupported
    {
        get
        {
            // A read before any registration throws instead of returning a default.
            if (hardwareTriggerSupportedProvider == null)
            {
                throw new InvalidOperationException("HardwareTriggerSupported provider not registered");
            }
            return hardwareTriggerSupportedProvider.Invoke();
        }
    }

    /// <summary>
    /// A later registration replaces the earlier provider.
    /// </summary>
    public void RegisterHardwareTriggerSupportedProvider(Func<bool> provider)
    {
        hardwareTriggerSupportedProvider = provider;
    }
}
