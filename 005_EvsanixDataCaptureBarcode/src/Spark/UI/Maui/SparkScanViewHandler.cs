/*
 * Connects a MAUI SparkScanView to the Android scan view. CreatePlatformView builds a
 * SparkScanCoordinatorLayout and creates the native SparkScanView inside it. It wraps both in a
 * SparkScanViewMauiWrapper, which becomes the handler's platform view and forwards every property
 * and call to the native view it owns. ConnectHandler copies every mapped property once and then
 * reports readiness. After that, the property mapper pushes single changes and the command mapper
 * forwards lifecycle and scanning calls. DisconnectHandler notifies the virtual view and clears
 * its pending commands before it disposes the wrapper.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using AndroidX.CoordinatorLayout.Widget;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using Evsanix.DataCapture.Barcode.Spark.UI.Maui;
using Evsanix.DataCapture.Barcode.Spark.UI.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Spark.UI.Maui
{
    public class SparkScanViewHandler : ViewHandler<SparkScanView, SparkScanViewMauiWrapper>
    {
        // We need this layout because SparkScanView is a complex component with fullscreen/non-fullscreen states and 
        // a toolbar that adds padding when transitioning to non-fullscreen mode. SparkScanCoordinatorLayout extends
        // CoordinatorLayout (coordinates touch events between overlapping child views and triggers layout/scroll
        // changes). This layout handles padding that prevents UI overlaps, which is especially important in
        // .NET MAUI where the scan view's size and position can be controlled directly from MAUI layouts.
        private SparkScanCoordinatorLayout? sparkScanCoordinatorLayout = null;
        /// <summary>
        /// Uses the Context registered in the MAUI services when there is one. It falls back to the
        /// application context when MauiContext is missing or has no Context service, so the getter
        /// always returns a value.
        /// </summary>
        private Context Context => (MauiContext?.Services.GetService(typeof(Context)) as Context) ?? Android.App.Application.Context;

        /// <summary>
        /// Built on ViewMapper, so the base view properties keep their mappings. Each entry copies
        /// one property from the MAUI view to the wrapper, keyed by the property's name.
        /// </summary>
        private static readonly IPropertyMapper<SparkScanView, SparkScanViewHandler> PropertyMapper =
            new PropertyMapper<SparkScanView, SparkScanViewHandler>(ViewMapper)
            {
                [nameof(SparkScanView.TorchControlVisible)] = MapTorchControlVisible,
                [nameof(SparkScanView.BarcodeCountButtonVisible)] = MapBarcodeCountButtonVisible,
                [nameof(SparkScanView.BarcodeFindButtonVisible)] = MapBarcodeFindButtonVisible,
                [nameof(SparkScanView.TargetModeButtonVisible)] = MapTargetModeButtonVisible,
                [nameof(SparkScanView.ScanningBehaviorButtonVisible)] = MapScanningBehaviorButtonVisible,
                [nameof(SparkScanView.ToolbarBackgroundColor)] = MapToolbarBackgroundColor,
                [nameof(SparkScanView.ToolbarIconActiveTintColor)] = MapToolbarIconActiveTintColor,
                [nameof(SparkScanView.ToolbarIconInactiveTintColor)] = MapToolbarIconInactiveTintColor,
                [nameof(SparkScanView.TriggerButtonCollapsedColor)] = MapTriggerButtonCollapsedColor,
                [nameof(SparkScanView.TriggerButtonExpandedColor)] = MapTriggerButtonExpandedColor,
                [nameof(SparkScanView.TriggerButtonAnimationColor)] = MapTriggerButtonAnimationColor,
                [nameof(SparkScanView.TriggerButtonTintColor)] = MapTriggerButtonTintColor,
                [nameof(SparkScanView.TriggerButtonImage)] = MapTriggerButtonImage,
                [nameof(SparkScanView.ZoomSwitchControlVisible)] = MapZoomSwitchControlVisible,
                [nameof(SparkScanView.Feedback)] = MapFeedback,
                [nameof(SparkScanView.PreviewSizeControlVisible)] = MapPreviewSizeControlVisible,
                [nameof(SparkScanView.CameraSwitchButtonVisible)] = MapCameraSwitchButtonVisible,
                [nameof(SparkScanView.TriggerButtonVisible)] = MapTriggerButtonVisible,
                [nameof(SparkScanView.PreviewCloseControlVisible)] = MapPreviewCloseControlVisible,
            };

        /// <summary>
        /// Built on ViewCommandMapper. Commands are looked up by these names, and an optional
        /// argument comes through as object.
        /// </summary>
        private static readonly CommandMapper<SparkScanView, SparkScanViewHandler> CommandMapper =
            new CommandMapper<SparkScanView, SparkScanViewHandler>(ViewCommandMapper)
            {
                [nameof(SparkScanView.OnAppearing)] = MapOnAppearing,
                [nameof(SparkScanView.OnDisappearing)] = MapOnDisappearing,
                [nameof(SparkScanView.StartScanning)] = MapStartScanning,
                [nameof(SparkScanView.PauseScanning)] = MapPauseScanning,
                [nameof(SparkScanView.ShowToast)] = MapShowToast,
            };

        /// <summary>
        /// Lets a caller supply its own mappers. The parameterless constructor below passes the
        /// static PropertyMapper and CommandMapper.
        /// </summary>
        public SparkScanViewHandler(IPropertyMapper mapper, CommandMapper? commandMapper = null) : base(mapper, commandMapper)
        {
        }

        public SparkScanViewHandler() : this(PropertyMapper, CommandMapper)
        {
        }

        protected override void ConnectHandler(SparkScanViewMauiWrapper platformView)
        {
            base.ConnectHandler(platformView);
            // Runs after base.ConnectHandler so PlatformView is available. It pushes every
            // property before readiness is signalled.
            InitializeView();
            // Signalled only after all properties are on the native view, so anything that reacts
            // to this signal finds the view configured.
            VirtualView.NotifyHandlerReady();
        }

        protected override void DisconnectHandler(SparkScanViewMauiWrapper platformView)
        {
            // The virtual view is told before the wrapper is disposed, while the native view still
            // exists.
            VirtualView.NotifyHandlerDisconnected();
            VirtualView.ClearPendingCommands();

            // Disposing the wrapper also disposes the native scan view that it owns.
            platformView.Dispose();
            base.DisconnectHandler(platformView);
        }

        /// <summary>
        /// Full one-time copy of the virtual view's state into the freshly created wrapper.
        /// Nullable colors go through ?. so a null MAUI color stays null on the native side. The
        /// trigger image goes through MapTriggerButtonImage because it needs image loading and its
        /// own gating.
        /// </summary>
        private void InitializeView()
        {
            PlatformView.ZoomSwitchControlVisible = VirtualView.ZoomSwitchControlVisible;
            PlatformView.PreviewSizeControlVisible = VirtualView.PreviewSizeControlVisible;
            PlatformView.CameraSwitchButtonVisible = VirtualView.CameraSwitchButtonVisible;
            PlatformView.TriggerButtonVisible = VirtualView.TriggerButtonVisible;
            PlatformView.PreviewCloseControlVisible = VirtualView.PreviewCloseControlVisible;
            PlatformView.BarcodeCountButtonVisible = VirtualView.BarcodeCountButtonVisible;
            PlatformView.BarcodeFindButtonVisible = VirtualView.BarcodeFindButtonVisible;
            PlatformView.TargetModeButtonVisible = VirtualView.TargetModeButtonVisible;
            PlatformView.ScanningBehaviorButtonVisible = VirtualView.ScanningBehaviorButtonVisible;
            PlatformView.TorchControlVisible = VirtualView.TorchControlVisible;
            PlatformView.Feedback = VirtualView.Feedback;
            PlatformView.TriggerButtonAnimationColor = VirtualView.TriggerButtonAnimationColor?.ToPlatform();
            PlatformView.TriggerButtonTintColor = VirtualView.TriggerButtonTintColor?.ToPlatform();
            PlatformView.TriggerButtonExpandedColor = VirtualView.TriggerButtonExpandedColor?.ToPlatform();
            PlatformView.TriggerButtonCollapsedColor = VirtualView.TriggerButtonCollapsedColor?.ToPlatform();
            PlatformView.ToolbarIconInactiveTintColor = VirtualView.ToolbarIconInactiveTintColor?.ToPlatform();
            PlatformView.ToolbarIconActiveTintColor = VirtualView.ToolbarIconActiveTintColor?.ToPlatform();
            PlatformView.ToolbarBackgroundColor = VirtualView.ToolbarBackgroundColor?.ToPlatform();
            MapTriggerButtonImage(this, VirtualView);
        }

        protected override SparkScanViewMauiWrapper CreatePlatformView()
        {
            // A layout that fills its parent and will contain the native scan view. The same
            // instance is handed to the wrapper below.
            sparkScanCoordinatorLayout = new SparkScanCoordinatorLayout(Context!)
            {
                LayoutParameters = new CoordinatorLayout.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.MatchParent)
            };

            // The data capture context, the SparkScan mode and the settings are read only here, at
            // creation. No mapper entry covers them, so later changes on the MAUI view do not
            // reach the native view.
            var view = Barcode.Spark.UI.SparkScanView.Create(
                sparkScanCoordinatorLayout,
                VirtualView.DataCaptureContext,
                VirtualView.SparkScan,
                VirtualView.SparkScanViewSettings
            );

            // Fills the parent for now. The wrapper's OnLayout later replaces this width and
            // height with its own pixel size.
            view.LayoutParameters = new Android.Widget.FrameLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.MatchParent
            );

            var wrapper = new SparkScanViewMauiWrapper(Context!, sparkScanCoordinatorLayout);
            // Must come before any property access, because every wrapper member dereferences
            // Owner.
            wrapper.SetOwner(view);
            // Adds the layout synchronously, so the child views exist before InitializeView sets
            // properties during ConnectHandler.
            wrapper.AddCoordinatorLayoutImmediately();

            return wrapper;
        }

        private static void MapZoomSwitchControlVisible(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.ZoomSwitchControlVisible = view.ZoomSwitchControlVisible;
        }


        /// <summary>
        /// Does nothing unless the virtual view's flag allows an update. It then requires a
        /// MauiContext to resolve the image source. Only a BitmapDrawable result reaches the native
        /// view. A null image source, a null load result or another drawable type leaves the
        /// current native image unchanged.
        /// </summary>
        private static void MapTriggerButtonImage(SparkScanViewHandler handler, SparkScanView view)
        {
            if (!view.ShouldUpdateTriggerButtonImageOnHandlerChanged)
            {
                return;
            }

            if (handler.MauiContext == null)
            {
                throw new InvalidOperationException("MauiContext cannot be null.");
            }

            Android.Graphics.Drawables.Drawable? drawable = null;
            if (view.TriggerButtonImage != null)
            {
                // Blocks the calling thread until the platform image has loaded. The ?. covers a
                // load that returns no result.
                drawable = view.TriggerButtonImage.Source.GetPlatformImageAsync(handler.MauiContext).GetAwaiter().GetResult()?.Value;
            }
            if (drawable is Android.Graphics.Drawables.BitmapDrawable bitmapDrawable)
            {
                handler.PlatformView.TriggerButtonImage = bitmapDrawable.Bitmap;
            }
        }

        private static void MapTriggerButtonTintColor(SparkScanViewHandler handler, SparkScanView view)
        {
            // A null tint color passes through as null instead of being converted.
            handler.PlatformView.TriggerButtonTintColor = view.TriggerButtonTintColor?.ToPlatform();
        }

        private static void MapTriggerButtonAnimationColor(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.TriggerButtonAnimationColor = view.TriggerButtonAnimationColor?.ToPlatform();
        }

        private static void MapTriggerButtonExpandedColor(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.TriggerButtonExpandedColor = view.TriggerButtonExpandedColor?.ToPlatform();
        }

        private static void MapTriggerButtonCollapsedColor(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.TriggerButtonCollapsedColor = view.TriggerButtonCollapsedColor?.ToPlatform();
        }

        private static void MapToolbarIconInactiveTintColor(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.ToolbarIconInactiveTintColor = view.ToolbarIconInactiveTintColor.ToPlatform();
        }

        private static void MapToolbarIconActiveTintColor(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.ToolbarIconActiveTintColor = view.ToolbarIconActiveTintColor.ToPlatform();
        }

        private static void MapToolbarBackgroundColor(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.ToolbarBackgroundColor = view.ToolbarBackgroundColor.ToPlatform();
        }

        private static void MapTorchControlVisible(SparkScanViewHandler handler, SparkScanView scanView)
        {
            handler.PlatformView.TorchControlVisible = scanView.TorchControlVisible;
        }

        private static void MapScanningBehaviorButtonVisible(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.ScanningBehaviorButtonVisible = view.ScanningBehaviorButtonVisible;
        }

        private static void MapTargetModeButtonVisible(SparkScanViewHandler handler, SparkScanView scanView)
        {
            handler.PlatformView.TargetModeButtonVisible = scanView.TargetModeButtonVisible;
        }

        private static void MapBarcodeFindButtonVisible(SparkScanViewHandler handler, SparkScanView scanView)
        {
            handler.PlatformView.BarcodeFindButtonVisible = scanView.BarcodeFindButtonVisible;
        }

        private static void MapBarcodeCountButtonVisible(SparkScanViewHandler handler, SparkScanView scanView)
        {
            handler.PlatformView.BarcodeCountButtonVisible = scanView.BarcodeCountButtonVisible;
        }

        private static void MapFeedback(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.Feedback = view.Feedback;
        }

        private static void MapPreviewSizeControlVisible(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.PreviewSizeControlVisible = view.PreviewSizeControlVisible;
        }

        private static void MapCameraSwitchButtonVisible(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.CameraSwitchButtonVisible = view.CameraSwitchButtonVisible;
        }

        private static void MapTriggerButtonVisible(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.TriggerButtonVisible = view.TriggerButtonVisible;
        }

        private static void MapPreviewCloseControlVisible(SparkScanViewHandler handler, SparkScanView view)
        {
            handler.PlatformView.PreviewCloseControlVisible = view.PreviewCloseControlVisible;
        }

        /// <summary>
        /// Acts only when the argument is a string. Any other argument, including null, is ignored
        /// without error.
        /// </summary>
        private static void MapShowToast(SparkScanViewHandler handler, SparkScanView view, object? arg)
        {
            if (arg is string text)
            {
                handler.PlatformView.ShowToast(text);
            }
        }

        private static void MapPauseScanning(SparkScanViewHandler handler, SparkScanView view, object? arg)
        {
            // Forwarded directly to the native view through the wrapper. The argument is not used.
            handler.PlatformView.PauseScanning();
        }

        private static void MapStartScanning(SparkScanViewHandler handler, SparkScanView view, object? arg)
        {
            handler.PlatformView.StartScanning();
        }

        private static void MapOnDisappearing(SparkScanViewHandler handler, SparkScanView view, object? arg)
        {
            // The page disappearing is mapped to the native view's OnPause.
            handler.PlatformView.OnPause();
        }

        private static void MapOnAppearing(SparkScanViewHandler handler, SparkScanView view, object? arg)
        {
            // The page appearing is mapped to the native view's OnResume.
            handler.PlatformView.OnResume();
        }
    }
}
