/*
 * Wraps a native barcode-find screen as a MAUI View: public methods become named handler commands,
 * and bindable properties carry the view's setup, visibility flags and hint texts. Commands issued
 * before the platform handler reports readiness are held in a queue under a lock.
 * NotifyHandlerReady replays them in call order, and NotifyHandlerDisconnected makes later
 * commands queue again. The context, find mode and settings are fixed once, normally by the
 * three-argument constructor, while flags and texts stay bindable one way. Each hint-text property
 * also records through its change callback whether it was ever changed, exposed as an internal
 * flag.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Microsoft.Maui.Controls;
using Evsanix.DataCapture.Barcode.Find.Capture;
using Evsanix.DataCapture.Barcode.Find.UI.Maui;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Find.UI.Maui;

/// <summary>
/// Nothing native is held here; all work reaches the platform through Handler, whose connection is
/// announced by NotifyHandlerReady and NotifyHandlerDisconnected.
/// </summary>
public class BarcodeFindView : View
{
    #region Command Queue

    /// <summary>
    /// One deferred call: the command name later passed to Handler.Invoke and its optional
    /// argument, kept as given until replay.
    /// </summary>
    private record PendingCommand(string CommandName, object? Parameter);

    /// <summary>
    /// Filled by ExecuteCommand while the view is not ready, drained first-in first-out by
    /// ReplayPendingCommands or emptied by ClearPendingCommands; the concurrent queue also lets
    /// PendingCommandCount read its count without taking the lock.
    /// </summary>
    private readonly ConcurrentQueue<PendingCommand> pendingCommands = new();
    /// <summary>
    /// Guards the ready flag and the queue together, so the check-then-invoke in ExecuteCommand and
    /// the replay in NotifyHandlerReady cannot interleave; EnterScope releases the lock when each
    /// using block ends.
    /// </summary>
    private readonly Lock commandLock = new();
    /// <summary>
    /// True from NotifyHandlerReady until NotifyHandlerDisconnected; every write and read in this
    /// class happens under commandLock.
    /// </summary>
    private volatile bool isHandlerReady;

    /// <summary>
    /// Raised after all queued commands have been replayed, so subscribers see a view that has
    /// already received every earlier request.
    /// </summary>
    public event EventHandler? HandlerReady;

    /// <summary>
    /// Setting the flag and replaying share one lock scope, so a command issued from another thread
    /// waits until the queue is drained and runs after the queued ones. Example: PrepareSearching
    /// then StartSearching are queued, then this runs; they execute in that order, and a
    /// PauseSearching arriving during replay runs third.
    /// </summary>
    internal void NotifyHandlerReady()
    {
        using (commandLock.EnterScope())
        {
            isHandlerReady = true;
            // Called after the flag is set but still under the lock; the flag alone does not let
            // new commands through early because ExecuteCommand must acquire the same lock.
            ReplayPendingCommands();
        }

        AttachFinishButtonForwarder();

        // Raise event outside lock to avoid potential deadlock
        HandlerReady?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Only clears the flag; commands already queued are kept, and every command issued from now on
    /// is queued until the next NotifyHandlerReady replays them.
    /// </summary>
    internal void NotifyHandlerDisconnected()
    {
        using (commandLock.EnterScope())
        {
            isHandlerReady = false;
        }
    }

    // Safe command execution that queues commands when handler isn't ready
    private void ExecuteCommand(string commandName, object? parameter = null)
    {
        using (commandLock.EnterScope())
        {
            // Both checks are needed: the flag can be true while Handler is null, and in that case
            // the command joins the queue instead of being invoked.
            if (isHandlerReady && Handler != null)
            {
                // Runs on the caller's thread while holding commandLock; an exception from the
                // handler here reaches the caller, unlike during replay.
                Handler.Invoke(commandName, parameter);
                // Returning skips the enqueue, so a command invoked directly is never replayed a
                // second time.
                return;
            }

            // Queue command until handler is ready
            pendingCommands.Enqueue(new PendingCommand(commandName, parameter));
        }
    }


    // Replay commands that were queued before handler was ready
    private void ReplayPendingCommands()
    {
        // With no handler the queue is left untouched, so the commands stay pending for a later
        // ready notification or ClearPendingCommands.
        if (Handler == null)
            return;

        // TryDequeue removes each command before it runs, so a command that throws is not retried
        // and the loop ends with the queue empty.
        while (pendingCommands.TryDequeue(out var command))
        {
            try
            {
                // Exceptions are discarded so one failing command does not stop the ones queued
                // after it; order matches the original calls.
                Handler.Invoke(command.CommandName, command.Parameter);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Drops every queued request without running it; commands already sent to the handler are
    /// unaffected. Holding commandLock keeps the drain from running in the middle of a replay.
    /// </summary>
    public void ClearPendingCommands()
    {
        using (commandLock.EnterScope())
        {
            while (pendingCommands.TryDequeue(out _))
            {
            }
        }
    }

    // Helper to get pending command count for debugging
    public int PendingCommandCount => pendingCommands.Count;

    #endregion

    #region Properties

    /// <summary>
    /// OneTime binding: the value is taken when a binding is applied and not updated afterwards.
    /// The public property has only a getter, so the three-argument constructor, SetValue or a
    /// binding are the ways to set it.
    /// </summary>
    public static readonly BindableProperty DataCaptureContextProperty =
        BindableProperty.Create(nameof(DataCaptureContext), typeof(DataCaptureContext), typeof(BarcodeFindView), null,
            BindingMode.OneTime);

    /// <summary>
    /// Same one-time pattern as the context property; stays null unless set by the constructor,
    /// SetValue or a binding.
    /// </summary>
    public static readonly BindableProperty BarcodeFindProperty =
        BindableProperty.Create(nameof(BarcodeFind), typeof(BarcodeFind), typeof(BarcodeFindView), null,
            BindingMode.OneTime);

    /// <summary>
    /// Same one-time pattern; the settings are read through the getter-only BarcodeFindViewSettings
    /// property.
    /// </summary>
    public static readonly BindableProperty BarcodeFindViewSettingsProperty =
        BindableProperty.Create(nameof(BarcodeFindViewSettings), typeof(BarcodeFindViewSettings),
            typeof(BarcodeFindView), null, BindingMode.OneTime);

    /// <summary>
    /// The visibility flags default to true for guidance, hints, carousel, pause and finish, and to
    /// false for progress bar, torch and zoom; non-null bool defaults let the getters unbox with a
    /// plain cast.
    /// </summary>
    public static readonly BindableProperty ShouldShowUserGuidanceViewProperty =
        BindableProperty.Create(nameof(ShouldShowUserGuidanceView), typeof(bool), typeof(BarcodeFindView), true,
            BindingMode.OneWay);

    public static readonly BindableProperty ShouldShowHintsProperty =
        BindableProperty.Create(nameof(ShouldShowHints), typeof(bool), typeof(BarcodeFindView), true,
            BindingMode.OneWay);

    public static readonly BindableProperty ShouldShowCarouselProperty =
        BindableProperty.Create(nameof(ShouldShowCarousel), typeof(bool), typeof(BarcodeFindView), true,
            BindingMode.OneWay);

    public static readonly BindableProperty ShouldShowPauseButtonProperty =
        BindableProperty.Create(nameof(ShouldShowPauseButton), typeof(bool), typeof(BarcodeFindView), true,
            BindingMode.OneWay);

    public static readonly BindableProperty ShouldShowFinishButtonProperty =
        BindableProperty.Create(nameof(ShouldShowFinishButton), typeof(bool), typeof(BarcodeFindView), true,
            BindingMode.OneWay);

    public static readonly BindableProperty ShouldShowProgressBarProperty =
        BindableProperty.Create(nameof(ShouldShowProgressBar), typeof(bool), typeof(BarcodeFindView), false,
            BindingMode.OneWay);

    public static readonly BindableProperty ShouldShowTorchControlProperty =
        BindableProperty.Create(nameof(ShouldShowTorchControl), typeof(bool), typeof(BarcodeFindView), false,
            BindingMode.OneWay);

    public static readonly BindableProperty ShouldShowZoomControlProperty =
        BindableProperty.Create(nameof(ShouldShowZoomControl), typeof(bool), typeof(BarcodeFindView), false,
            BindingMode.OneWay);

    /// <summary>
    /// Defaults to TopLeft; the documented choices are TopLeft, TopCenter and TopRight, while the
    /// property type accepts any Anchor.
    /// </summary>
    public static readonly BindableProperty TorchControlPositionProperty =
        BindableProperty.Create(nameof(TorchControlPosition), typeof(Anchor), typeof(BarcodeFindView),
            defaultValue: Anchor.TopLeft, BindingMode.OneWay);


    /// <summary>
    /// Default null; this and each hint-text property below use a change callback that only marks
    /// the text as changed.
    /// </summary>
    public static readonly BindableProperty TextForCollapseCardsButtonProperty =
        BindableProperty.Create(nameof(TextForCollapseCardsButton), typeof(string), typeof(BarcodeFindView), null,
            BindingMode.OneWay, propertyChanged: TextForCollapseCardsButtonChanged);

    /// <summary>
    /// Becomes true on the first real change and is never reset. MAUI skips propertyChanged when
    /// the new value equals the old, so setting null on a fresh view leaves it false; setting
    /// "Close" makes it true, and setting null again keeps it true.
    /// </summary>
    internal bool TextForCollapseCardsButtonDefaultChanged { get; private set; }

    public string? TextForCollapseCardsButton
    {
        // The as-cast yields null both for the null default and for any value that is not a
        // string.
        get => GetValue(TextForCollapseCardsButtonProperty) as string;
        set => SetValue(TextForCollapseCardsButtonProperty, value);
    }

    /// <summary>
    /// Static because BindableProperty.Create takes a static callback; the view arrives as
    /// bindable, and oldValue and newValue are not used.
    /// </summary>
    private static void TextForCollapseCardsButtonChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is BarcodeFindView barcodeFindView)
        {
            barcodeFindView.TextForCollapseCardsButtonDefaultChanged = true;
        }
    }

    public static readonly BindableProperty TextForAllItemsFoundSuccessfullyHintProperty =
        BindableProperty.Create(nameof(TextForAllItemsFoundSuccessfullyHint), typeof(string), typeof(BarcodeFindView),
            null,
            BindingMode.OneWay, propertyChanged: TextForAllItemsFoundSuccessfullyHintChanged);

    /// <summary>
    /// Same rule as the collapse-button flag: set on the first change away from the previous value,
    /// never cleared.
    /// </summary>
    internal bool TextForAllItemsFoundSuccessfullyHintDefaultChanged { get; private set; }

    public string? TextForAllItemsFoundSuccessfullyHint
    {
        get => GetValue(TextForAllItemsFoundSuccessfullyHintProperty) as string;
        set => SetValue(TextForAllItemsFoundSuccessfullyHintProperty, value);
    }

    private static void TextForAllItemsFoundSuccessfullyHintChanged(BindableObject bindable, object oldValue,
        object newValue)
    {
        if (bindable is BarcodeFindView barcodeFindView)
        {
            barcodeFindView.TextForAllItemsFoundSuccessfullyHintDefaultChanged = true;
        }
    }

    public static readonly BindableProperty TextForPointAtBarcodesToSearchHintProperty =
        BindableProperty.Create(nameof(TextForPointAtBarcodesToSearchHint), typeof(string), typeof(BarcodeFindView),
            null,
            BindingMode.OneWay, propertyChanged: TextForPointAtBarcodesToSearchHintChanged);

    /// <summary>
    /// Follows the same one-way, set-once flag rule as the other hint texts.
    /// </summary>
    internal bool TextForPointAtBarcodesToSearchHintDefaultChanged { get; private set; }

    public string? TextForPointAtBarcodesToSearchHint
    {
        get => GetValue(TextForPointAtBarcodesToSearchHintProperty) as string;
        set => SetValue(TextForPointAtBarcodesToSearchHintProperty, value);
    }

    private static void TextForPointAtBarcodesToSearchHintChanged(BindableObject bindable, object oldValue,
        object newValue)
    {
        if (bindable is BarcodeFindView barcodeFindView)
        {
            barcodeFindView.TextForPointAtBarcodesToSearchHintDefaultChanged = true;
        }
    }

    public static readonly BindableProperty TextForMoveCloserToBarcodesHintProperty =
        BindableProperty.Create(nameof(TextForMoveCloserToBarcodesHint), typeof(string), typeof(BarcodeFindView), null,
            BindingMode.OneWay, propertyChanged: TextForMoveCloserToBarcodesHintChanged);

    /// <summary>
    /// Same set-once flag; a value equal to the current one does not set it.
    /// </summary>
    internal bool TextForMoveCloserToBarcodesHintDefaultChanged { get; private set; }

    public string? TextForMoveCloserToBarcodesHint
    {
        get => GetValue(TextForMoveCloserToBarcodesHintProperty) as string;
        set => SetValue(TextForMoveCloserToBarcodesHintProperty, value);
    }

    private static void TextForMoveCloserToBarcodesHintChanged(BindableObject bindable, object oldValue,
        object newValue)
    {
        if (bindable is BarcodeFindView barcodeFindView)
        {
            barcodeFindView.TextForMoveCloserToBarcodesHintDefaultChanged = true;
        }
    }

    public static readonly BindableProperty TextForTapShutterToPauseScreenHintProperty =
        BindableProperty.Create(nameof(TextForTapShutterToPauseScreenHint), typeof(string), typeof(BarcodeFindView),
            null,
            BindingMode.OneWay, propertyChanged: TextForTapShutterToPauseScreenHintChanged);

    internal bool TextForTapShutterToPauseScreenHintDefaultChanged { get; private set; }

    public string? TextForTapShutterToPauseScreenHint
    {
        get => GetValue(TextForTapShutterToPauseScreenHintProperty) as string;
        set => SetValue(TextForTapShutterToPauseScreenHintProperty, value);
    }

    private static void TextForTapShutterToPauseScreenHintChanged(BindableObject bindable, object oldValue,
        object newValue)
    {
        if (bindable is BarcodeFindView barcodeFindView)
        {
            barcodeFindView.TextForTapShutterToPauseScreenHintDefaultChanged = true;
        }
    }

    public static readonly BindableProperty TextForTapShutterToResumeSearchHintProperty =
        BindableProperty.Create(nameof(TextForTapShutterToResumeSearchHint), typeof(string), typeof(BarcodeFindView),
            null,
            BindingMode.OneWay, propertyChanged: TextForTapShutterToResumeSearchHintChanged);

    internal bool TextForTapShutterToResumeSearchHintDefaultChanged { get; private set; }

    public string? TextForTapShutterToResumeSearchHint
    {
        get => GetValue(TextForTapShutterToResumeSearchHintProperty) as string;
        set => SetValue(TextForTapShutterToResumeSearchHintProperty, value);
    }

    private static void TextForTapShutterToResumeSearchHintChanged(BindableObject bindable, object oldValue,
        object newValue)
    {
        if (bindable is BarcodeFindView barcodeFindView)
        {
            barcodeFindView.TextForTapShutterToResumeSearchHintDefaultChanged = true;
        }
    }

    public static readonly BindableProperty TextForItemListUpdatedHintProperty =
        BindableProperty.Create(nameof(TextForItemListUpdatedHint), typeof(string), typeof(BarcodeFindView), null,
            BindingMode.OneWay, propertyChanged: TextForItemListUpdatedHintChanged);

    /// <summary>
    /// Same set-once flag pattern; the paused variant below keeps its own separate flag.
    /// </summary>
    internal bool TextForItemListUpdatedHintDefaultChanged { get; private set; }

    public string? TextForItemListUpdatedHint
    {
        get => GetValue(TextForItemListUpdatedHintProperty) as string;
        set => SetValue(TextForItemListUpdatedHintProperty, value);
    }

    private static void TextForItemListUpdatedHintChanged(BindableObject bindable, object oldValue,
        object newValue)
    {
        if (bindable is BarcodeFindView barcodeFindView)
        {
            barcodeFindView.TextForItemListUpdatedHintDefaultChanged = true;
        }
    }

    public static readonly BindableProperty TextForItemListUpdatedWhenPausedHintProperty =
        BindableProperty.Create(nameof(TextForItemListUpdatedWhenPausedHint), typeof(string), typeof(BarcodeFindView),
            null,
            BindingMode.OneWay, propertyChanged: TextForItemListUpdatedWhenPausedHintChanged);

    internal bool TextForItemListUpdatedWhenPausedHintDefaultChanged { get; private set; }

    public string? TextForItemListUpdatedWhenPausedHint
    {
        get => GetValue(TextForItemListUpdatedWhenPausedHintProperty) as string;
        set => SetValue(TextForItemListUpdatedWhenPausedHintProperty, value);
    }

    private static void TextForItemListUpdatedWhenPausedHintChanged(BindableObject bindable, object oldValue,
        object newValue)
    {
        if (bindable is BarcodeFindView barcodeFindView)
        {
            barcodeFindView.TextForItemListUpdatedWhenPausedHintDefaultChanged = true;
        }
    }

    #endregion

    #region Initialization

    /// <summary>
    /// Leaves context, find mode and settings null; they can then only be supplied through SetValue
    /// or bindings on the public BindableProperty fields.
    /// </summary>
    public BarcodeFindView()
    {
    }

    /// <summary>
    /// Stores the three objects once; this runs no command and does not need a handler.
    /// </summary>
    public BarcodeFindView(DataCaptureContext dataCaptureContext, BarcodeFind barcodeFind,
        BarcodeFindViewSettings settings)
    {
        SetValue(DataCaptureContextProperty, dataCaptureContext);
        SetValue(BarcodeFindProperty, barcodeFind);
        SetValue(BarcodeFindViewSettingsProperty, settings);
    }

    #endregion

    #region Methods

    /// <summary>
    ///     Get the <see cref="DataCaptureContext" />.
    /// </summary>
    public DataCaptureContext? DataCaptureContext => GetValue(DataCaptureContextProperty) as DataCaptureContext;


    /// <summary>
    ///     Get the <see cref="BarcodeFind" />.
    /// </summary>
    public BarcodeFind? BarcodeFind => GetValue(BarcodeFindProperty) as BarcodeFind;


    /// <summary>
    ///     Get the <see cref="BarcodeFindViewSettings" />.
    /// </summary>
    public BarcodeFindViewSettings? BarcodeFindViewSettings => GetValue(BarcodeFindViewSettingsProperty) as
        BarcodeFindViewSettings;

    /// <summary>
    ///     Get or set if the <see cref="BarcodeFindView" /> should show the User Guidance View.
    /// </summary>
    public bool ShouldShowUserGuidanceView
    {
        // The cast holds for the default because the property was created with a bool default
        // value.
        get => (bool)GetValue(ShouldShowUserGuidanceViewProperty);
        set => SetValue(ShouldShowUserGuidanceViewProperty, value);
    }

    /// <summary>
    ///     Get or set if the <see cref="BarcodeFindView" /> should show the User Guidance View Hints at startup.
    /// </summary>
    public bool ShouldShowHints
    {
        get => (bool)GetValue(ShouldShowHintsProperty);
        set => SetValue(ShouldShowHintsProperty, value);
    }

    /// <summary>
    ///     Get or set if the <see cref="BarcodeFindView" /> should show the Items Carousel.
    /// </summary>
    public bool ShouldShowCarousel
    {
        get => (bool)GetValue(ShouldShowCarouselProperty);
        set => SetValue(ShouldShowCarouselProperty, value);
    }

    /// <summary>
    ///     Get or set if the <see cref="BarcodeFindView" /> should show the Pause Button.
    /// </summary>
    public bool ShouldShowPauseButton
    {
        get => (bool)GetValue(ShouldShowPauseButtonProperty);
        set => SetValue(ShouldShowPauseButtonProperty, value);
    }

    /// <summary>
    ///     Get or set if the <see cref="BarcodeFindView" /> should show the Finish Button.
    /// </summary>
    public bool ShouldShowFinishButton
    {
        get => (bool)GetValue(ShouldShowFinishButtonProperty);
        set => SetValue(ShouldShowFinishButtonProperty, value);
    }

    /// <summary>
    ///     Get or set if the <see cref="BarcodeFindView" /> should show the Progress Bar.
    /// </summary>
    public bool ShouldShowProgressBar
    {
        get => (bool)GetValue(ShouldShowProgressBarProperty);
        set => SetValue(ShouldShowProgressBarProperty, value);
    }

    /// <summary>
    ///     Get or set if the <see cref="BarcodeFindView" /> should show the Torch Control.
    /// </summary>
    public bool ShouldShowTorchControl
    {
        get => (bool)GetValue(ShouldShowTorchControlProperty);
        set => SetValue(ShouldShowTorchControlProperty, value);
    }

    /// <summary>
    ///     Get or set if the <see cref="BarcodeFindView" /> should show the Zoom Control.
    /// </summary>
    public bool ShouldShowZoomControl
    {
        get => (bool)GetValue(ShouldShowZoomControlProperty);
        set => SetValue(ShouldShowZoomControlProperty, value);
    }

    /// <summary>
    ///     Get or set the position of the Torch Button.<br />
    ///     Possible values: <see cref="Anchor.TopLeft" />, <see cref="Anchor.TopCenter" />,
    ///     <see cref="Anchor.TopRight" />.
    /// </summary>
    public Anchor TorchControlPosition
    {
        // Unboxing to Anchor relies on the TopLeft default and the property type being Anchor.
        get => (Anchor)GetValue(TorchControlPositionProperty);
        set => SetValue(TorchControlPositionProperty, value);
    }

    /// <summary>
    /// Each command method forwards a fixed name to ExecuteCommand; the name has to match a command
    /// the handler's command mapper handles, and before readiness the call is queued instead of
    /// run.
    /// </summary>
    public void PrepareSearching() => ExecuteCommand("PrepareSearching");

    /// <summary>
    /// Lifecycle calls take no argument and share the same queue, so one made before readiness is
    /// replayed in its original order relative to search commands.
    /// </summary>
    public void OnResume() => ExecuteCommand("OnResume");

    public void OnPause() => ExecuteCommand("OnPause");

    /// <summary>
    ///     Stop the search process if it was started earlier. Stopping a not started search has no effect.
    /// </summary>
    public void StopSearching() => ExecuteCommand("StopSearching");

    /// <summary>
    ///     Start or Resume searching.
    /// </summary>
    public void StartSearching() => ExecuteCommand("StartSearching");

    /// <summary>
    ///     Pause searching without stopping it completely.<br />
    ///     request new frames from the camera managed by the <see cref="DataCaptureContext" />. It is possible to call this
    ///     method
    ///     before <see cref="StartSearching()" /> has been called. In this case the search process will be started immediately
    ///     after the call, but
    ///     will not process any frames. Calling this does not affect the state of the capture on the data capture
    ///     context.<br />
    ///     The view also displays a banner suggesting to go back to the search.<br />
    ///     This is not an asynchronous operation and the state might not be propagated yet. Use
    ///     <see cref="FindListener.OnStateUpdated" /> callback to be notified about the state propagation.
    /// </summary>
    public void PauseSearching() => ExecuteCommand("PauseSearching");

    #endregion

    /// <summary>
    ///     Gets a value indicating whether the hardware trigger is supported on the current device.
    /// </summary>
    public static bool HardwareTriggerSupported => Find.UI.BarcodeFindView.HardwareTriggerSupported;

    #region Events

    /// <summary>
    ///     Triggered when the Finish button is tapped.
    /// </summary>
    public event EventHandler<FinishButtonTappedEventArgs>? FinishButtonTapped
    {
        // Subscribers are kept here and reached through a forwarder attached to the wrapper's event
        // whenever Handler's PlatformView is a BarcodeFindViewMauiWrapper, now or once it is ready.
        add
        {
            finishButtonTapped += value;
            AttachFinishButtonForwarder();
        }
        // Unsubscribing removes the subscriber from the stored list.
        remove
        {
            finishButtonTapped -= value;
        }
    }

    private EventHandler<FinishButtonTappedEventArgs>? finishButtonTapped;

    private void OnWrapperFinishButtonTapped(object? sender, FinishButtonTappedEventArgs e) =>
        finishButtonTapped?.Invoke(sender, e);

    private void AttachFinishButtonForwarder()
    {
        if (Handler?.PlatformView is BarcodeFindViewMauiWrapper wrapper)
        {
            wrapper.FinishButtonTapped -= OnWrapperFinishButtonTapped;
            wrapper.FinishButtonTapped += OnWrapperFinishButtonTapped;
        }
    }

    #endregion
}
