/*
 * Wraps the native barcode pick view as a MAUI control whose setup values live in one-time
 * bindable properties and whose actions become named commands sent to its handler. Each public
 * action calls ExecuteCommand, which invokes the handler at once when it is connected and
 * otherwise adds the command to a queue. When the handler connects, it calls NotifyHandlerReady.
 * That method replays the queue in order under the same lock and then raises HandlerReady. On
 * disconnect the ready flag is cleared, so later commands queue again. Finish-button subscriptions
 * skip the queue; they are kept and attached to the platform wrapper whenever the handler is ready.
 */
using System;
using System.Collections.Concurrent;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.UI;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;
using Microsoft.Maui.Controls;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Maui;

public class BarcodePickView : View
{
    /// <summary>
    /// The handler reads these four properties only when it builds the native view, so values set
    /// after that are not passed on; no change callback is registered.
    /// </summary>
    public static readonly BindableProperty DataCaptureContextProperty = BindableProperty.Create(
        nameof(DataCaptureContext),
        typeof(DataCaptureContext),
        typeof(BarcodePickView),
        defaultBindingMode: BindingMode.OneTime,
        propertyChanged: null);

    public static readonly BindableProperty BarcodePickProperty = BindableProperty.Create(
        nameof(BarcodePick),
        typeof(Evsanix.DataCapture.Barcode.Pick.Capture.BarcodePick),
        typeof(BarcodePickView),
        defaultBindingMode: BindingMode.OneTime,
        propertyChanged: null);
    
    public static readonly BindableProperty BarcodePickViewSettingsProperty = BindableProperty.Create(
        nameof(BarcodePickViewSettings),
        typeof(BarcodePickViewSettings),
        typeof(BarcodePickView),
        defaultBindingMode: BindingMode.OneTime,
        propertyChanged: null);
    
    /// <summary>
    /// Optional: when it is set, the handler uses the Create overload that also takes camera
    /// settings.
    /// </summary>
    public static readonly BindableProperty CameraSettingsProperty = BindableProperty.Create(
        nameof(CameraSettings),
        typeof(CameraSettings),
        typeof(BarcodePickView),
        defaultBindingMode: BindingMode.OneTime,
        propertyChanged: null);

    // Command queue management
    private readonly ConcurrentQueue<PendingCommand> pendingCommands = new();
    /// <summary>
    /// Guards the ready flag and the queue together, so a new command cannot run ahead of queued
    /// ones while a replay is in progress.
    /// </summary>
    private readonly System.Threading.Lock commandLock = new();
    private volatile bool isHandlerReady = false;
    private EventHandler<FinishButtonTappedEventArgs>? finishButtonTappedHandlers;

    public event EventHandler? HandlerReady;
    
    /// <summary>
    /// CommandName must match a key in the handler's CommandMapper; Parameter holds the listener
    /// for listener commands and is null for all others.
    /// </summary>
    private record PendingCommand(string CommandName, object? Parameter);
    
    /// <summary>
    /// Notifies that the handler is ready. Called by the handler during ConnectHandler.
    /// </summary>
    internal void NotifyHandlerReady()
    {
        // Setting the flag and draining the queue under one lock makes an ExecuteCommand call from
        // another thread wait until the replay ends, so it runs after the replayed commands and
        // call order is kept.
        lock (commandLock)
        {
            isHandlerReady = true;
            if (Handler?.PlatformView is BarcodePickViewMauiWrapper finishWrapper && finishButtonTappedHandlers != null)
            {
                finishWrapper.FinishButtonTapped += finishButtonTappedHandlers;
            }
            // Execute pending commands
            ReplayPendingCommands();
        }
        
        // Raised outside the lock and only after every queued command has been sent to the
        // handler.
        HandlerReady?.Invoke(this, EventArgs.Empty);
    }
    
    /// <summary>
    /// Notifies that the handler is disconnected. Called by the handler during DisconnectHandler.
    /// </summary>
    internal void NotifyHandlerDisconnected()
    {
        lock (commandLock)
        {
            isHandlerReady = false;
        }
    }
    
    /// <summary>
    /// Example: calling Start and then AddListener before connection leaves two entries; on connect
    /// they are invoked Start first, then AddListener.
    /// </summary>
    private void ExecuteCommand(string commandName, object? parameter = null)
    {
        lock (commandLock)
        {
            // If handler is ready and handler exists, execute the command immediately
            if (isHandlerReady && Handler != null)
            {
                Handler.Invoke(commandName, parameter);
            }
            else
            {
                // Otherwise, queue the command for later execution
                pendingCommands.Enqueue(new PendingCommand(commandName, parameter));
            }
        }
    }
    
    private void ReplayPendingCommands()
    {
        if (Handler == null)
            return;
            
        // Drains until the queue is empty; an exception from one command is dropped so the
        // remaining commands still run.
        while (pendingCommands.TryDequeue(out var command))
        {
            try
            {
                Handler.Invoke(command.CommandName, command.Parameter);
            }
            catch
            {
            }
        }
    }
    
    /// <summary>
    /// Clears all pending commands without executing them.
    /// </summary>
    public void ClearPendingCommands()
    {
        // Taken under the lock so that a replay cannot interleave with the discard.
        lock (commandLock)
        {
            while (pendingCommands.TryDequeue(out _))
            {
                // Discard all pending commands
            }
        }
    }
    
    /// <summary>
    /// Gets the number of pending commands.
    /// </summary>
    public int PendingCommandCount => pendingCommands.Count;

    /// <summary>
    /// Leaves all properties unset; the handler needs the context, pick mode and view settings to
    /// be set before it builds the native view.
    /// </summary>
    public BarcodePickView()
    {
    }

    public BarcodePickView(DataCaptureContext dataCaptureContext, Evsanix.DataCapture.Barcode.Pick.Capture.BarcodePick barcodePick, BarcodePickViewSettings settings)
    {
        SetValue(DataCaptureContextProperty, dataCaptureContext);
        SetValue(BarcodePickProperty, barcodePick);
        SetValue(BarcodePickViewSettingsProperty, settings);
    }
    
    public BarcodePickView(DataCaptureContext dataCaptureContext, Evsanix.DataCapture.Barcode.Pick.Capture.BarcodePick barcodePick, BarcodePickViewSettings settings, CameraSettings cameraSettings)
    {
        SetValue(DataCaptureContextProperty, dataCaptureContext);
        SetValue(BarcodePickProperty, barcodePick);
        SetValue(BarcodePickViewSettingsProperty, settings);
        SetValue(CameraSettingsProperty, cameraSettings);
    }

    public DataCaptureContext? DataCaptureContext => GetValue(DataCaptureContextProperty) as DataCaptureContext;
    
    public Evsanix.DataCapture.Barcode.Pick.Capture.BarcodePick? BarcodePick => GetValue(BarcodePickProperty) as Capture.BarcodePick;
    
    public BarcodePickViewSettings? BarcodePickViewSettings => GetValue(BarcodePickViewSettingsProperty) as BarcodePickViewSettings;
    
    public CameraSettings? CameraSettings => GetValue(CameraSettingsProperty) as CameraSettings;

    public void AddActionListener(IBarcodePickActionListener listener)
    {
        ExecuteCommand("AddActionListener", listener);
    }

    public void RemoveActionListener(IBarcodePickActionListener listener)
    {
        ExecuteCommand("RemoveActionListener", listener);
    }

    public void AddListener(IBarcodePickViewListener listener)
    {
        ExecuteCommand("AddListener", listener);
    }

    public void RemoveListener(IBarcodePickViewListener listener)
    {
        ExecuteCommand("RemoveListener", listener);
    }

    /// <summary>
    /// Static pass-through to the native view type's value, so it needs no handler.
    /// </summary>
    public static bool HardwareTriggerSupported => UI.BarcodePickView.HardwareTriggerSupported;

    /// <summary>
    /// Start, Stop, Freeze and the lifecycle calls carry no parameter and are queued like any other
    /// command until the handler is ready.
    /// </summary>
    public void Start()
    {
        ExecuteCommand("Start");
    }

    public void Stop()
    {
        ExecuteCommand("Stop");
    }

    public void Freeze()
    {
        ExecuteCommand("Freeze");
    }

    public void OnResume()
    {
        ExecuteCommand("OnResume");
    }
    
    public void OnPause()
    {
        ExecuteCommand("OnPause");
    }
    
    public void OnDestroy()
    {
        ExecuteCommand("OnDestroy");
    }
    
    public void Reset()
    {
        ExecuteCommand("Reset");
    }
    
    /// <summary>
    /// Event raised when the finish button is tapped.
    /// </summary>
    public event EventHandler<FinishButtonTappedEventArgs>? FinishButtonTapped
    {
        // Kept here rather than in the queue, attached to the current platform wrapper when the
        // handler is ready, and attached again to each new wrapper on connect.
        add
        {
            lock (commandLock)
            {
                finishButtonTappedHandlers += value;
                if (isHandlerReady && Handler?.PlatformView is BarcodePickViewMauiWrapper wrapper)
                {
                    wrapper.FinishButtonTapped += value;
                }
            }
        }
        remove
        {
            lock (commandLock)
            {
                finishButtonTappedHandlers -= value;
                if (Handler?.PlatformView is BarcodePickViewMauiWrapper wrapper)
                {
                    wrapper.FinishButtonTapped -= value;
                }
            }
        }
    }
}
