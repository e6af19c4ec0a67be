// Stand-in for the barcode engine's find mode: the Java BarcodeFind's static side and the JNI peers
// behind BarcodeFind's items, feedback and the BarcodeFindView with its settings (the mode and its
// settings are 004's own peers). Plain: objects keep what is set on them. The licence check (see the
// core stand-in) refuses every key, so no frame is decoded and no item is ever found or reported to
// the listeners.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Find.Capture;
using Evsanix.DataCapture.Barcode.Find.Capture.Internals;
using Evsanix.DataCapture.Barcode.Find.Feedback;
using Evsanix.DataCapture.Barcode.Find.Feedback.Internals;
using Evsanix.DataCapture.Barcode.Find.UI;
using Evsanix.DataCapture.Barcode.Find.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Internal.Engine;
using Evsanix.DataCapture.Core.Source;
using CoreFeedback = Evsanix.DataCapture.Core.Common.Feedback.Feedback;

namespace Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android
{
    /// <summary>The Java BarcodeFind's static side: its recommended camera settings are the engine's defaults.</summary>
    internal sealed class BarcodeFindStaticProxy : IBarcodeFindStatic
    {
        public CameraSettings GetRecommendedCameraSettings() => new();
    }

    internal sealed class BarcodeFindItemProxy(BarcodeFindItemSearchOptions searchOptions, BarcodeFindItemContent content)
        : EngineObject<BarcodeFindItem>, IBarcodeFindItem
    {
        public BarcodeFindItemSearchOptions SearchOptions => searchOptions;
        public BarcodeFindItemContent Content => content;
    }

    internal sealed class BarcodeFindItemContentProxy(string info, string additionalInfo, Bitmap image)
        : EngineObject<BarcodeFindItemContent>, IBarcodeFindItemContent
    {
        public string Info => info;
        public string AdditionalInfo => additionalInfo;
        public Bitmap Image => image;
    }

    internal sealed class BarcodeFindItemSearchOptionsProxy(string barcodeData) : EngineObject<BarcodeFindItemSearchOptions>, IBarcodeFindItemSearchOptions
    {
        public string BarcodeData => barcodeData;
    }
}

namespace Evsanix.DataCapture.Barcode.Find.Feedback.Platform.Android
{
    internal sealed class BarcodeFindFeedbackProxy : EngineObject<BarcodeFindFeedback>, IBarcodeFindFeedback
    {
        public CoreFeedback Found { get; set; } = CoreFeedback.DefaultFeedback;
        public CoreFeedback ItemListUpdated { get; set; } = CoreFeedback.DefaultFeedback;
    }
}

namespace Evsanix.DataCapture.Barcode.Find.UI.Platform.Android
{
    internal sealed class BarcodeFindViewSettingsProxy(Color inListItemColor, Color notInListItemColor, bool soundEnabled, bool hapticEnabled,
        bool hardwareTriggerEnabled, int? hardwareTriggerKeyCode) : EngineObject<BarcodeFindViewSettings>, IBarcodeFindViewSettings
    {
        public Color InListItemColor => inListItemColor;
        public Color NotInListItemColor => notInListItemColor;
        public bool SoundEnabled => soundEnabled;
        public bool HapticEnabled => hapticEnabled;
        public bool HardwareTriggerEnabled => hardwareTriggerEnabled;
        public int? HardwareTriggerKeyCode => hardwareTriggerKeyCode;
    }

    /// <summary>The find view as a plain Android view over its parent: it drives the mode's search state.</summary>
    internal sealed class BarcodeFindViewProxy : global::Android.Views.View, IBarcodeFindView
    {
        readonly BarcodeFind barcodeFind;

        public BarcodeFindViewProxy(global::Android.Views.View parentView, DataCaptureContext context, BarcodeFind barcodeFind, BarcodeFindViewSettings settings)
            : base(parentView?.Context)
        {
            this.barcodeFind = barcodeFind;
            Settings = settings;
        }

        public BarcodeFindView Owner { get; set; }
        public BarcodeFindViewSettings Settings { get; }
        public bool ShouldShowUserGuidanceView { get; set; } = true;
        public bool ShouldShowHints { get; set; } = true;
        public bool ShouldShowCarousel { get; set; } = true;
        public bool ShouldShowPauseButton { get; set; } = true;
        public bool ShouldShowFinishButton { get; set; } = true;
        public bool ShouldShowProgressBar { get; set; }
        public bool ShouldShowTorchControl { get; set; }
        public bool ShouldShowZoomControl { get; set; } = true;
        public Anchor TorchControlPosition { get; set; } = Anchor.TopLeft;
        public string TextForCollapseCardsButton { get; set; }
        public string TextForAllItemsFoundSuccessfullyHint { get; set; }
        public string TextForPointAtBarcodesToSearchHint { get; set; }
        public string TextForMoveCloserToBarcodesHint { get; set; }
        public string TextForTapShutterToPauseScreenHint { get; set; }
        public string TextForTapShutterToResumeSearchHint { get; set; }
        public string TextForItemListUpdatedHint { get; set; }
        public string TextForItemListUpdatedWhenPausedHint { get; set; }
        public void StartSearching() => barcodeFind?.Start();
        public void PauseSearching() => barcodeFind?.Pause();
        public void StopSearching() => barcodeFind?.Stop();
        public void OnResume() { }
        public void OnPause() => barcodeFind?.Pause();
        public void Dispose() { }
        public event EventHandler<FinishButtonTappedEventArgs> FinishButtonTapped;
    }
}
