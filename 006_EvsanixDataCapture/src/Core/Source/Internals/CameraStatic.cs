/*
 * Holds a registered callback that answers whether macro mode is available. Reading
 * MacroModeAvailable before RegisterMacroModeAvailabilityProvider has run throws
 * InvalidOperationException.
 */
using System;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Core.Source.Internals
{
    internal class CameraStatic : ICameraStatic
    {
        private Func<bool>? isMacroModeAvailableProvider;

        public bool MacroModeAvailable
        {
            get
            {
                if (isMacroModeAvailableProvider == null)
                {
                    throw new InvalidOperationException("Macro mode availability provider not registered");
                }

                // The provider is invoked on each read, so the answer is not cached and can change
                // between calls.
                return isMacroModeAvailableProvider();
            }
        }

        public void RegisterMacroModeAvailabilityProvider(Func<bool> provider)
        {
            isMacroModeAvailableProvider = ArgumentValidation.RequireNotNull(provider, nameof(provider));
        }
    }
}
