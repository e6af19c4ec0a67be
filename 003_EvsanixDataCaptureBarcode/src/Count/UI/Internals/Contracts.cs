/*
 * Platform sides of the Count.UI API classes, resolved through Container.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Count.Capture;
using Evsanix.DataCapture.Barcode.Count.UI;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.UI.Style;
using BarcodeTrackedBarcode = Evsanix.DataCapture.Barcode.Batch.Data.TrackedBarcode;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Count.UI.Internals
{
    /// <summary>
    /// Every string is nullable, so each button text, content description and hint can be left
    /// unset. Enabled switches the not-in-list action as a whole.
    /// </summary>
    internal interface IBarcodeCountNotInListActionSettings : IOwnedBy<BarcodeCountNotInListActionSettings>
    {
        string? AcceptButtonContentDescription { get; set; }

        string? AcceptButtonText { get; set; }

        string? BarcodeAcceptedHint { get; set; }

        string? BarcodeRejectedHint { get; set; }

        string? CancelButtonContentDescription { get; set; }

        string? CancelButtonText { get; set; }

        bool Enabled { get; set; }

        string? RejectButtonContentDescription { get; set; }

        string? RejectButtonText { get; set; }
    }

    /// <summary>
    /// A status item pairs one TrackedBarcode with one BarcodeCountStatus and has only getters, so
    /// items are read, not edited, through this contract.
    /// </summary>
    internal interface IBarcodeCountStatusItem : IOwnedBy<BarcodeCountStatusItem>
    {
        TrackedBarcode Barcode { get; }

        BarcodeCountStatus Status { get; }
    }

    /// <summary>
    /// The Abort, Error and Success result contracts carry no members of their own, so the kind of
    /// result is told by its type, not by a field.
    /// </summary>
    internal interface IBarcodeCountStatusResultAbort : IOwnedBy<BarcodeCountStatusResultAbort>
    {
    }

    internal interface IBarcodeCountStatusResultError : IOwnedBy<BarcodeCountStatusResultError>
    {
    }

    internal interface IBarcodeCountStatusResultSuccess : IOwnedBy<BarcodeCountStatusResultSuccess>
    {
    }

    /// <summary>
    /// For each of audio, vibration, strap mode and color scheme there are three nullable strings:
    /// the on text, the off text and an Android content description for accessibility.
    /// </summary>
    internal interface IBarcodeCountToolbarSettings : IOwnedBy<BarcodeCountToolbarSettings>
    {
        string? AudioOnButtonText { get; set; }

        string? AudioOffButtonText { get; set; }

        string? AudioButtonContentDescription { get; set; }

        string? VibrationOnButtonText { get; set; }

        string? VibrationOffButtonText { get; set; }

        string? VibrationButtonContentDescription { get; set; }

        string? StrapModeOnButtonText { get; set; }

        string? StrapModeOffButtonText { get; set; }

        string? StrapModeButtonContentDescription { get; set; }

        string? ColorSchemeOnButtonText { get; set; }

        string? ColorSchemeOffButtonText { get; set; }

        string? ColorSchemeButtonContentDescription { get; set; }
    }

    /// <summary>
    /// Each ShouldShow flag switches one element of the view independently of the others.
    /// ShouldDisableModeOnExitButtonTapped instead concerns the mode when the exit button is
    /// tapped, not what is shown.
    /// </summary>
    internal interface IBarcodeCountView : IOwnedBy<BarcodeCountView>
    {
        bool ShouldShowUserGuidanceView { get; set; }

        bool ShouldShowListButton { get; set; }

        bool ShouldShowExitButton { get; set; }

        bool ShouldShowShutterButton { get; set; }

        bool ShouldShowHints { get; set; }

        bool ShouldShowClearHighlightsButton { get; set; }

        bool ShouldShowSingleScanButton { get; set; }

        bool ShouldShowStatusModeButton { get; set; }

        bool ShouldShowFloatingShutterButton { get; set; }

        bool ShouldShowToolbar { get; set; }

        bool ShouldShowScanAreaGuides { get; set; }

        bool ShouldShowListProgressBar { get; set; }

        bool ShouldDisableModeOnExitButtonTapped { get; set; }

        bool ShouldShowTorchControl { get; set; }

        bool TapToUncountEnabled { get; set; }

        Anchor TorchControlPosition { get; set; }

        /// <summary>
        /// These four view-wide brushes cover the recognized, not-in-list, accepted and rejected
        /// states. The SetBrushFor methods further down set a brush for a single barcode in the
        /// same four states.
        /// </summary>
        Brush RecognizedBrush { get; set; }

        Brush NotInListBrush { get; set; }

        Brush AcceptedBrush { get; set; }

        Brush RejectedBrush { get; set; }

        /// <summary>
        /// Nullable, so filter highlighting can be left unset.
        /// </summary>
        IBarcodeFilterHighlightSettings? FilterSettings { get; set; }

        /// <summary>
        /// Has only a getter, so the settings object is changed through its own setters and cannot
        /// be replaced here.
        /// </summary>
        BarcodeCountNotInListActionSettings BarcodeNotInListActionSettings { get; }

        IBarcodeCountViewListener Listener { get; set; }

        /// <summary>
        /// Style has only a getter, so it cannot be changed through this contract once the view
        /// exists.
        /// </summary>
        BarcodeCountViewStyle Style { get; }

        string StatusModeButtonContentDescription { get; set; }

        string ListButtonContentDescription { get; set; }

        string ExitButtonContentDescription { get; set; }

        string ShutterButtonContentDescription { get; set; }

        string ClearHighlightsButtonContentDescription { get; set; }

        string SingleScanButtonContentDescription { get; set; }

        string FloatingShutterButtonContentDescription { get; set; }

        string ClearHighlightsButtonText { get; set; }

        string TextForTapShutterToScanHint { get; set; }

        string TextForScanningHint { get; set; }

        string TextForMoveCloserAndRescanHint { get; set; }

        string TextForMoveFurtherAndRescanHint { get; set; }

        string TextForTapToUncountHint { get; set; }

        string ExitButtonText { get; set; }

        /// <summary>
        /// Takes a nullable key code: an int names a hardware key, and null passes no key code.
        /// HardwareTriggerSupported on the static side reports whether hardware triggers are
        /// supported.
        /// </summary>
        void EnableHardwareTrigger(int? hardwareTriggerKeyCode);

        void SetToolbarSettings(BarcodeCountToolbarSettings settings);

        void ClearHighlights();

        /// <summary>
        /// The status provider is set by a method, with no getter here. The provider answers
        /// through IBarcodeCountStatusProviderCallback.OnStatusReady rather than a return value, so
        /// its result can come after the request returns.
        /// </summary>
        void SetStatusProvider(IBarcodeCountStatusProvider provider);

        /// <summary>
        /// BarcodeTrackedBarcode is an alias for Batch.Data.TrackedBarcode, the same type that
        /// IBarcodeCountStatusItem.Barcode uses.
        /// </summary>
        void SetBrushForRecognizedBarcode(BarcodeTrackedBarcode barcode, Brush brush);

        void SetBrushForRecognizedBarcodeNotInList(BarcodeTrackedBarcode barcode, Brush brush);

        void SetBrushForAcceptedBarcode(BarcodeTrackedBarcode barcode, Brush brush);

        void SetBrushForRejectedBarcode(BarcodeTrackedBarcode barcode, Brush brush);

        /// <summary>
        /// The exit, list and single-scan button taps each surface as a .NET event with its own
        /// EventArgs type.
        /// </summary>
        event EventHandler<ExitButtonTappedEventArgs> ExitButtonTapped;

        event EventHandler<ListButtonTappedEventArgs> ListButtonTapped;

        event EventHandler<SingleScanButtonTappedEventArgs> SingleScanButtonTapped;
    }

    /// <summary>
    /// Each default brush, and HardwareTriggerSupported, is a get-only property. Each is paired
    /// with a Register method that takes a Func delegate of the same type.
    /// </summary>
    internal interface IBarcodeCountViewStatic
    {
        Brush DefaultRecognizedBrush { get; }

        Brush DefaultNotInListBrush { get; }

        Brush DefaultAcceptedBrush { get; }

        Brush DefaultRejectedBrush { get; }

        bool HardwareTriggerSupported { get; }

        void RegisterDefaultRecognizedBrushProvider(Func<Brush> provider);

        void RegisterDefaultNotInListBrushProvider(Func<Brush> provider);

        void RegisterDefaultAcceptedBrushProvider(Func<Brush> provider);

        void RegisterDefaultRejectedBrushProvider(Func<Brush> provider);

        void RegisterHardwareTriggerSupportedProvider(Func<bool> provider);
    }
}
