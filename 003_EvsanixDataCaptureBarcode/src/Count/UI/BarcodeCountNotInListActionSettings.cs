/*
 * Holds the texts and the on/off switch for the action a counting screen offers on a code that is
 * not in its list: accept, reject and cancel buttons and the hints shown after a choice. It wraps
 * a platform implementation supplied by assembly code, rejects null and sets itself as owner.
 * Every property reads and writes straight through to that object, so nothing is stored here.
 */
using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI
{
    public class BarcodeCountNotInListActionSettings : System.IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodeCountNotInListActionSettings> native;
        private IBarcodeCountNotInListActionSettings Implementation => native.Implementation;

        /// <summary>
        /// Only assembly code can create this object, so a caller always receives it already bound
        /// to a platform settings object.
        /// </summary>
        internal BarcodeCountNotInListActionSettings(IBarcodeCountNotInListActionSettings implementation)
        {
            ArgumentValidation.RequireNotNull(implementation, nameof(implementation));

            this.native = new PlatformSafeWrapper<IBarcodeCountNotInListActionSettings>(implementation);
            this.native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Text properties accept null; the setter forwards the value unchanged, and how null shows
        /// on screen is up to the platform object.
        /// </summary>
        public string? AcceptButtonContentDescription
        {
            get => Implementation.AcceptButtonContentDescription;
            set => Implementation.AcceptButtonContentDescription = value;
        }

        public string? AcceptButtonText
        {
            get => Implementation.AcceptButtonText;
            set => Implementation.AcceptButtonText = value;
        }

        public string? BarcodeAcceptedHint
        {
            get => Implementation.BarcodeAcceptedHint;
            set => Implementation.BarcodeAcceptedHint = value;
        }

        public string? BarcodeRejectedHint
        {
            get => Implementation.BarcodeRejectedHint;
            set => Implementation.BarcodeRejectedHint = value;
        }

        public string? CancelButtonContentDescription
        {
            get => Implementation.CancelButtonContentDescription;
            set => Implementation.CancelButtonContentDescription = value;
        }

        public string? CancelButtonText
        {
            get => Implementation.CancelButtonText;
            set => Implementation.CancelButtonText = value;
        }

        /// <summary>
        /// Switches the not-in-list action on or off; like the texts, the value is written through
        /// at once rather than held until later.
        /// </summary>
        public bool Enabled
        {
            get => Implementation.Enabled;
            set => Implementation.Enabled = value;
        }

        public string? RejectButtonContentDescription
        {
            get => Implementation.RejectButtonContentDescription;
            set => Implementation.RejectButtonContentDescription = value;
        }

        public string? RejectButtonText
        {
            get => Implementation.RejectButtonText;
            set => Implementation.RejectButtonText = value;
        }

        public void Dispose()
        {
            this.Implementation.Dispose();
        }
    }
}
