/*
 * Collects button texts and accessibility descriptions for a counting screen toolbar with four
 * toggles: audio, vibration, strap mode and color scheme. Unlike the not-in-list settings, any
 * caller can build it. The public constructor resolves an IBarcodeCountToolbarSettings from the
 * container with no arguments, wraps it and sets this object as owner. Each property reads and
 * writes straight through to the platform object.
 */
using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI
{
    public class BarcodeCountToolbarSettings : System.IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodeCountToolbarSettings> native;
        internal IBarcodeCountToolbarSettings Implementation => native.Implementation;

        public BarcodeCountToolbarSettings()
        {
            // Resolved with no registration name and no arguments, so a new toolbar starts with
            // whatever texts the platform object holds.
            IBarcodeCountToolbarSettings implementation = Container.Resolve<IBarcodeCountToolbarSettings>();
            this.native = new PlatformSafeWrapper<IBarcodeCountToolbarSettings>(implementation);
            this.native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Each toggle has three strings: the label while on, the label while off, and a content
        /// description for the button; here these are the three Audio properties.
        /// </summary>
        public string? AudioOnButtonText
        {
            get => Implementation.AudioOnButtonText;
            set => Implementation.AudioOnButtonText = value;
        }

        public string? AudioOffButtonText
        {
            get => Implementation.AudioOffButtonText;
            set => Implementation.AudioOffButtonText = value;
        }

        public string? AudioButtonContentDescription
        {
            get => Implementation.AudioButtonContentDescription;
            set => Implementation.AudioButtonContentDescription = value;
        }

        /// <summary>
        /// The vibration toggle follows the same on, off and description pattern as audio.
        /// </summary>
        public string? VibrationOnButtonText
        {
            get => Implementation.VibrationOnButtonText;
            set => Implementation.VibrationOnButtonText = value;
        }

        public string? VibrationOffButtonText
        {
            get => Implementation.VibrationOffButtonText;
            set => Implementation.VibrationOffButtonText = value;
        }

        public string? VibrationButtonContentDescription
        {
            get => Implementation.VibrationButtonContentDescription;
            set => Implementation.VibrationButtonContentDescription = value;
        }

        /// <summary>
        /// Strap mode uses the same three-string pattern.
        /// </summary>
        public string? StrapModeOnButtonText
        {
            get => Implementation.StrapModeOnButtonText;
            set => Implementation.StrapModeOnButtonText = value;
        }

        public string? StrapModeOffButtonText
        {
            get => Implementation.StrapModeOffButtonText;
            set => Implementation.StrapModeOffButtonText = value;
        }

        public string? StrapModeButtonContentDescription
        {
            get => Implementation.StrapModeButtonContentDescription;
            set => Implementation.StrapModeButtonContentDescription = value;
        }

        /// <summary>
        /// The color scheme toggle completes the set with the same three strings.
        /// </summary>
        public string? ColorSchemeOnButtonText
        {
            get => Implementation.ColorSchemeOnButtonText;
            set => Implementation.ColorSchemeOnButtonText = value;
        }

        public string? ColorSchemeOffButtonText
        {
            get => Implementation.ColorSchemeOffButtonText;
            set => Implementation.ColorSchemeOffButtonText = value;
        }

        public string? ColorSchemeButtonContentDescription
        {
            get => Implementation.ColorSchemeButtonContentDescription;
            set => Implementation.ColorSchemeButtonContentDescription = value;
        }

        public void Dispose()
        {
            // Releases the platform settings; any property read or write after this goes to a
            // disposed object.
            this.Implementation.Dispose();
        }
    }
}
