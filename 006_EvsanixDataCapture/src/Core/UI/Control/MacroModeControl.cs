using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Control.Internals;

// ReSharper disable once CheckNamespace
namespace Evsanix.DataCapture.Core.UI.Control
{
    /// <summary>
    /// Macro mode control.
    /// May be added to <see cref="DataCaptureView.AddControl" />.
    /// Do not implement yourself, please use the default implementation.
    /// </summary>
    [SuppressMessage("ReSharper", "PartialTypeWithSinglePart")]
    public sealed class MacroModeControl : IControl
    {
        private static readonly Lazy<IMacroModeControlStatic> StaticRegistry =
            new(Container.Resolve<IMacroModeControlStatic>, LazyThreadSafetyMode.PublicationOnly);
        private readonly PlatformSafeWrapper<IPlatformSpecificFeature<IMacroModeControl>> native;
        internal IMacroModeControl Implementation => native.Implementation.Feature;

        /// <summary>
        /// Creates a MacroMode control.
        /// </summary>
        /// <exception cref="PlatformNotSupportedException">
        /// MacroMode is not supported on the current platform.
        /// </exception>
        public MacroModeControl()
        {
            var nativeImpl = Container.Resolve<IPlatformSpecificFeature<IMacroModeControl>>();
            native = new PlatformSafeWrapper<IPlatformSpecificFeature<IMacroModeControl>>(nativeImpl);
            if (!native.Implementation.IsPlatformFeatureSupported)
            {
                throw new PlatformNotSupportedException(
                    $"The {nameof(MacroModeControl)} feature is not supported on the current platform.");
            }

            native.Implementation.Feature.SetOwner(this);
        }

        /// <summary>
        /// Signals that the macro is in auto mode. This is also the
        /// default state, in which the macro may enable or disable
        /// automatically.
        /// </summary>
        public static Bitmap DefaultAutoImage => StaticRegistry.Value.DefaultAutoImage;

        /// <summary>
        /// Signals that the macro is off. This is the state that a user
        /// may want to switch to, but that may be disabled by macro mode control.
        /// </summary>
        public static Bitmap DefaultOffImage => StaticRegistry.Value.DefaultOffImage;

        /// <summary>
        /// Signals that the macro is on. This may be the state that a user
        /// may want to switch to, but that may be disabled by macro mode control.
        /// </summary>
        public static Bitmap DefaultOnImage => StaticRegistry.Value.DefaultOnImage;

        /// <summary>
        /// Signals that the macro is in auto mode. This is also the
        /// default state, in which the macro may enable or disable
        /// automatically.
        ///
        /// Changes made to this property will only take effect after <see
        /// cref="DataCaptureView.RequestLayout"/> has been called for the view this macro mode
        /// control has been added to.
        /// </summary>
        public Bitmap AutoImage
        {
            get => native.Implementation.Feature.AutoImage;
            set => native.Implementation.Feature.AutoImage = value;
        }

        /// <summary>
        /// Signals that the macro is off. This is the state that a user
        /// may want to switch to, but that may be disabled by macro mode control.
        ///
        /// Changes made to this property will only take effect after <see
        /// cref="DataCaptureView.RequestLayout"/> has been called for the view this macro mode
        /// control has been added to.
        /// </summary>
        public Bitmap OffImage
        {
            get => native.Implementation.Feature.OffImage;
            set => native.Implementation.Feature.OffImage = value;
        }

        /// <summary>
        /// Signals that the macro is on. This may be the state that a user
        /// may want to switch to, but that may be disabled by macro mode control.
        ///
        /// Changes made to this property will only take effect after <see
        /// cref="DataCaptureView.RequestLayout"/> has been called for the view this macro mode
        /// control has been added to.
        /// </summary>
        public Bitmap OnImage
        {
            get => native.Implementation.Feature.OnImage;
            set => native.Implementation.Feature.OnImage = value;
        }

        /// <summary>
        /// Accessibility label to use if <see cref="MacroModeAuto"/> macro mode is active.
        /// </summary>
        public string AccessibilityLabelWhenAuto
        {
            get => native.Implementation.Feature.AccessibilityLabelWhenAuto;
            set => native.Implementation.Feature.AccessibilityLabelWhenAuto = value;
        }

        /// <summary>
        /// Accessibility hint to use if <see cref="MacroModeAuto"/> macro mode is active.
        /// </summary>
        public string AccessibilityHintWhenAuto
        {
            get => native.Implementation.Feature.AccessibilityHintWhenAuto;
            set => native.Implementation.Feature.AccessibilityHintWhenAuto = value;
        }

        /// <summary>
        /// Accessibility label to use if <see cref="MacroModeOff"/> macro mode is active.
        /// </summary>
        public string AccessibilityLabelWhenOff
        {
            get => native.Implementation.Feature.AccessibilityLabelWhenOff;
            set => native.Implementation.Feature.AccessibilityLabelWhenOff = value;
        }

        /// <summary>
        /// Accessibility hint to use if <see cref="MacroModeOff"/> macro mode is active.
        /// </summary>
        public string AccessibilityHintWhenOff
        {
            get => native.Implementation.Feature.AccessibilityHintWhenOff;
            set => native.Implementation.Feature.AccessibilityHintWhenOff = value;
        }

        /// <summary>
        /// Accessibility label to use if <see cref="MacroModeOn"/> macro mode is active.
        /// </summary>
        public string AccessibilityLabelWhenOn
        {
            get => native.Implementation.Feature.AccessibilityLabelWhenOn;
            set => native.Implementation.Feature.AccessibilityLabelWhenOn = value;
        }

        /// <summary>
        /// Accessibility hint to use if <see cref="MacroModeOn"/> macro mode is active.
        /// </summary>
        public string AccessibilityHintWhenOn
        {
            get => native.Implementation.Feature.AccessibilityHintWhenOn;
            set => native.Implementation.Feature.AccessibilityHintWhenOn = value;
        }

        /// <inheritdoc />
        public void Dispose() => native.Implementation.Feature.Dispose();
    }
}
