/*
 * Presents a native barcode-find view as a C# object that passes every setting, command and event
 * to an implementation resolved from the Container. Callers build it through the static Create
 * method, which calls the private constructor. The constructor hands the four inputs to the
 * container by name and wraps the result in a PlatformSafeWrapper. The layout members and the
 * implicit conversion treat that same implementation as an Android View, and they throw if it is
 * not one. Hardware-trigger support is read from a separately resolved static registry, and
 * Dispose releases the implementation only while the wrapper still holds one.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Evsanix.DataCapture.Barcode.Find.Capture;
using Evsanix.DataCapture.Barcode.Find.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;

namespace Evsanix.DataCapture.Barcode.Find.UI;

public class BarcodeFindView : IDisposable
{
    /// <summary>
    /// Holds the resolved implementation; every instance member reaches it through Implementation.
    /// </summary>
    private readonly PlatformSafeWrapper<IBarcodeFindView> native;

    private IBarcodeFindView Implementation => native.Implementation;

    /// <summary>
    /// Resolved on the first read of HardwareTriggerSupported, not when the type loads. Under the
    /// default Lazy mode, concurrent first reads resolve it once, and a failed resolution is
    /// rethrown on later reads.
    /// </summary>
    private static readonly Lazy<IBarcodeFindViewStatic> StaticRegistry =
        new Lazy<IBarcodeFindViewStatic>(Container.Resolve<IBarcodeFindViewStatic>);

    private BarcodeFindView(View parentView, DataCaptureContext dataCaptureContext, BarcodeFind barcodeFind,
        BarcodeFindViewSettings settings)
    {
        // The keys are plain strings given to the container, so renaming a parameter here does not
        // rename its key. None of the four values passes through RequireNotNull here.
        IBarcodeFindView impl = Container.Resolve<IBarcodeFindView>(new Dictionary<string, object>
        {
            { "parentView", parentView },
            { "dataCaptureContext", dataCaptureContext },
            { "barcodeFind", barcodeFind },
            { "settings", settings }
        });
        
        native = new PlatformSafeWrapper<IBarcodeFindView>(impl);
        native.SetOwner(this);
    }

    /// <summary>The layout parameters of the native view this view stands for.</summary>
    public ViewGroup.LayoutParams LayoutParameters { get => ((View)this).LayoutParameters; set => ((View)this).LayoutParameters = value; }

    /// <summary>Places the native view this view stands for.</summary>
    public void Layout(int l, int t, int r, int b) => ((View)this).Layout(l, t, r, b);

    /// <summary>
    /// The underlying View that the BarcodeFindView comprises.
    /// </summary>
    public static implicit operator View(BarcodeFindView view)
    {
        // This is a reference check, since no == operator is defined. A null view gets an
        // ArgumentNullException instead of a NullReferenceException on view.native.
        if (view == null)
        {
            throw new ArgumentNullException(nameof(view));
        }

        // The type pattern both casts the implementation and rejects a null one, because null
        // never matches a type pattern; in that case the message reports "null" as the type name.
        if (view.native.Implementation is not View nativeView)
        {
            throw new InvalidOperationException(
                $"The underlying implementation ({view.native.Implementation?.GetType()?.Name ?? "null"}) " +
                $"is not compatible with the expected native View type ({typeof(View).FullName}). " +
                $"This may indicate a platform configuration issue.");
        }

        return nativeView;
    }

    /// <summary>
    /// This is the only way to construct the view, because the constructor is private; the
    /// arguments are forwarded unchanged.
    /// </summary>
    public static BarcodeFindView Create(View parentView, DataCaptureContext dataCaptureContext,
        BarcodeFind barcodeFind, BarcodeFindViewSettings settings)
    {
        return new BarcodeFindView(parentView, dataCaptureContext, barcodeFind, settings);
    }
    
    /// <summary>
    /// Each read asks the registry again, so nothing is cached in this class.
    /// </summary>
    public static bool HardwareTriggerSupported => StaticRegistry.Value.HardwareTriggerSupported;

    /// <summary>
    /// Each toggle below is a pass-through, so a get returns whatever the implementation currently
    /// holds, not a value stored here.
    /// </summary>
    public bool ShouldShowUserGuidanceView
    {
        get => Implementation.ShouldShowUserGuidanceView;
        set => Implementation.ShouldShowUserGuidanceView = value;
    }

    public bool ShouldShowHints
    {
        get => Implementation.ShouldShowHints;
        set => Implementation.ShouldShowHints = value;
    }

    public bool ShouldShowCarousel
    {
        get => Implementation.ShouldShowCarousel;
        set => Implementation.ShouldShowCarousel = value;
    }

    public bool ShouldShowPauseButton
    {
        get => Implementation.ShouldShowPauseButton;
        set => Implementation.ShouldShowPauseButton = value;
    }

    public bool ShouldShowFinishButton
    {
        get => Implementation.ShouldShowFinishButton;
        set => Implementation.ShouldShowFinishButton = value;
    }

    public bool ShouldShowProgressBar
    {
        get => Implementation.ShouldShowProgressBar;
        set => Implementation.ShouldShowProgressBar = value;
    }

    public bool ShouldShowTorchControl
    {
        get => Implementation.ShouldShowTorchControl;
        set => Implementation.ShouldShowTorchControl = value;
    }

    public bool ShouldShowZoomControl
    {
        get => Implementation.ShouldShowZoomControl;
        set => Implementation.ShouldShowZoomControl = value;
    }

    public Anchor TorchControlPosition
    {
        get => Implementation.TorchControlPosition;
        set => Implementation.TorchControlPosition = value;
    }

    /// <summary>
    /// The text overrides are nullable and pass through unchanged, including null.
    /// </summary>
    public string? TextForCollapseCardsButton
    {
        get => Implementation.TextForCollapseCardsButton;
        set => Implementation.TextForCollapseCardsButton = value;
    }

    public string? TextForAllItemsFoundSuccessfullyHint
    {
        get => Implementation.TextForAllItemsFoundSuccessfullyHint;
        set => Implementation.TextForAllItemsFoundSuccessfullyHint = value;
    }

    public string? TextForPointAtBarcodesToSearchHint
    {
        get => Implementation.TextForPointAtBarcodesToSearchHint;
        set => Implementation.TextForPointAtBarcodesToSearchHint = value;
    }

    public string? TextForMoveCloserToBarcodesHint
    {
        get => Implementation.TextForMoveCloserToBarcodesHint;
        set => Implementation.TextForMoveCloserToBarcodesHint = value;
    }

    public string? TextForTapShutterToPauseScreenHint
    {
        get => Implementation.TextForTapShutterToPauseScreenHint;
        set => Implementation.TextForTapShutterToPauseScreenHint = value;
    }

    public string? TextForTapShutterToResumeSearchHint
    {
        get => Implementation.TextForTapShutterToResumeSearchHint;
        set => Implementation.TextForTapShutterToResumeSearchHint = value;
    }

    public string? TextForItemListUpdatedHint
    {
        get => Implementation.TextForItemListUpdatedHint;
        set => Implementation.TextForItemListUpdatedHint = value;
    }

    public string? TextForItemListUpdatedWhenPausedHint
    {
        get => Implementation.TextForItemListUpdatedWhenPausedHint;
        set => Implementation.TextForItemListUpdatedWhenPausedHint = value;
    }

    /// <summary>
    /// The search commands forward directly. No state is tracked here, so the order of start, pause
    /// and stop calls is left to the implementation.
    /// </summary>
    public void StopSearching() => Implementation.StopSearching();

    public void StartSearching() => Implementation.StartSearching();

    public void PauseSearching() => Implementation.PauseSearching();

    /// <summary>
    /// Handlers live on the implementation's event, not on this object; removal needs a delegate
    /// equal to the one added.
    /// </summary>
    public event EventHandler<FinishButtonTappedEventArgs>? FinishButtonTapped
    {
        add => Implementation.FinishButtonTapped += value;
        remove => Implementation.FinishButtonTapped -= value;
    }
    
    public void OnResume() => Implementation.OnResume();

    public void OnPause() => Implementation.OnPause();

    /// <summary>
    /// Casts the implementation to IDisposable, so an implementation without that interface throws
    /// InvalidCastException. The HasValue check skips the call when the wrapper holds nothing.
    /// </summary>
    public void Dispose()
    {
        if (native.HasValue)
        {
            ((IDisposable)Implementation).Dispose();
        }
    }
}
