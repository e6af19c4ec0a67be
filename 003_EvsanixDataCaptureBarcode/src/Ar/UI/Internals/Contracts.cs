/*
 * Platform sides of the Ar.UI API classes, resolved through Container.
 */
using Android.Views;
using Evsanix.DataCapture.Barcode.Ar.Capture;
using Evsanix.DataCapture.Barcode.Ar.UI;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Internals
{
    /// <summary>
    /// Both providers are nullable, so a view may run with no highlight provider or no annotation
    /// provider set.
    /// </summary>
    internal interface IBarcodeArView : IOwnedBy<BarcodeArView>
    {
        IBarcodeArHighlightProvider? HighlightProvider { get; set; }

        IBarcodeArAnnotationProvider? AnnotationProvider { get; set; }

        bool ShouldShowTorchControl { get; set; }

        bool ShouldShowZoomControl { get; set; }

        bool ShouldShowCameraSwitchControl { get; set; }

        Anchor TorchControlPosition { get; set; }

        Anchor ZoomControlPosition { get; set; }

        Anchor CameraSwitchControlPosition { get; set; }

        /// <summary>
        /// The view has two pause members. Pause is a command beside Start, Stop and Reset, while
        /// OnPause is paired with OnResume. This contract does not tie the two together.
        /// </summary>
        void Start();

        void Stop();

        void Pause();

        void Reset();

        void OnResume();

        void OnPause();

        /// <summary>
        /// The event is declared nullable, so code that raises it must cope with there being no
        /// subscribers.
        /// </summary>
        event EventHandler<HighlightForBarcodeTappedEventArgs>? HighlightForBarcodeTapped;
    }

    /// <summary>
    /// Sound and haptics are separate booleans, so either can be off while the other stays on.
    /// </summary>
    internal interface IBarcodeArViewSettings : IOwnedBy<BarcodeArViewSettings>
    {
        bool SoundEnabled { get; set; }

        bool HapticEnabled { get; set; }

        CameraPosition DefaultCameraPosition { get; set; }
    }
}
