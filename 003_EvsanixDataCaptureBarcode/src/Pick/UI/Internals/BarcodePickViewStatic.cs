/*
 * Holds a registered function and calls it on every read of HardwareTriggerSupported, so the
 * answer is computed at each access rather than cached.
 */
using System;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Internals
{
    internal class BarcodePickViewStatic : IBarcodePickViewStatic
    {
        Func<bool>? hardwareTriggerSupportedProvider;

        public bool HardwareTriggerSupported
        {
            get
            {
                // Reading before RegisterHardwareTriggerSupportedProvider throws
                // InvalidOperationException. Registering again replaces the earlier provider, and
                // registering null brings back the throwing state.
                if (hardwareTriggerSupportedProvider is null)
                {
                    throw new InvalidOperationException("HardwareTriggerSupported provider not registered");
                }

                return hardwareTriggerSupportedProvider();
            }
        }

        public void RegisterHardwareTriggerSupportedProvider(Func<bool> provider)
        {
            hardwareTriggerSupportedProvider = provider;
        }
    }
}
