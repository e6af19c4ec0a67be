/*
 * Describes an augmented-reality barcode scanning view for the cross-platform UI layer. It holds
 * its setup values and display options as bindable properties and sends lifecycle commands to the
 * platform handler. Each command method becomes a named handler command; if the handler is not yet
 * ready, the command goes into a concurrent queue instead. When the handler reports it is ready,
 * the ready flag is set and the queue is replayed in order under a lock, after which HandlerReady
 * is raised. A disconnect clears the flag, so later commands queue again until the next ready
 * signal.
 */
using System.Collections.Concurrent;
using Microsoft.Maui.Controls;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Maui;

public class BarcodeArView : View
{
    #region BindableProperties

    /// <summary>
    /// The context, mode, view settings and camera settings use one-time binding and have no public
    /// setter; only the constructors set them, so the parameterless constructor leaves them null.
    /// </summary>
    public static readonly BindableProperty DataCaptureContextProperty = BindableProperty.Create(
        nameof(DataCaptureContext), typeof(Core.Capture.DataCaptureContext), typeof(BarcodeArView),
        null, BindingMode.OneTime);

    public static readonly BindableProperty BarcodeArProperty = BindableProperty.Create(
        nameof(BarcodeAr), typeof(Ar.Capture.BarcodeAr), typeof(BarcodeArView),
        null, BindingMode.OneTime);

    public static readonly BindableProperty BarcodeArViewSettingsProperty = BindableProperty.Create(
        nameof(BarcodeArViewSettings), typeof(BarcodeArViewSettings), typeof(BarcodeArView),
        null, BindingMode.OneTime);

    public static readonly BindableProperty CameraSettingsProperty = BindableProperty.Create(
        nameof(CameraSettings), typeof(Core.Source.CameraSettings), typeof(BarcodeArView),
        null, BindingMode.OneTime);

    /// <summary>
    /// The control visibility flags default to false and the three control positions default to
    /// TopRight; all of them bind one way from the source.
    /// </summary>
    public static readonly BindableProperty ShouldShowTorchControlProperty = BindableProperty.Create(
        nameof(ShouldShowTorchControl), typeof(bool), typeof(BarcodeArView), false, BindingMode.OneWay);

    public static readonly BindableProperty ShouldShowZoomControlProperty = BindableProperty.Create(
        nameof(ShouldShowZoomControl), typeof(bool), typeof(BarcodeArView), false, BindingMode.OneWay);

    public static readonly BindableProperty ShouldShowCameraSwitchControlProperty = BindableProperty.Create(
        nameof(ShouldShowCameraSwitchControl), typeof(bool), typeof(BarcodeArView), false, BindingMode.OneWay);

    public static readonly BindableProperty TorchControlPositionProperty = BindableProperty.Create(
        nameof(TorchControlPosition), typeof(Core.Common.Geometry.Anchor), typeof(BarcodeArView),
        Core.Common.Geometry.Anchor.TopRight, BindingMode.OneWay);

    public static readonly BindableProperty ZoomControlPositionProperty = BindableProperty.Create(
        nameof(ZoomControlPosition), typeof(Core.Common.Geometry.Anchor), typeof(BarcodeArView),
        Core.Common.Geometry.Anchor.TopRight, BindingMode.OneWay);

    public static readonly BindableProperty CameraSwitchControlPositionProperty = BindableProperty.Create(
        nameof(CameraSwitchControlPosition), typeof(Core.Common.Geometry.Anchor), typeof(BarcodeArView),
        Core.Common.Geometry.Anchor.TopRight, BindingMode.OneWay);

    /// <summary>
    /// The providers bind two-way, so a value assigned on the view is written back to a bound
    /// source.
    /// </summary>
    public static readonly BindableProperty HighlightProviderProperty = BindableProperty.Create(
        nameof(HighlightProvider), typeof(Highlight.IBarcodeArHighlightProvider), typeof(BarcodeArView),
        null, BindingMode.TwoWay);

    public static readonly BindableProperty AnnotationProviderProperty = BindableProperty.Create(
        nameof(AnnotationProvider), typeof(Annotations.IBarcodeArAnnotationProvider), typeof(BarcodeArView),
        null, BindingMode.TwoWay);

    #endregion

    #region Constructors

    public BarcodeArView()
    {
    }

    /// <summary>
    /// The second argument, named barcodePick, is stored as the BarcodeAr property.
    /// </summary>
    public BarcodeArView(
        Core.Capture.DataCaptureContext dataCaptureContext,
        Ar.Capture.BarcodeAr barcodePick,
        BarcodeArViewSettings settings)
    {
        SetValue(DataCaptureContextProperty, dataCaptureContext);
        SetValue(BarcodeArProperty, barcodePick);
        SetValue(BarcodeArViewSettingsProperty, settings);
    }

    public BarcodeArView(
        Core.Capture.DataCaptureContext dataCaptureContext,
        Ar.Capture.BarcodeAr barcodePick,
        BarcodeArViewSettings settings,
        Core.Source.CameraSettings cameraSettings)
    {
        SetValue(DataCaptureContextProperty, dataCaptureContext);
        SetValue(BarcodeArProperty, barcodePick);
        SetValue(BarcodeArViewSettingsProperty, settings);
        SetValue(CameraSettingsProperty, cameraSettings);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Reads back with a type check, so a value of any other type reads as null.
    /// </summary>
    public Core.Capture.DataCaptureContext? DataCaptureContext =>
        GetValue(DataCaptureContextProperty) as Core.Capture.DataCaptureContext;

    public Ar.Capture.BarcodeAr? BarcodeAr =>
        GetValue(BarcodeArProperty) as Ar.Capture.BarcodeAr;

    public BarcodeArViewSettings? BarcodeArViewSettings =>
        GetValue(BarcodeArViewSettingsProperty) as BarcodeArViewSettings;

    public Core.Source.CameraSettings? CameraSettings =>
        GetValue(CameraSettingsProperty) as Core.Source.CameraSettings;

    public bool ShouldShowTorchControl
    {
        get => (bool)GetValue(ShouldShowTorchControlProperty);
        set => SetValue(ShouldShowTorchControlProperty, value);
    }

    public bool ShouldShowZoomControl
    {
        get => (bool)GetValue(ShouldShowZoomControlProperty);
        set => SetValue(ShouldShowZoomControlProperty, value);
    }

    public bool ShouldShowCameraSwitchControl
    {
        get => (bool)GetValue(ShouldShowCameraSwitchControlProperty);
        set => SetValue(ShouldShowCameraSwitchControlProperty, value);
    }

    public Core.Common.Geometry.Anchor TorchControlPosition
    {
        get => (Core.Common.Geometry.Anchor)GetValue(TorchControlPositionProperty);
        set => SetValue(TorchControlPositionProperty, value);
    }

    public Core.Common.Geometry.Anchor ZoomControlPosition
    {
        get => (Core.Common.Geometry.Anchor)GetValue(ZoomControlPositionProperty);
        set => SetValue(ZoomControlPositionProperty, value);
    }

    public Core.Common.Geometry.Anchor CameraSwitchControlPosition
    {
        get => (Core.Common.Geometry.Anchor)GetValue(CameraSwitchControlPositionProperty);
        set => SetValue(CameraSwitchControlPositionProperty, value);
    }

    public Ar.UI.Highlight.IBarcodeArHighlightProvider? HighlightProvider
    {
        get => GetValue(HighlightProviderProperty) as Ar.UI.Highlight.IBarcodeArHighlightProvider;
        set => SetValue(HighlightProviderProperty, value);
    }

    public Ar.UI.Annotations.IBarcodeArAnnotationProvider? AnnotationProvider
    {
        get => GetValue(AnnotationProviderProperty) as Ar.UI.Annotations.IBarcodeArAnnotationProvider;
        set => SetValue(AnnotationProviderProperty, value);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Each command is named after its method through nameof, so Start sends the string "Start";
    /// renaming a method changes the command name the handler must map. None of these pass a
    /// parameter.
    /// </summary>
    public void Start() => ExecuteCommand(nameof(Start));
    public void Stop() => ExecuteCommand(nameof(Stop));
    public void Pause() => ExecuteCommand(nameof(Pause));
    public void Reset() => ExecuteCommand(nameof(Reset));
    public void OnResume() => ExecuteCommand(nameof(OnResume));
    public void OnPause() => ExecuteCommand(nameof(OnPause));

    #endregion

    #region Events

    public event EventHandler<HighlightForBarcodeTappedEventArgs> HighlightForBarcodeTapped
    {
        add
        {
            // The subscription is kept here and goes to the platform wrapper when the handler is
            // ready, now or on the next NotifyHandlerReady, which attaches it to each new wrapper.
            lock (commandLock)
            {
                highlightForBarcodeTappedHandlers += value;
                if (isHandlerReady && Handler?.PlatformView is BarcodeArViewMauiWrapper platformView)
                    platformView.HighlightForBarcodeTapped += value;
            }
        }
        remove
        {
            lock (commandLock)
            {
                highlightForBarcodeTappedHandlers -= value;
                if (Handler?.PlatformView is BarcodeArViewMauiWrapper platformView)
                    platformView.HighlightForBarcodeTapped -= value;
            }
        }
    }

    private EventHandler<HighlightForBarcodeTappedEventArgs>? highlightForBarcodeTappedHandlers;

    #endregion

    #region Command Queuing Infrastructure

    public event EventHandler? HandlerReady;

    /// <summary>
    /// Holds commands issued before the handler is ready, in call order; only a replay or
    /// ClearPendingCommands empties it.
    /// </summary>
    private readonly ConcurrentQueue<PendingCommand> pendingCommands = new ConcurrentQueue<PendingCommand>();
    /// <summary>
    /// Marked volatile but also written only inside commandLock; the lock is what keeps the check
    /// in ExecuteCommand and the replay from interleaving.
    /// </summary>
    private volatile bool isHandlerReady = false;
    private readonly Lock commandLock = new();

    internal void NotifyHandlerReady()
    {
        lock (commandLock)
        {
            // Setting the flag and replaying under one lock means a command issued on another
            // thread waits until the queue is drained, so it cannot run ahead of older queued
            // commands.
            isHandlerReady = true;
            if (Handler?.PlatformView is BarcodeArViewMauiWrapper platformView && highlightForBarcodeTappedHandlers != null)
                platformView.HighlightForBarcodeTapped += highlightForBarcodeTappedHandlers;
            ReplayPendingCommands();
        }

        // Raised after the lock is released, so subscribers run only once the replay has finished.
        HandlerReady?.Invoke(this, EventArgs.Empty);
    }

    internal void NotifyHandlerDisconnected()
    {
        lock (commandLock)
        {
            // The queue is left as it is; commands issued from now on are queued until the next
            // ready notice.
            isHandlerReady = false;
        }
    }

    private void ExecuteCommand(string commandName, object? parameter = null)
    {
        lock (commandLock)
        {
            // Both the flag and a live handler are needed; a set flag with a null handler still
            // queues the command.
            if (isHandlerReady && Handler != null)
            {
                Handler.Invoke(commandName, parameter);
            }
            else
            {
                pendingCommands.Enqueue(new PendingCommand(commandName, parameter));
            }
        }
    }

    private void ReplayPendingCommands()
    {
        // Called only while commandLock is held. With no handler, the queue is kept whole for a
        // later ready notice, even though the flag has just been set.
        if (Handler == null)
        {
            return;
        }

        // Commands leave the queue in the order they were added; an exception from one is caught
        // and dropped so the rest still run, and that command is not queued again.
        while (pendingCommands.TryDequeue(out PendingCommand command))
        {
            try
            {
                Handler.Invoke(command.CommandName, command.Parameter);
            }
            catch (Exception)
            {
            }
        }
    }

    public void ClearPendingCommands()
    {
        // Taking the lock keeps a clear from running in the middle of a replay.
        lock (commandLock)
        {
            while (pendingCommands.TryDequeue(out _))
            {
            }
        }
    }

    /// <summary>
    /// Read without the lock, so the count is a snapshot that may change right afterwards.
    /// </summary>
    public int PendingCommandCount => pendingCommands.Count;

    /// <summary>
    /// The shown callers always pass a null parameter; it is carried only so the handler invocation
    /// can receive it.
    /// </summary>
    private record PendingCommand(string CommandName, object? Parameter);

    #endregion
}
