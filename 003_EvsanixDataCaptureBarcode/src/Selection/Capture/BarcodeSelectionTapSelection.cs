/*
 * Describes tap-to-select behaviour and acts as an IBarcodeSelectionType by wrapping a platform
 * tap-selection object. The two Create overloads pick different Container registrations: the plain
 * one uses the default key, and the other uses the freeze-tap key with the two behaviours passed
 * as named arguments. The behaviours can still be changed later through setters that write
 * straight to the implementation.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Capture
{
    public class BarcodeSelectionTapSelection : IBarcodeSelectionType, IDisposable
    {
        /// <summary>
        /// Registration keys handed to Container.Resolve; each selects a different registration for
        /// building the implementation.
        /// </summary>
        internal const string DefaultRegistrar = "DefaultRegistrar";
        internal const string FreezeTapRegistrar = "FreezeTapRegistrar";
        
        private readonly PlatformSafeWrapper<Internals.IBarcodeSelectionTapSelection> native;

        private Internals.IBarcodeSelectionTapSelection Implementation => native.Implementation;

        private BarcodeSelectionTapSelection()
        {
            var impl = Container.Resolve<Internals.IBarcodeSelectionTapSelection>(DefaultRegistrar);
            native = new PlatformSafeWrapper<Internals.IBarcodeSelectionTapSelection>(impl);
            native.SetOwner(this);
        }

        /// <summary>
        /// Wraps an implementation obtained elsewhere in the library instead of resolving a new
        /// one; null is rejected.
        /// </summary>
        internal BarcodeSelectionTapSelection(Internals.IBarcodeSelectionTapSelection implementation)
        {
            var nonNullImplementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            native = new PlatformSafeWrapper<Internals.IBarcodeSelectionTapSelection>(nonNullImplementation);
            native.SetOwner(this);
        }

        private BarcodeSelectionTapSelection(
            BarcodeSelectionFreezeBehavior freezeBehavior,
            BarcodeSelectionTapBehavior tapBehavior)
        {
            // Both behaviours travel as named arguments keyed by these strings, alongside the
            // freeze-tap registration key.
            var impl = Container.Resolve<Internals.IBarcodeSelectionTapSelection>(
                FreezeTapRegistrar, 
                new Dictionary<string, object>
                {
                    { "freezeBehavior", freezeBehavior }, 
                    { "tapBehavior", tapBehavior }
                }
            );
            native = new PlatformSafeWrapper<Internals.IBarcodeSelectionTapSelection>(impl);
            native.SetOwner(this);
        }

        PlatformSafeWrapper<IBarcodeSelectionType> IBarcodeSelectionType.GetPlatformSafeWrapper()
        {
            // Builds a new wrapper around the same implementation on every call, typed as the
            // general selection-type interface; unlike the constructors, it does not call
            // SetOwner.
            return new PlatformSafeWrapper<IBarcodeSelectionType>(native.Implementation);
        }

        public static BarcodeSelectionTapSelection Create()
        {
            return new BarcodeSelectionTapSelection();
        }

        public static BarcodeSelectionTapSelection Create(
            BarcodeSelectionFreezeBehavior freezeBehavior,
            BarcodeSelectionTapBehavior tapBehavior)
        {
            return new BarcodeSelectionTapSelection(freezeBehavior, tapBehavior);
        }

        public BarcodeSelectionFreezeBehavior FreezeBehavior
        {
            get => Implementation.FreezeBehavior;
            set => Implementation.FreezeBehavior = value;
        }

        public BarcodeSelectionTapBehavior TapBehavior
        {
            get => Implementation.TapBehavior;
            set => Implementation.TapBehavior = value;
        }

        /// <summary>
        /// Forwarded as is; this flag is stored separately from FreezeBehavior and is not derived
        /// from it here.
        /// </summary>
        public bool ShouldFreezeOnDoubleTap
        {
            get => Implementation.ShouldFreezeOnDoubleTap;
            set => Implementation.ShouldFreezeOnDoubleTap = value;
        }

        public void Dispose()
        {
            if (native.HasValue)
            {
                native.Implementation.Dispose();
            }
        }
    }
}
