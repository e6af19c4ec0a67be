/*
 * Connects a cross-platform BarcodeCountView to a native Android barcode-count view for .NET MAUI,
 * using a BarcodeCountViewMauiWrapper as the platform view. CreatePlatformView builds the native
 * view from the virtual view's capture context, mode and style, and places it inside the wrapper.
 * ConnectHandler then copies every mapped property across in one pass before telling the virtual
 * view the handler is ready. After that, single property changes arrive through PropertyMapper,
 * and one-off actions arrive through CommandMapper with an untyped argument that each command
 * checks by type. DisconnectHandler reverses this: it notifies the virtual view, clears its
 * pending commands and disposes the wrapper before the base class detaches.
 */
using AndroidX.CoordinatorLayout.Widget;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Evsanix.DataCapture.Barcode.Count.UI;
using System;

namespace Evsanix.DataCapture.Barcode.Count.UI.Maui;

/// <summary>
/// The virtual view is the MAUI-side BarcodeCountView, and the platform view is the wrapper rather
/// than the native view, so every mapper and command below works on the wrapper's members.
/// </summary>
public class BarcodeCountViewHandler : ViewHandler<BarcodeCountView, BarcodeCountViewMauiWrapper>
{
    /// <summary>
    /// Lets a caller supply its own property mapper and, optionally, its own command mapper, which
    /// may be null. The parameterless constructor below passes this class's static mappers instead.
    /// </summary>
    public BarcodeCountViewHandler(IPropertyMapper mapper, CommandMapper? commandMapper = null) : base(mapper, commandMapper)
    {
    }

    /// <summary>
    /// Finds the Android Context in the MAUI service provider. It falls back to the application
    /// context when MauiContext is null, when no Context is registered, or when the service is not
    /// a Context. Nothing is cached, so the lookup runs again on every access.
    /// </summary>
    private global::Android.Content.Context Context => (MauiContext?.Services.GetService(typeof(global::Android.Content.Context)) as global::Android.Content.Context) ?? global::Android.App.Application.Context;

    /// <summary>
    /// PropertyMapper and CommandMapper here are the private static fields at the end of this
    /// class, not the generic mapper types. Static readonly fields are initialized before the
    /// constructor runs, so both mappers are complete when they are passed in.
    /// </summary>
    public BarcodeCountViewHandler() : this(PropertyMapper, CommandMapper)
    {
    }

    protected override void ConnectHandler(BarcodeCountViewMauiWrapper platformView)
    {
        // Runs first so that PlatformView and VirtualView are both set before InitializeView reads
        // them.
        base.ConnectHandler(platformView);
        // Pushes the initial values onto the wrapper before readiness is announced. Code that
        // reacts to the ready notification therefore sees a fully configured native view.
        InitializeView();
        // Must come after InitializeView, so the virtual view is only told the handler is ready
        // once the native side holds its values.
        VirtualView.NotifyHandlerReady();
    }

    protected override void DisconnectHandler(BarcodeCountViewMauiWrapper platformView)
    {
        // The virtual view is notified while the wrapper is still alive, before any teardown.
        VirtualView.NotifyHandlerDisconnected();
        // Clears commands that the virtual view still holds, so none of them target the wrapper
        // once it is disposed below.
        VirtualView.ClearPendingCommands();
        // The wrapper is disposed before the base call detaches the handler. Nothing after this
        // line should touch the platform view.
        platformView.Dispose();
        base.DisconnectHandler(platformView);
    }

    /// <summary>
    /// Copies every property that has a working mapper entry onto the wrapper in one pass. The
    /// Android accessibility label and hint properties are left out, because their mappers do
    /// nothing on this platform. When a new mapped property is added, it needs three things: a line
    /// here, a Map method and a PropertyMapper entry, or its initial value would never reach the
    /// native view.
    /// </summary>
    private void InitializeView()
    {
        PlatformView.ShouldDisableModeOnExitButtonTapped = VirtualView.ShouldDisableModeOnExitButtonTapped;
        PlatformView.ShouldShowUserGuidanceView = VirtualView.ShouldShowUserGuidanceView;
        PlatformView.ShouldShowListButton = VirtualView.ShouldShowListButton;
        PlatformView.ShouldShowExitButton = VirtualView.ShouldShowExitButton;
        PlatformView.ShouldShowShutterButton = VirtualView.ShouldShowShutterButton;
        PlatformView.ShouldShowHints = VirtualView.ShouldShowHints;
        PlatformView.ShouldShowClearHighlightsButton = VirtualView.ShouldShowClearHighlightsButton;
        PlatformView.ShouldShowSingleScanButton = VirtualView.ShouldShowSingleScanButton;
        PlatformView.ShouldShowStatusModeButton = VirtualView.ShouldShowStatusModeButton;
        PlatformView.ShouldShowFloatingShutterButton = VirtualView.ShouldShowFloatingShutterButton;
        PlatformView.ShouldShowToolbar = VirtualView.ShouldShowToolbar;
        PlatformView.ShouldShowScanAreaGuides = VirtualView.ShouldShowScanAreaGuides;
        PlatformView.ShouldShowListProgressBar = VirtualView.ShouldShowListProgressBar;
        PlatformView.ShouldShowTorchControl = VirtualView.ShouldShowTorchControl;
        PlatformView.TorchControlPosition = VirtualView.TorchControlPosition;
        PlatformView.RecognizedBrush = VirtualView.RecognizedBrush;
        PlatformView.NotInListBrush = VirtualView.NotInListBrush;
        PlatformView.AcceptedBrush = VirtualView.AcceptedBrush;
        PlatformView.RejectedBrush = VirtualView.RejectedBrush;
        PlatformView.StatusModeButtonContentDescription = VirtualView.StatusModeButtonContentDescription;
        PlatformView.ClearHighlightsButtonText = VirtualView.ClearHighlightsButtonText;
        PlatformView.ListButtonContentDescription = VirtualView.ListButtonContentDescription;
        PlatformView.ExitButtonContentDescription = VirtualView.ExitButtonContentDescription;
        PlatformView.ShutterButtonContentDescription = VirtualView.ShutterButtonContentDescription;
        PlatformView.ClearHighlightsButtonContentDescription = VirtualView.ClearHighlightsButtonContentDescription;
        PlatformView.SingleScanButtonContentDescription = VirtualView.SingleScanButtonContentDescription;
        PlatformView.FloatingShutterButtonContentDescription = VirtualView.FloatingShutterButtonContentDescription;
        PlatformView.TextForTapShutterToScanHint = VirtualView.TextForTapShutterToScanHint;
        PlatformView.TextForScanningHint = VirtualView.TextForScanningHint;
        PlatformView.TextForMoveCloserAndRescanHint = VirtualView.TextForMoveCloserAndRescanHint;
        PlatformView.TextForMoveFurtherAndRescanHint = VirtualView.TextForMoveFurtherAndRescanHint;
        PlatformView.TextForTapToUncountHint = VirtualView.TextForTapToUncountHint;
        PlatformView.TapToUncountEnabled = VirtualView.TapToUncountEnabled;
        PlatformView.ExitButtonText = VirtualView.ExitButtonText;
    }

    /// <summary>
    /// Each Map method in this group is called by PropertyMapper when its keyed property changes.
    /// It copies the virtual view's current value straight onto the wrapper, without any conversion
    /// or validation.
    /// </summary>
    private static void MapShouldDisableModeOnExitButtonTapped(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldDisableModeOnExitButtonTapped = view.ShouldDisableModeOnExitButtonTapped;
    }

    /// <summary>
    /// This method's name drops the word "Should", but it is tied to ShouldShowUserGuidanceView
    /// through its key in PropertyMapper, so the name has no effect on the binding.
    /// </summary>
    private static void MapShowUserGuidanceView(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowUserGuidanceView = view.ShouldShowUserGuidanceView;
    }

    private static void MapShouldShowListButton(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowListButton = view.ShouldShowListButton;
    }

    private static void MapShouldShowExitButton(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowExitButton = view.ShouldShowExitButton;
    }

    private static void MapShouldShowShutterButton(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowShutterButton = view.ShouldShowShutterButton;
    }

    private static void MapShouldShowHints(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowHints = view.ShouldShowHints;
    }

    private static void MapShouldShowClearHighlightsButton(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowClearHighlightsButton = view.ShouldShowClearHighlightsButton;
    }

    private static void MapShouldShowSingleScanButton(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowSingleScanButton = view.ShouldShowSingleScanButton;
    }

    private static void MapShouldShowStatusModeButton(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowStatusModeButton = view.ShouldShowStatusModeButton;
    }

    private static void MapShouldShowFloatingShutterButton(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowFloatingShutterButton = view.ShouldShowFloatingShutterButton;
    }

    private static void MapShouldShowToolbar(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowToolbar = view.ShouldShowToolbar;
    }

    private static void MapShouldShowScanAreaGuides(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowScanAreaGuides = view.ShouldShowScanAreaGuides;
    }

    private static void MapShouldShowListProgressBar(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowListProgressBar = view.ShouldShowListProgressBar;
    }

    private static void MapShouldShowTorchControl(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShouldShowTorchControl = view.ShouldShowTorchControl;
    }

    /// <summary>
    /// Unlike the Should* flags above it, this one carries a position value rather than a boolean.
    /// It is still passed through unchanged.
    /// </summary>
    private static void MapTorchControlPosition(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.TorchControlPosition = view.TorchControlPosition;
    }

    /// <summary>
    /// The four brush properties set the default highlight brush for each barcode state. The
    /// SetBrushFor* commands further down instead set a brush for one tracked barcode.
    /// </summary>
    private static void MapRecognizedBrush(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.RecognizedBrush = view.RecognizedBrush;
    }

    private static void MapNotInListBrush(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.NotInListBrush = view.NotInListBrush;
    }

    private static void MapAcceptedBrush(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.AcceptedBrush = view.AcceptedBrush;
    }

    private static void MapRejectedBrush(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.RejectedBrush = view.RejectedBrush;
    }

    /// <summary>
    /// It still has a mapper entry, so changes to this property are handled but have no effect. On
    /// Android the text reaches the native view only through the ContentDescription properties.
    /// </summary>
    private static void MapListButtonAccessibilityLabel(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // Android doesn't have the same accessibility API as iOS.
        // Content description is used instead.
    }

    private static void MapExitButtonAccessibilityLabel(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    private static void MapShutterButtonAccessibilityLabel(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    private static void MapFloatingShutterButtonAccessibilityLabel(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    private static void MapSingleScanButtonAccessibilityLabel(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    private static void MapClearHighlightsButtonAccessibilityLabel(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    private static void MapStatusModeButtonAccessibilityLabel(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    /// <summary>
    /// The status mode button's accessibility hint is also a no-op here. Its Android text is
    /// carried by StatusModeButtonContentDescription, mapped just below.
    /// </summary>
    private static void MapStatusModeButtonAccessibilityHint(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    private static void MapStatusModeButtonContentDescription(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.StatusModeButtonContentDescription = view.StatusModeButtonContentDescription;
    }

    private static void MapListButtonAccessibilityHint(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    private static void MapExitButtonAccessibilityHint(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    private static void MapShutterButtonAccessibilityHint(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    private static void MapFloatingShutterButtonAccessibilityHint(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    private static void MapClearHighlightsButtonAccessibilityHint(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    private static void MapSingleScanButtonAccessibilityHint(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        // See MapListButtonAccessibilityLabel.
    }

    /// <summary>
    /// This is the button's visible text, not an accessibility string. It is the only
    /// clear-highlights property besides its content description that reaches the native view.
    /// </summary>
    private static void MapClearHighlightsButtonText(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ClearHighlightsButtonText = view.ClearHighlightsButtonText;
    }

    /// <summary>
    /// The ContentDescription mappers from here to the hint texts give Android its accessibility
    /// strings, replacing the iOS-style label and hint properties that are ignored above.
    /// </summary>
    private static void MapListButtonContentDescription(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ListButtonContentDescription = view.ListButtonContentDescription;
    }

    private static void MapExitButtonContentDescription(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ExitButtonContentDescription = view.ExitButtonContentDescription;
    }

    private static void MapShutterButtonContentDescription(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ShutterButtonContentDescription = view.ShutterButtonContentDescription;
    }

    private static void MapClearHighlightsButtonContentDescription(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ClearHighlightsButtonContentDescription = view.ClearHighlightsButtonContentDescription;
    }

    private static void MapSingleScanButtonContentDescription(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.SingleScanButtonContentDescription = view.SingleScanButtonContentDescription;
    }

    private static void MapFloatingShutterButtonContentDescription(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.FloatingShutterButtonContentDescription = view.FloatingShutterButtonContentDescription;
    }

    /// <summary>
    /// The hint text mappers set the wording of each scanning hint. Whether hints are shown at all
    /// is controlled separately by ShouldShowHints.
    /// </summary>
    private static void MapTextForTapShutterToScanHint(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.TextForTapShutterToScanHint = view.TextForTapShutterToScanHint;
    }

    private static void MapTextForScanningHint(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.TextForScanningHint = view.TextForScanningHint;
    }

    private static void MapTextForMoveCloserAndRescanHint(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.TextForMoveCloserAndRescanHint = view.TextForMoveCloserAndRescanHint;
    }

    private static void MapTextForMoveFurtherAndRescanHint(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.TextForMoveFurtherAndRescanHint = view.TextForMoveFurtherAndRescanHint;
    }

    private static void MapTextForTapToUncountHint(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.TextForTapToUncountHint = view.TextForTapToUncountHint;
    }

    /// <summary>
    /// This is a plain boolean switch, separate from the wording set by TextForTapToUncountHint
    /// above.
    /// </summary>
    private static void MapTapToUncountEnabled(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.TapToUncountEnabled = view.TapToUncountEnabled;
    }

    private static void MapExitButtonText(BarcodeCountViewHandler handler, BarcodeCountView view)
    {
        handler.PlatformView.ExitButtonText = view.ExitButtonText;
    }

    /// <summary>
    /// Command arguments arrive as object. The type pattern forwards only a
    /// BarcodeCountToolbarSettings; a null argument or one of any other type is silently ignored.
    /// </summary>
    private static void MapSetToolbarSettings(BarcodeCountViewHandler handler, BarcodeCountView view, object? arg)
    {
        if (arg is BarcodeCountToolbarSettings settings)
        {
            handler.PlatformView.SetToolbarSettings(settings);
        }
    }

    /// <summary>
    /// The argument is ignored, so this command works the same whatever value, including null, is
    /// passed with it.
    /// </summary>
    private static void MapClearHighlights(BarcodeCountViewHandler handler, BarcodeCountView view, object? arg)
    {
        handler.PlatformView.ClearHighlights();
    }

    /// <summary>
    /// Only an IBarcodeCountStatusProvider is forwarded. A null or mistyped argument leaves the
    /// wrapper's current provider untouched.
    /// </summary>
    private static void MapSetStatusProvider(BarcodeCountViewHandler handler, BarcodeCountView view, object? arg)
    {
        if (arg is IBarcodeCountStatusProvider provider)
        {
            handler.PlatformView.SetStatusProvider(provider);
        }
    }

    /// <summary>
    /// The argument must be a System.Tuple of exactly a TrackedBarcode and a Brush. A value tuple
    /// such as (barcode, brush) does not match this pattern and is ignored. Item1 is the barcode
    /// and Item2 is the brush given to it.
    /// </summary>
    private static void MapSetBrushForRecognizedBarcode(BarcodeCountViewHandler handler, BarcodeCountView view, object? arg)
    {
        if (arg is Tuple<Evsanix.DataCapture.Barcode.Batch.Data.TrackedBarcode, Evsanix.DataCapture.Core.UI.Style.Brush> tuple)
        {
            handler.PlatformView.SetBrushForRecognizedBarcode(tuple.Item1, tuple.Item2);
        }
    }

    /// <summary>
    /// Same argument shape and the same silent ignore as the recognized-barcode command. Only the
    /// wrapper method differs.
    /// </summary>
    private static void MapSetBrushForRecognizedBarcodeNotInList(BarcodeCountViewHandler handler, BarcodeCountView view, object? arg)
    {
        if (arg is Tuple<Evsanix.DataCapture.Barcode.Batch.Data.TrackedBarcode, Evsanix.DataCapture.Core.UI.Style.Brush> tuple)
        {
            handler.PlatformView.SetBrushForRecognizedBarcodeNotInList(tuple.Item1, tuple.Item2);
        }
    }

    /// <summary>
    /// Same argument shape and the same silent ignore as the recognized-barcode command. Only the
    /// wrapper method differs.
    /// </summary>
    private static void MapSetBrushForAcceptedBarcode(BarcodeCountViewHandler handler, BarcodeCountView view, object? arg)
    {
        if (arg is Tuple<Evsanix.DataCapture.Barcode.Batch.Data.TrackedBarcode, Evsanix.DataCapture.Core.UI.Style.Brush> tuple)
        {
            handler.PlatformView.SetBrushForAcceptedBarcode(tuple.Item1, tuple.Item2);
        }
    }

    /// <summary>
    /// Same argument shape and the same silent ignore as the recognized-barcode command. Only the
    /// wrapper method differs.
    /// </summary>
    private static void MapSetBrushForRejectedBarcode(BarcodeCountViewHandler handler, BarcodeCountView view, object? arg)
    {
        if (arg is Tuple<Evsanix.DataCapture.Barcode.Batch.Data.TrackedBarcode, Evsanix.DataCapture.Core.UI.Style.Brush> tuple)
        {
            handler.PlatformView.SetBrushForRejectedBarcode(tuple.Item1, tuple.Item2);
        }
    }

    /// <summary>
    /// Only a boxed int counts as a key code. For example, an argument of 24 calls
    /// EnableHardwareTrigger(24), while null, the string "24" or a boxed long all fall through to
    /// EnableHardwareTrigger(null).
    /// </summary>
    private static void MapEnableHardwareTrigger(BarcodeCountViewHandler handler, BarcodeCountView view, object? arg)
    {
        if (arg is int keyCode)
        {
            handler.PlatformView.EnableHardwareTrigger(keyCode);
        }
        else
        {
            handler.PlatformView.EnableHardwareTrigger(null);
        }
    }

    /// <summary>
    /// Called once, before ConnectHandler. DataCaptureContext, BarcodeCount and ViewStyle are read
    /// only here and have no mapper entries, so they must be set on the virtual view before the
    /// handler is created; later changes to them are not passed on.
    /// </summary>
    protected override BarcodeCountViewMauiWrapper CreatePlatformView()
    {
        // The fully qualified name selects the type in the non-Maui namespace, whose static Create
        // builds the native Android view from the given Context and the virtual view's settings.
        var droidView = Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView.Create(Context, VirtualView.DataCaptureContext, VirtualView.BarcodeCount, VirtualView.ViewStyle);
        // MatchParent in both directions makes the native view fill whatever space its parent
        // gives it.
        droidView.LayoutParameters = new CoordinatorLayout.LayoutParams(CoordinatorLayout.LayoutParams.MatchParent, CoordinatorLayout.LayoutParams.MatchParent);
        // The wrapper is built with the same resolved Context as the native view.
        var wrapper = new BarcodeCountViewMauiWrapper(Context);
        // SetOwner places the native view inside the wrapper. It is the wrapper, not the native
        // view, that MAUI receives as the platform view.
        wrapper.SetOwner(droidView);
        return wrapper;
    }

    /// <summary>
    /// Maps each BarcodeCountView property name to the method that copies it onto the native view.
    /// Entries are keyed with nameof, so renaming a property keeps its key in step. Like
    /// CommandMapper, this mapper is chained to a base mapper, ViewMapper, so the standard view
    /// properties are still handled.
    /// </summary>
    private static readonly IPropertyMapper<BarcodeCountView, BarcodeCountViewHandler> PropertyMapper = new PropertyMapper<BarcodeCountView, BarcodeCountViewHandler>(ViewMapper)
    {
        [nameof(BarcodeCountView.ShouldDisableModeOnExitButtonTapped)] = MapShouldDisableModeOnExitButtonTapped,
        [nameof(BarcodeCountView.ShouldShowUserGuidanceView)] = MapShowUserGuidanceView,
        [nameof(BarcodeCountView.ShouldShowListButton)] = MapShouldShowListButton,
        [nameof(BarcodeCountView.ShouldShowExitButton)] = MapShouldShowExitButton,
        [nameof(BarcodeCountView.ShouldShowShutterButton)] = MapShouldShowShutterButton,
        [nameof(BarcodeCountView.ShouldShowHints)] = MapShouldShowHints,
        [nameof(BarcodeCountView.ShouldShowClearHighlightsButton)] = MapShouldShowClearHighlightsButton,
        [nameof(BarcodeCountView.ShouldShowSingleScanButton)] = MapShouldShowSingleScanButton,
        [nameof(BarcodeCountView.ShouldShowStatusModeButton)] = MapShouldShowStatusModeButton,
        [nameof(BarcodeCountView.ShouldShowFloatingShutterButton)] = MapShouldShowFloatingShutterButton,
        [nameof(BarcodeCountView.ShouldShowToolbar)] = MapShouldShowToolbar,
        [nameof(BarcodeCountView.ShouldShowScanAreaGuides)] = MapShouldShowScanAreaGuides,
        [nameof(BarcodeCountView.ShouldShowListProgressBar)] = MapShouldShowListProgressBar,
        [nameof(BarcodeCountView.ShouldShowTorchControl)] = MapShouldShowTorchControl,
        [nameof(BarcodeCountView.TorchControlPosition)] = MapTorchControlPosition,
        [nameof(BarcodeCountView.RecognizedBrush)] = MapRecognizedBrush,
        [nameof(BarcodeCountView.NotInListBrush)] = MapNotInListBrush,
        [nameof(BarcodeCountView.AcceptedBrush)] = MapAcceptedBrush,
        [nameof(BarcodeCountView.RejectedBrush)] = MapRejectedBrush,
        [nameof(BarcodeCountView.ListButtonAccessibilityLabel)] = MapListButtonAccessibilityLabel,
        [nameof(BarcodeCountView.ExitButtonAccessibilityLabel)] = MapExitButtonAccessibilityLabel,
        [nameof(BarcodeCountView.ShutterButtonAccessibilityLabel)] = MapShutterButtonAccessibilityLabel,
        [nameof(BarcodeCountView.FloatingShutterButtonAccessibilityLabel)] = MapFloatingShutterButtonAccessibilityLabel,
        [nameof(BarcodeCountView.SingleScanButtonAccessibilityLabel)] = MapSingleScanButtonAccessibilityLabel,
        [nameof(BarcodeCountView.ClearHighlightsButtonAccessibilityLabel)] = MapClearHighlightsButtonAccessibilityLabel,
        [nameof(BarcodeCountView.StatusModeButtonAccessibilityLabel)] = MapStatusModeButtonAccessibilityLabel,
        [nameof(BarcodeCountView.StatusModeButtonAccessibilityHint)] = MapStatusModeButtonAccessibilityHint,
        [nameof(BarcodeCountView.StatusModeButtonContentDescription)] = MapStatusModeButtonContentDescription,
        [nameof(BarcodeCountView.ListButtonAccessibilityHint)] = MapListButtonAccessibilityHint,
        [nameof(BarcodeCountView.ExitButtonAccessibilityHint)] = MapExitButtonAccessibilityHint,
        [nameof(BarcodeCountView.ShutterButtonAccessibilityHint)] = MapShutterButtonAccessibilityHint,
        [nameof(BarcodeCountView.FloatingShutterButtonAccessibilityHint)] = MapFloatingShutterButtonAccessibilityHint,
        [nameof(BarcodeCountView.ClearHighlightsButtonAccessibilityHint)] = MapClearHighlightsButtonAccessibilityHint,
        [nameof(BarcodeCountView.SingleScanButtonAccessibilityHint)] = MapSingleScanButtonAccessibilityHint,
        [nameof(BarcodeCountView.ClearHighlightsButtonText)] = MapClearHighlightsButtonText,
        [nameof(BarcodeCountView.ListButtonContentDescription)] = MapListButtonContentDescription,
        [nameof(BarcodeCountView.ExitButtonContentDescription)] = MapExitButtonContentDescription,
        [nameof(BarcodeCountView.ShutterButtonContentDescription)] = MapShutterButtonContentDescription,
        [nameof(BarcodeCountView.ClearHighlightsButtonContentDescription)] = MapClearHighlightsButtonContentDescription,
        [nameof(BarcodeCountView.SingleScanButtonContentDescription)] = MapSingleScanButtonContentDescription,
        [nameof(BarcodeCountView.FloatingShutterButtonContentDescription)] = MapFloatingShutterButtonContentDescription,
        [nameof(BarcodeCountView.TextForTapShutterToScanHint)] = MapTextForTapShutterToScanHint,
        [nameof(BarcodeCountView.TextForScanningHint)] = MapTextForScanningHint,
        [nameof(BarcodeCountView.TextForMoveCloserAndRescanHint)] = MapTextForMoveCloserAndRescanHint,
        [nameof(BarcodeCountView.TextForMoveFurtherAndRescanHint)] = MapTextForMoveFurtherAndRescanHint,
        [nameof(BarcodeCountView.TextForTapToUncountHint)] = MapTextForTapToUncountHint,
        [nameof(BarcodeCountView.TapToUncountEnabled)] = MapTapToUncountEnabled,
        [nameof(BarcodeCountView.ExitButtonText)] = MapExitButtonText
    };

    /// <summary>
    /// These keys are string literals rather than nameof, so they must match the command names the
    /// virtual view uses when it invokes a command; an unmatched name reaches none of these
    /// methods. The mapper is chained to ViewCommandMapper, so the standard view commands still
    /// apply.
    /// </summary>
    private static readonly CommandMapper<BarcodeCountView, BarcodeCountViewHandler> CommandMapper = new(ViewCommandMapper)
    {
        ["SetToolbarSettings"] = MapSetToolbarSettings,
        ["ClearHighlights"] = MapClearHighlights,
        ["SetStatusProvider"] = MapSetStatusProvider,
        ["SetBrushForRecognizedBarcode"] = MapSetBrushForRecognizedBarcode,
        ["SetBrushForRecognizedBarcodeNotInList"] = MapSetBrushForRecognizedBarcodeNotInList,
        ["SetBrushForAcceptedBarcode"] = MapSetBrushForAcceptedBarcode,
        ["SetBrushForRejectedBarcode"] = MapSetBrushForRejectedBarcode,
        ["EnableHardwareTrigger"] = MapEnableHardwareTrigger
    };
}
