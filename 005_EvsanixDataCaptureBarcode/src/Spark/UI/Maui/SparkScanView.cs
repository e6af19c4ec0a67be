/*
 * A cross-platform view for barcode scanning that holds scanner objects, toolbar visibility flags
 * and colours as bindable properties, and passes start, pause, appearing and toast requests to its
 * platform handler as named commands. A command is sent to the handler at once only while the
 * handler is marked ready. Otherwise it is queued and replayed, in order, when the handler calls
 * NotifyHandlerReady. All three of ExecuteCommand, NotifyHandlerReady and ClearPendingCommands
 * hold commandLock, so a queued command is never overtaken by a later direct one. The two tap
 * events and the static members forward directly to the Android SparkScanView.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Evsanix.DataCapture.Barcode.Spark.Capture;
using Evsanix.DataCapture.Barcode.Spark.Feedback;
using Evsanix.DataCapture.Barcode.Spark.UI.Maui;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.UI.Style;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace Evsanix.DataCapture.Barcode.Spark.UI.Maui;

public class SparkScanView : View
{
    /// <summary>
    /// The context, mode and settings properties are OneTime and have getter-only wrappers, so they
    /// can only be supplied through SetValue or a binding.
    /// </summary>
    public static readonly BindableProperty DataCaptureContextProperty =
        BindableProperty.Create(nameof(DataCaptureContext), typeof(DataCaptureContext), typeof(SparkScanView), defaultValue:null, BindingMode.OneTime);

    public static readonly BindableProperty SparkScanProperty =
        BindableProperty.Create(nameof(SparkScan), typeof(SparkScan), typeof(SparkScanView), defaultValue: null, BindingMode.OneTime);

    public static readonly BindableProperty SparkScanViewSettingsProperty =
        BindableProperty.Create(nameof(SparkScanViewSettings), typeof(SparkScanViewSettings), typeof(SparkScanView), defaultValue: null, BindingMode.OneTime);

    /// <summary>
    /// The `as` casts return null while a property is unset, because each default is null.
    /// </summary>
    public DataCaptureContext DataCaptureContext => GetValue(DataCaptureContextProperty) as DataCaptureContext;

    public SparkScan SparkScan => GetValue(SparkScanProperty) as SparkScan;

    public SparkScanViewSettings SparkScanViewSettings => GetValue(SparkScanViewSettingsProperty) as SparkScanViewSettings;

    /// <summary>
    /// Forwards to the static member of the platform SparkScanView, so it can be read before any
    /// instance or handler exists.
    /// </summary>
    public static Evsanix.DataCapture.Core.UI.Style.Brush DefaultBrush => Barcode.Spark.UI.SparkScanView.DefaultBrush;

    /// <summary>
    /// The bool visibility properties use direct casts in their getters; this works because each
    /// has a non-null default of false or true.
    /// </summary>
    public static readonly BindableProperty BarcodeCountButtonVisibleProperty =
        BindableProperty.Create(nameof(BarcodeCountButtonVisible), typeof(bool), typeof(SparkScanView), defaultValue: false, BindingMode.OneWay);

    public bool BarcodeCountButtonVisible
    {
        get { return (bool)GetValue(BarcodeCountButtonVisibleProperty); }
        set { SetValue(BarcodeCountButtonVisibleProperty, value); }
    }

    public static readonly BindableProperty BarcodeFindButtonVisibleProperty =
        BindableProperty.Create(nameof(BarcodeFindButtonVisible), typeof(bool), typeof(SparkScanView), defaultValue: false, BindingMode.OneWay);

    public bool BarcodeFindButtonVisible
    {
        get { return (bool)GetValue(BarcodeFindButtonVisibleProperty); }
        set { SetValue(BarcodeFindButtonVisibleProperty, value); }
    }

    public static readonly BindableProperty TargetModeButtonVisibleProperty =
        BindableProperty.Create(nameof(TargetModeButtonVisible), typeof(bool), typeof(SparkScanView), defaultValue: false, BindingMode.OneWay);

    public bool TargetModeButtonVisible
    {
        get { return (bool)GetValue(TargetModeButtonVisibleProperty); }
        set { SetValue(TargetModeButtonVisibleProperty, value); }
    }

    public static readonly BindableProperty ScanningBehaviorButtonVisibleProperty =
        BindableProperty.Create(nameof(ScanningBehaviorButtonVisible), typeof(bool), typeof(SparkScanView), defaultValue: false, BindingMode.OneWay);

    public bool ScanningBehaviorButtonVisible
    {
        get { return (bool)GetValue(ScanningBehaviorButtonVisibleProperty); }
        set { SetValue(ScanningBehaviorButtonVisibleProperty, value); }
    }

    public static readonly BindableProperty TorchControlVisibleProperty =
        BindableProperty.Create(nameof(TorchControlVisible), typeof(bool), typeof(SparkScanView), defaultValue: true, BindingMode.OneWay);

    public bool TorchControlVisible
    {
        get { return (bool)GetValue(TorchControlVisibleProperty); }
        set { SetValue(TorchControlVisibleProperty, value); }
    }

    public static readonly BindableProperty TriggerButtonVisibleProperty =
        BindableProperty.Create(nameof(TriggerButtonVisible), typeof(bool), typeof(SparkScanView), defaultValue: true, BindingMode.OneWay);

    public bool TriggerButtonVisible
    {
        get { return (bool)GetValue(TriggerButtonVisibleProperty); }
        set { SetValue(TriggerButtonVisibleProperty, value); }
    }

    public static readonly BindableProperty PreviewCloseControlVisibleProperty =
        BindableProperty.Create(nameof(PreviewCloseControlVisible), typeof(bool), typeof(SparkScanView), defaultValue: true, BindingMode.OneWay);

    public bool PreviewCloseControlVisible
    {
        get { return (bool)GetValue(PreviewCloseControlVisibleProperty); }
        set { SetValue(PreviewCloseControlVisibleProperty, value); }
    }

    public static readonly BindableProperty ToolbarBackgroundColorProperty =
        BindableProperty.Create(nameof(ToolbarBackgroundColor), typeof(Color), typeof(SparkScanView), defaultValue: Color.FromArgb("#CC121619"), BindingMode.OneWay);

    public Color ToolbarBackgroundColor
    {
        get { return (Color)GetValue(ToolbarBackgroundColorProperty); }
        set { SetValue(ToolbarBackgroundColorProperty, value); }
    }

    public static readonly BindableProperty ToolbarIconActiveTintColorProperty =
        BindableProperty.Create(nameof(ToolbarIconActiveTintColor), typeof(Color), typeof(SparkScanView), defaultValue: Color.FromArgb("#FBC02C"), BindingMode.OneWay);

    public Color ToolbarIconActiveTintColor
    {
        get { return (Color)GetValue(ToolbarIconActiveTintColorProperty); }
        set { SetValue(ToolbarIconActiveTintColorProperty, value); }
    }

    public static readonly BindableProperty ToolbarIconInactiveTintColorProperty =
        BindableProperty.Create(nameof(ToolbarIconInactiveTintColor), typeof(Color), typeof(SparkScanView), defaultValue: Color.FromArgb("#FFFFFF"), BindingMode.OneWay);

    public Color ToolbarIconInactiveTintColor
    {
        get { return (Color)GetValue(ToolbarIconInactiveTintColorProperty); }
        set { SetValue(ToolbarIconInactiveTintColorProperty, value); }
    }

    public static readonly BindableProperty TriggerButtonCollapsedColorProperty =
        BindableProperty.Create(nameof(TriggerButtonCollapsedColor), typeof(Color), typeof(SparkScanView), defaultValue: null, BindingMode.OneWay);

    /// <summary>
    /// The trigger button colour properties default to null and are read with `as`, so an unset
    /// colour reaches callers as null rather than throwing.
    /// </summary>
    public Color TriggerButtonCollapsedColor
    {
        get { return GetValue(TriggerButtonCollapsedColorProperty) as Color; }
        set { SetValue(TriggerButtonCollapsedColorProperty, value); }
    }

    public static readonly BindableProperty TriggerButtonExpandedColorProperty =
        BindableProperty.Create(nameof(TriggerButtonExpandedColor), typeof(Color), typeof(SparkScanView), defaultValue: null, BindingMode.OneWay);

    public Color TriggerButtonExpandedColor
    {
        get { return GetValue(TriggerButtonExpandedColorProperty) as Color; }
        set { SetValue(TriggerButtonExpandedColorProperty, value); }
    }

    public static readonly BindableProperty TriggerButtonAnimationColorProperty =
        BindableProperty.Create(nameof(TriggerButtonAnimationColor), typeof(Color), typeof(SparkScanView), defaultValue: null, BindingMode.OneWay);

    public Color TriggerButtonAnimationColor
    {
        get { return GetValue(TriggerButtonAnimationColorProperty) as Color; }
        set { SetValue(TriggerButtonAnimationColorProperty, value); }
    }

    public static readonly BindableProperty TriggerButtonTintColorProperty =
        BindableProperty.Create(nameof(TriggerButtonTintColor), typeof(Color), typeof(SparkScanView), defaultValue: null, BindingMode.OneWay);

    public Color TriggerButtonTintColor
    {
        get { return GetValue(TriggerButtonTintColorProperty) as Color; }
        set { SetValue(TriggerButtonTintColorProperty, value); }
    }

    public static readonly BindableProperty TriggerButtonImageProperty =
        BindableProperty.Create(nameof(TriggerButtonImage), typeof(Image), typeof(SparkScanView), defaultValue: null, BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) =>
        {
            // The change check means only a new image value raises the flag; the bindable argument
            // is type-checked because the callback is static.
            if (bindable is SparkScanView view && newValue != oldValue)
            {
                // Once set, this flag stays true, because the only writer in this class is this
                // callback and it only assigns true.
                view.ShouldUpdateTriggerButtonImageOnHandlerChanged = true;
            }
        });

    public Image TriggerButtonImage
    {
        get { return GetValue(TriggerButtonImageProperty) as Image; }
        set { SetValue(TriggerButtonImageProperty, value); }
    }

    public static readonly BindableProperty ZoomSwitchControlVisibleProperty =
        BindableProperty.Create(nameof(ZoomSwitchControlVisible), typeof(bool), typeof(SparkScanView), defaultValue: true, BindingMode.OneWay);

    public bool ZoomSwitchControlVisible
    {
        get { return (bool)GetValue(ZoomSwitchControlVisibleProperty); }
        set { SetValue(ZoomSwitchControlVisibleProperty, value); }
    }

    public static readonly BindableProperty FeedbackProperty =
        BindableProperty.Create(nameof(Feedback), typeof(ISparkScanFeedbackDelegate), typeof(SparkScanView), defaultValue: null, BindingMode.OneWay);

    public ISparkScanFeedbackDelegate Feedback
    {
        get { return GetValue(FeedbackProperty) as ISparkScanFeedbackDelegate; }
        set { SetValue(FeedbackProperty, value); }
    }

    public static readonly BindableProperty PreviewSizeControlVisibleProperty =
        BindableProperty.Create(nameof(PreviewSizeControlVisible), typeof(bool), typeof(SparkScanView), defaultValue: true, BindingMode.OneWay);

    public bool PreviewSizeControlVisible
    {
        get { return (bool)GetValue(PreviewSizeControlVisibleProperty); }
        set { SetValue(PreviewSizeControlVisibleProperty, value); }
    }
    
    public static readonly BindableProperty CameraSwitchButtonVisibleProperty =
        BindableProperty.Create(nameof(CameraSwitchButtonVisible), typeof(bool), typeof(SparkScanView), defaultValue: false, BindingMode.OneWay);

    public bool CameraSwitchButtonVisible
    {
        get { return (bool)GetValue(CameraSwitchButtonVisibleProperty); }
        set { SetValue(CameraSwitchButtonVisibleProperty, value); }
    }

    // Method calls support with proper handler state tracking
    #region Method calls support
    private volatile bool isHandlerReady = false;
    /// <summary>
    /// Holds commands issued while the handler is not ready; it is drained only by
    /// ReplayPendingCommands and ClearPendingCommands.
    /// </summary>
    private readonly ConcurrentQueue<PendingCommand> pendingCommands = new ConcurrentQueue<PendingCommand>();
    /// <summary>
    /// A System.Threading.Lock guards the ready flag and queue transitions, so checking readiness
    /// and then invoking or enqueueing happen as one step.
    /// </summary>
    private readonly Lock commandLock = new Lock();

    /// <summary>
    /// Default labels, each with a hold variant, for the start and scanning states; they are
    /// internal, so only this assembly can read them.
    /// </summary>
    internal const string START_CAPTURING_TEXT_DEFAULT = "TAP TO SCAN";
    internal const string START_CAPTURING_TEXT_HOLD_DEFAULT = "TAP OR HOLD TO SCAN";
    internal const string SCANNING_CAPTURING_TEXT_DEFAULT = "SCANNING";
    internal const string SCANNING_CAPTURING_TEXT_HOLD_DEFAULT = "HOLD TO SCAN CONTINUOUSLY";

    public event EventHandler HandlerReady;

    // This method is called from the handler when it attaches to notify that it's ready for commands
    internal void NotifyHandlerReady()
    {
        // Setting the flag and replaying happen under one lock, so a command from another thread
        // waits until every queued command has run. This keeps the original order, for example
        // StartScanning then ShowToast.
        using (commandLock.EnterScope())
        {
            isHandlerReady = true;
            ReplayPendingCommands();
        }
        // The event is raised after the lock is released, so subscriber code does not run while
        // commandLock is held.
        HandlerReady?.Invoke(this, EventArgs.Empty);
    }

    // This method is called from the handler when it disconnects
    internal void NotifyHandlerDisconnected()
    {
        // After this point ExecuteCommand queues commands again until the next NotifyHandlerReady.
        using (commandLock.EnterScope())
        {
            isHandlerReady = false;
        }
    }

    /// <summary>
    /// For example, ShowToast("Saved") before the handler attaches enqueues
    /// PendingCommand("ShowToast", "Saved"), which is replayed as Handler.Invoke("ShowToast",
    /// "Saved"). The command name is the public method's own name, taken with nameof.
    /// </summary>
    private void ExecuteCommand(string commandName, object parameter = null)
    {
        using (commandLock.EnterScope())
        {
            // Both conditions are checked because readiness is a separate flag from Handler being
            // set. A handler that is set but not yet reported ready still causes queueing.
            if (isHandlerReady && Handler != null)
            {
                Handler.Invoke(commandName, parameter);
                return;
            }
            
            // Store commands when handler isn't ready as pending for later replay
            var pendingCommand = new PendingCommand(commandName, parameter);
            pendingCommands.Enqueue(pendingCommand);
        }
    }

    /// <summary>
    /// Callers must hold commandLock; NotifyHandlerReady is the only caller.
    /// </summary>
    private void ReplayPendingCommands()
    {
        // With no handler the queue is left untouched. Later commands keep queueing, because
        // ExecuteCommand also requires a non-null Handler.
        if (Handler == null) return;

        // Commands are dequeued before they run, so each queued command is attempted at most once,
        // even if it throws.
        while (pendingCommands.TryDequeue(out var command))
        {
            // A failing command is discarded so the rest of the queue still replays.
            try
            {
                Handler.Invoke(command.CommandName, command.Parameter);
            }
            catch (Exception)
            {
            }
        }
    }

    // Method to clear pending commands if needed
    public void ClearPendingCommands()
    {
        // Takes the lock so clearing cannot interleave with a replay or with a command being
        // queued.
        using (commandLock.EnterScope())
        {
            while (pendingCommands.TryDequeue(out _)) { }
        }
    }

    // Method to get pending command count for debugging
    public int PendingCommandCount => pendingCommands.Count;

    // Pending command record that tracks the command name and parameter
    private record PendingCommand(string CommandName, object Parameter);
    #endregion

    /// <summary>
    /// Subscriptions go straight to the native view and are stored nowhere else. Adding a handler
    /// before a platform view exists, or when it is not the Android SparkScanView, has no effect.
    /// Subscriptions on one platform view do not move to a replacement.
    /// </summary>
    public event EventHandler<SparkScanViewEventArgs> BarcodeCountButtonTapped
    {
        add
        {
            if(Handler?.PlatformView is Barcode.Spark.UI.SparkScanView nativeView)
            {
                nativeView.BarcodeCountButtonTapped += value;
            }
        }
        remove
        {
            // Removal only reaches the native view that is attached now, so it must be the same
            // platform view that took the subscription.
            if (Handler?.PlatformView is Barcode.Spark.UI.SparkScanView nativeView)
            {
                nativeView.BarcodeCountButtonTapped -= value;
            }
        }
    }

    /// <summary>
    /// The same forwarding rules as BarcodeCountButtonTapped apply: subscribe after the handler has
    /// attached its platform view.
    /// </summary>
    public event EventHandler<SparkScanViewEventArgs> BarcodeFindButtonTapped
    {
        add
        {
            if (Handler?.PlatformView is Barcode.Spark.UI.SparkScanView nativeView)
            {
                nativeView.BarcodeFindButtonTapped += value;
            }
        }
        remove
        {
            if (Handler?.PlatformView is Barcode.Spark.UI.SparkScanView nativeView)
            {
                nativeView.BarcodeFindButtonTapped -= value;
            }
        }
    }

    /// <summary>
    /// The lifecycle calls go through the same queue as the scanning commands, so an early
    /// OnAppearing is replayed ahead of any later command.
    /// </summary>
    public void OnDisappearing()
    {
        ExecuteCommand(nameof(OnDisappearing));
    }

    public void OnAppearing() => ExecuteCommand(nameof(OnAppearing));

    // Control methods with state tracking for proper ordering
    public void StartScanning() => ExecuteCommand(nameof(StartScanning));
    public void PauseScanning() => ExecuteCommand(nameof(PauseScanning));
    /// <summary>
    /// The text travels as the command parameter and is passed to Handler.Invoke unchanged.
    /// </summary>
    public void ShowToast(string text) => ExecuteCommand(nameof(ShowToast), text);

    /// <summary>
    /// Forwards to the platform view's static member, so no handler is needed to read it.
    /// </summary>
    public static bool HardwareTriggerSupported => Barcode.Spark.UI.SparkScanView.HardwareTriggerSupported;

    /// <summary>
    /// The private setter means only this class sets the flag; code elsewhere can only read it.
    /// </summary>
    internal bool ShouldUpdateTriggerButtonImageOnHandlerChanged { get; private set; }
}
