/*
 * Connects the MAUI BarcodePickView to a wrapper around the native pick view. CreatePlatformView
 * reads the control's properties once, creates the native view inside a full-size relative layout
 * and hands both to a wrapper. ConnectHandler then tells the control it is ready, which replays
 * queued commands through the CommandMapper. Each Map method routes one command name to the method
 * of the same name on the wrapper. DisconnectHandler reverses this: it stops direct execution,
 * drops queued commands and disposes the wrapper, which in turn disposes the native view.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.UI;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.UI.Style;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Maui;

public class BarcodePickViewHandler : ViewHandler<BarcodePickView, BarcodePickViewMauiWrapper>
{
    private static readonly IPropertyMapper<BarcodePickView, BarcodePickViewHandler> PropertyMapper = new PropertyMapper<BarcodePickView, BarcodePickViewHandler>(ViewMapper);
    
    /// <summary>
    /// Built on ViewCommandMapper so the standard view commands still resolve; each key is the
    /// exact string BarcodePickView passes to ExecuteCommand.
    /// </summary>
    private static readonly CommandMapper<BarcodePickView, BarcodePickViewHandler> CommandMapper = new(ViewCommandMapper)
    {
        ["AddActionListener"] = MapAddActionListener,
        ["RemoveActionListener"] = MapRemoveActionListener,
        ["AddListener"] = MapAddListener,
        ["RemoveListener"] = MapRemoveListener,
        ["Start"] = MapStart,
        ["Stop"] = MapStop,
        ["Freeze"] = MapFreeze,
        ["OnResume"] = MapOnResume,
        ["OnPause"] = MapOnPause,
        ["OnDestroy"] = MapOnDestroy,
        ["Reset"] = MapOnReset,
    };

    public BarcodePickViewHandler(IPropertyMapper mapper, CommandMapper? commandMapper = null) : base(mapper, commandMapper)
    {
    }

    private Context Context => (MauiContext?.Services.GetService(typeof(Context)) as Context) ?? Android.App.Application.Context;

    /// <summary>
    /// Uses the static mappers, so every command name listed above is handled.
    /// </summary>
    public BarcodePickViewHandler() : this(PropertyMapper, CommandMapper)
    {
    }
        
    protected override void ConnectHandler(BarcodePickViewMauiWrapper platformView)
    {
        // Base runs first so that PlatformView is connected before the replayed commands call into
        // it.
        base.ConnectHandler(platformView);
        VirtualView.NotifyHandlerReady();
    }
        
    protected override void DisconnectHandler(BarcodePickViewMauiWrapper platformView)
    {
        // Clearing the ready flag first sends any later command to the queue instead of to a
        // wrapper that is about to be disposed; the queue is then emptied so none of it is
        // replayed later.
        VirtualView.NotifyHandlerDisconnected();
        VirtualView.ClearPendingCommands();
        // Disposing the wrapper also disposes the native pick view it owns.
        platformView.Dispose();
        base.DisconnectHandler(platformView);
    }
        
    /// <summary>
    /// This command and the other commands without a listener ignore arg.
    /// </summary>
    private static void MapOnDestroy(BarcodePickViewHandler handler, BarcodePickView view,
        object arg)
    {
        handler.PlatformView.OnDestroy();
    }
        
    private static void MapOnReset(BarcodePickViewHandler handler, BarcodePickView view,
        object arg)
    {
        handler.PlatformView.Reset();
    }
        
    private static void MapOnPause(BarcodePickViewHandler handler, BarcodePickView view,
        object arg)
    {
        handler.PlatformView.OnPause();
    }
        
    private static void MapOnResume(BarcodePickViewHandler handler, BarcodePickView view,
        object arg)
    {
        handler.PlatformView.OnResume();
    }
        
    private static void MapFreeze(BarcodePickViewHandler handler, BarcodePickView view,
        object arg)
    {
        handler.PlatformView.Freeze();
    }

    private static void MapRemoveListener(BarcodePickViewHandler handler, BarcodePickView view,
        object arg)
    {
        // Any other argument, including null, is ignored; the three other listener commands follow
        // the same rule.
        if (arg is IBarcodePickViewListener listener)
        {
            handler.PlatformView.RemoveListener(listener);
        }
    }

    private static void MapAddListener(BarcodePickViewHandler handler, BarcodePickView view,
        object arg)
    {
        if (arg is IBarcodePickViewListener listener)
        {
            handler.PlatformView.AddListener(listener);
        }
    }

    private static void MapRemoveActionListener(BarcodePickViewHandler handler,
        BarcodePickView view, object arg)
    {
        if (arg is IBarcodePickActionListener listener)
        {
            handler.PlatformView.RemoveActionListener(listener);
        }
    }

    private static void MapAddActionListener(BarcodePickViewHandler handler,
        BarcodePickView view, object arg)
    {
        if (arg is IBarcodePickActionListener listener)
        {
            handler.PlatformView.AddActionListener(listener);
        }
    }
        
    private static void MapStop(BarcodePickViewHandler handler, BarcodePickView view,
        object arg)
    {
        handler.PlatformView.Stop();
    }
        
    private static void MapStart(BarcodePickViewHandler handler, BarcodePickView view,
        object arg)
    {
        handler.PlatformView.Start();
    }

    protected override BarcodePickViewMauiWrapper CreatePlatformView()
    {
        // Uses CoordinatorLayout parameters because this layout becomes a child of the wrapper,
        // which is a CoordinatorLayout; it fills the wrapper and is centred.
        RelativeLayout relativeLayout = new (Context)
        {
            LayoutParameters = new CoordinatorLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.MatchParent)
            {
                Gravity = (int)GravityFlags.Center
            }
        };

        // The null-forgiving reads expect the context, pick mode and settings to be set before the
        // view is built; only CameraSettings decides which Create overload is used.
        Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickView barcodePickView =
            VirtualView.CameraSettings != null ? UI.BarcodePickView.Create(
                relativeLayout,
                VirtualView.DataCaptureContext!,
                VirtualView.BarcodePick!,
                VirtualView.BarcodePickViewSettings!,
                VirtualView.CameraSettings
            ) : UI.BarcodePickView.Create(
                relativeLayout,
                VirtualView.DataCaptureContext!,
                VirtualView.BarcodePick!,
                VirtualView.BarcodePickViewSettings!
                );

        // Makes the native view fill the relative layout.
        barcodePickView.LayoutParameters = new RelativeLayout.LayoutParams(
            ViewGroup.LayoutParams.MatchParent,
            ViewGroup.LayoutParams.MatchParent
        );

        // SetOwner must run before any wrapper method is called, since they all call through
        // Owner.
        BarcodePickViewMauiWrapper wrapper = new BarcodePickViewMauiWrapper(Context, relativeLayout);
        wrapper.SetOwner(barcodePickView);
        return wrapper;
    }
}
