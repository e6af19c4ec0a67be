/*
 * Answers whether macro mode is available by calling a stored delegate on every read, so the
 * answer can change between reads; a provider must be registered before the property is first
 * read.
 */
using System;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Core.Source.Internals
{
    internal class CameraFactory : ICameraFactory
    {
        private Func<bool> isMacroModeAvailableProvider;

        public bool MacroModeAvailable
        {
            get
            {
                if (isMacroModeAvailableProvider == null)
                {
                    throw new InvalidOperationException("Macro mode availability provider not registered");
                }

                return isMacroModeAvailableProvider();
            }
        }

        public void RegisterMacroModeAvailabilityProvider(Func<bool> provider)
        {
            // Each call replaces any earlier provider, and null is rejected, so once a provider is
            // registered the property stops throwing the not-registered exception.
            isMacroModeAvailableProvider = ArgumentValidation.RequireNotNull(provider, nameof(provider));
        }
    }
}
