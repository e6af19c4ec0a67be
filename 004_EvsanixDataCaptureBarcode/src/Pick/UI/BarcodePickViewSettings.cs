/*
 * Configures a pick view: every property reads and writes straight through to an implementation
 * resolved from the container, and the wrapper keeps no state of its own. The static constructor
 * registers a factory that creates a new proxy on each call. The public constructor resolves one
 * and sets its Owner. The settings cover highlight style, loading dialog, guidelines, hints,
 * finish, pause and zoom buttons, hardware trigger, and filter highlighting.
 */
using System;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class BarcodePickViewSettings : IDisposable
    {
        internal IBarcodePickViewSettings Implementation { get; private set; }

        /// <summary>
        /// The registration sits in the static constructor so that it exists before the instance
        /// constructor's Resolve runs. Every instance constructor depends on this.
        /// </summary>
        static BarcodePickViewSettings() => Container.Register<IBarcodePickViewSettings>(() => new BarcodePickViewSettingsProxy());

        /// <summary>
        /// The property is typed as an interface, so any highlight style that implements it, such
        /// as the rectangular one, can be assigned. The value is handed on as is.
        /// </summary>
        public IBarcodePickViewHighlightStyle HighlightStyle
        {
            get => Implementation.HighlightStyle;
            set => Implementation.HighlightStyle = value;
        }

        /// <summary>
        /// None of these properties validates its value in this layer. Null strings and any bool
        /// reach the implementation unchanged, and the getters return whatever it reports.
        /// </summary>
        public bool ShowLoadingDialog
        {
            get => Implementation.ShowLoadingDialog;
            set => Implementation.ShowLoadingDialog = value;
        }

        public string LoadingDialogTextForPicking
        {
            get => Implementation.LoadingDialogTextForPicking;
            set => Implementation.LoadingDialogTextForPicking = value;
        }

        public string LoadingDialogTextForUnpicking
        {
            get => Implementation.LoadingDialogTextForUnpicking;
            set => Implementation.LoadingDialogTextForUnpicking = value;
        }

        public bool ShowGuidelines
        {
            get => Implementation.ShowGuidelines;
            set => Implementation.ShowGuidelines = value;
        }

        public string InitialGuidelineText
        {
            get => Implementation.InitialGuidelineText;
            set => Implementation.InitialGuidelineText = value;
        }

        public string MoveCloserGuidelineText
        {
            get => Implementation.MoveCloserGuidelineText;
            set => Implementation.MoveCloserGuidelineText = value;
        }

        public bool ShowHints
        {
            get => Implementation.ShowHints;
            set => Implementation.ShowHints = value;
        }

        public string OnFirstItemToPickFoundHintText
        {
            get => Implementation.OnFirstItemToPickFoundHintText;
            set => Implementation.OnFirstItemToPickFoundHintText = value;
        }

        public string OnFirstItemPickCompletedHintText
        {
            get => Implementation.OnFirstItemPickCompletedHintText;
            set => Implementation.OnFirstItemPickCompletedHintText = value;
        }

        public string OnFirstUnmarkedItemPickCompletedHintText
        {
            get => Implementation.OnFirstUnmarkedItemPickCompletedHintText;
            set => Implementation.OnFirstUnmarkedItemPickCompletedHintText = value;
        }

        public string OnFirstItemUnpickCompletedHintText
        {
            get => Implementation.OnFirstItemUnpickCompletedHintText;
            set => Implementation.OnFirstItemUnpickCompletedHintText = value;
        }

        public bool ShowFinishButton
        {
            get => Implementation.ShowFinishButton;
            set => Implementation.ShowFinishButton = value;
        }

        public bool ShowPauseButton
        {
            get => Implementation.ShowPauseButton;
            set => Implementation.ShowPauseButton = value;
        }

        public bool ShowZoomButton
        {
            get => Implementation.ShowZoomButton;
            set => Implementation.ShowZoomButton = value;
        }

        public string TapShutterToPauseGuidelineText
        {
            get => Implementation.TapShutterToPauseGuidelineText;
            set => Implementation.TapShutterToPauseGuidelineText = value;
        }

        /// <summary>
        /// The enabled flag and the key code below are separate properties. This wrapper does not
        /// keep them consistent with each other; setting one leaves the other as it was.
        /// </summary>
        public bool HardwareTriggerEnabled
        {
            get => Implementation.HardwareTriggerEnabled;
            set => Implementation.HardwareTriggerEnabled = value;
        }

        /// <summary>
        /// Nullable, so null is forwarded as its own value, distinct from any integer key code.
        /// </summary>
        public int? HardwareTriggerKeyCode
        {
            get => Implementation.HardwareTriggerKeyCode;
            set => Implementation.HardwareTriggerKeyCode = value;
        }

        /// <summary>
        /// This type comes from the barcode filter overlay namespace, not the pick namespace. It is
        /// stored through the implementation like the other settings.
        /// </summary>
        public IBarcodeFilterHighlightSettings FilterHighlightSettings
        {
            get => Implementation.FilterHighlightSettings;
            set => Implementation.FilterHighlightSettings = value;
        }

        /// <summary>
        /// Implementation is assigned here, before any property can be reached, so the getters and
        /// setters never see it unset.
        /// </summary>
        public BarcodePickViewSettings()
        {
            Implementation = Container.Resolve<IBarcodePickViewSettings>();
            Implementation.Owner = this;
        }

        /// <summary>
        /// Disposal forwards to the implementation. Properties read afterwards still delegate to
        /// the disposed object.
        /// </summary>
        public void Dispose() => Implementation.Dispose();
    }
}
