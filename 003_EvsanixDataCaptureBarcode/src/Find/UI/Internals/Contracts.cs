/*
 * Platform sides of the Find.UI API classes, resolved through Container.
 */
using Android.Graphics;
using Android.Views;
using Evsanix.DataCapture.Barcode.Find.Capture;
using Evsanix.DataCapture.Barcode.Find.UI;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Find.UI.Internals
{
    internal interface IBarcodeFindView : IOwnedBy<BarcodeFindView>
    {
        bool ShouldShowUserGuidanceView { get; set; }

        bool ShouldShowHints { get; set; }

        bool ShouldShowCarousel { get; set; }

        bool ShouldShowPauseButton { get; set; }

        bool ShouldShowFinishButton { get; set; }

        bool ShouldShowProgressBar { get; set; }

        bool ShouldShowTorchControl { get; set; }

        bool ShouldShowZoomControl { get; set; }

        Anchor TorchControlPosition { get; set; }

        string? TextForCollapseCardsButton { get; set; }

        string? TextForAllItemsFoundSuccessfullyHint { get; set; }

        string? TextForPointAtBarcodesToSearchHint { get; set; }

        string? TextForMoveCloserToBarcodesHint { get; set; }

        string? TextForTapShutterToPauseScreenHint { get; set; }

        string? TextForTapShutterToResumeSearchHint { get; set; }

        string? TextForItemListUpdatedHint { get; set; }

        string? TextForItemListUpdatedWhenPausedHint { get; set; }

        void StopSearching();

        void StartSearching();

        void PauseSearching();

        event EventHandler<FinishButtonTappedEventArgs>? FinishButtonTapped;

        void OnResume();

        void OnPause();
    }

    internal interface IBarcodeFindViewSettings : IOwnedBy<BarcodeFindViewSettings>
    {
        Color InListItemColor { get; }

        Color NotInListItemColor { get; }

        bool SoundEnabled { get; }

        bool HapticEnabled { get; }

        bool HardwareTriggerEnabled { get; }

        int? HardwareTriggerKeyCode { get; }
    }

    internal interface IBarcodeFindViewStatic
    {
        bool HardwareTriggerSupported { get; }

        void RegisterHardwareTriggerSupportedProvider(Func<bool> provider);
    }
}
