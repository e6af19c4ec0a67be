/*
 * Exposes a native barcode-count camera view to MAUI pages as a View. Its many settings are stored
 * in bindable properties. Imperative calls, such as toolbar settings, clearing highlights and
 * per-barcode brushes, travel to the attached handler as named commands. Every command goes
 * through ExecuteCommand, which under commandLock either invokes the command on the handler at
 * once or appends it to pendingCommands. NotifyHandlerReady sets isHandlerReady and drains that
 * queue in order, and NotifyHandlerDisconnected clears the flag so that later commands queue
 * again. Listener, FilterSettings, BarcodeNotInListActionSettings and the tap events bypass the
 * queue and reach the platform view directly, so they only take effect once a handler with the
 * matching platform view exists.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using System;
using System.Collections.Concurrent;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Count.Capture;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.UI.Style;
using Brush = Evsanix.DataCapture.Core.UI.Style.Brush;

namespace Evsanix.DataCapture.Barcode.Count.UI.Maui;

/// <summary>
/// The class adds no per-property change callbacks: each setting is stored in a BindableProperty
/// and read back through GetValue. The only logic it adds is the command queue and the members that
/// reach into the platform view.
/// </summary>
public class BarcodeCountView : View
{
    /// <summary>
    /// The mode is OneTime and the CLR property below has no setter, so the context is supplied by
    /// the three-argument constructor or a one-time binding. With the parameterless constructor and
    /// no binding, it stays null.
    /// </summary>
    public static readonly BindableProperty DataCaptureContextProperty =
        BindableProperty.Create(
            nameof(DataCaptureContext),
            typeof(DataCaptureContext),
            typeof(BarcodeCountView),
            default(DataCaptureContext),
            BindingMode.OneTime
        );

    /// <summary>
    /// The mode type is fully qualified because, inside this class, the plain name BarcodeCount
    /// refers to the property of the same name declared further down. Like the context, the mode is
    /// OneTime and read-only from C#.
    /// </summary>
    public static readonly BindableProperty BarcodeCountProperty =
        BindableProperty.Create(
            nameof(BarcodeCount),
            typeof(Evsanix.DataCapture.Barcode.Count.Capture.BarcodeCount),
            typeof(BarcodeCountView),
            default(Evsanix.DataCapture.Barcode.Count.Capture.BarcodeCount),
            BindingMode.OneTime
        );

    /// <summary>
    /// The boolean flags below each carry their own default, and GetValue returns it until a value
    /// is set. For example, on a fresh view ShouldShowExitButton reads true while
    /// ShouldShowClearHighlightsButton reads false.
    /// </summary>
    public static readonly BindableProperty ShouldDisableModeOnExitButtonTappedProperty =
        BindableProperty.Create(
            nameof(ShouldDisableModeOnExitButtonTapped),
            typeof(bool),
            typeof(BarcodeCountView),
            true,
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShouldShowUserGuidanceViewProperty =
        BindableProperty.Create(
            nameof(ShouldShowUserGuidanceView),
            typeof(bool),
            typeof(BarcodeCountView),
            true,
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShouldShowListButtonProperty =
        BindableProperty.Create(
            nameof(ShouldShowListButton),
            typeof(bool),
            typeof(BarcodeCountView),
            true,
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShouldShowExitButtonProperty =
        BindableProperty.Create(
            nameof(ShouldShowExitButton),
            typeof(bool),
            typeof(BarcodeCountView),
            true,
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShouldShowShutterButtonProperty =
        BindableProperty.Create(
            nameof(ShouldShowShutterButton),
            typeof(bool),
            typeof(BarcodeCountView),
            true,
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShouldShowHintsProperty =
        BindableProperty.Create(
            nameof(ShouldShowHints),
            typeof(bool),
            typeof(BarcodeCountView),
            true,
            BindingMode.OneWay
        );

    /// <summary>
    /// Defaults to false, unlike the list, exit and shutter button flags above, so this button
    /// stays off unless it is turned on.
    /// </summary>
    public static readonly BindableProperty ShouldShowClearHighlightsButtonProperty =
        BindableProperty.Create(
            nameof(ShouldShowClearHighlightsButton),
            typeof(bool),
            typeof(BarcodeCountView),
            false,
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShouldShowSingleScanButtonProperty =
        BindableProperty.Create(
            nameof(ShouldShowSingleScanButton),
            typeof(bool),
            typeof(BarcodeCountView),
            false,
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShouldShowStatusModeButtonProperty =
        BindableProperty.Create(
            nameof(ShouldShowStatusModeButton),
            typeof(bool),
            typeof(BarcodeCountView),
            false,
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShouldShowFloatingShutterButtonProperty =
        BindableProperty.Create(
            nameof(ShouldShowFloatingShutterButton),
            typeof(bool),
            typeof(BarcodeCountView),
            false,
            BindingMode.OneWay
        );

    /// <summary>
    /// Defaults to true; like every flag here it is OneWay, so a binding pushes source changes into
    /// the view but never writes back.
    /// </summary>
    public static readonly BindableProperty ShouldShowToolbarProperty =
        BindableProperty.Create(
            nameof(ShouldShowToolbar),
            typeof(bool),
            typeof(BarcodeCountView),
            true,
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShouldShowScanAreaGuidesProperty =
        BindableProperty.Create(
            nameof(ShouldShowScanAreaGuides),
            typeof(bool),
            typeof(BarcodeCountView),
            false,
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShouldShowListProgressBarProperty =
        BindableProperty.Create(
            nameof(ShouldShowListProgressBar),
            typeof(bool),
            typeof(BarcodeCountView),
            true,
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShouldShowTorchControlProperty =
        BindableProperty.Create(
            nameof(ShouldShowTorchControl),
            typeof(bool),
            typeof(BarcodeCountView),
            false,
            BindingMode.OneWay
        );

    /// <summary>
    /// Defaults to false, and TextForTapToUncountHint below holds the message that pairs with this
    /// feature.
    /// </summary>
    public static readonly BindableProperty TapToUncountEnabledProperty =
        BindableProperty.Create(
            nameof(TapToUncountEnabled),
            typeof(bool),
            typeof(BarcodeCountView),
            false,
            BindingMode.OneWay
        );

    public static readonly BindableProperty TextForTapToUncountHintProperty =
        BindableProperty.Create(
            nameof(TextForTapToUncountHint),
            typeof(string),
            typeof(BarcodeCountView),
            "Barcode removed",
            BindingMode.OneWay
        );

    /// <summary>
    /// The default comes from a static property rather than a static field. It is therefore
    /// computed by calling into the native view's static member when this field is initialized,
    /// even though DefaultRecognizedBrush is declared further down. The value is captured once as
    /// the property default.
    /// </summary>
    public static readonly BindableProperty RecognizedBrushProperty =
        BindableProperty.Create(
            nameof(RecognizedBrush),
            typeof(Brush),
            typeof(BarcodeCountView),
            DefaultRecognizedBrush,
            BindingMode.OneWay
        );

    /// <summary>
    /// The default is taken once, when the field is initialized, from DefaultNotInListBrush, which
    /// reads through to the native view's static member.
    /// </summary>
    public static readonly BindableProperty NotInListBrushProperty =
        BindableProperty.Create(
            nameof(NotInListBrush),
            typeof(Brush),
            typeof(BarcodeCountView),
            DefaultNotInListBrush,
            BindingMode.OneWay
        );

    /// <summary>
    /// The default is taken once, when the field is initialized, from DefaultAcceptedBrush, which
    /// reads through to the native view's static member.
    /// </summary>
    public static readonly BindableProperty AcceptedBrushProperty =
        BindableProperty.Create(
            nameof(AcceptedBrush),
            typeof(Brush),
            typeof(BarcodeCountView),
            DefaultAcceptedBrush,
            BindingMode.OneWay
        );

    /// <summary>
    /// The default is taken once, when the field is initialized, from DefaultRejectedBrush, which
    /// reads through to the native view's static member.
    /// </summary>
    public static readonly BindableProperty RejectedBrushProperty =
        BindableProperty.Create(
            nameof(RejectedBrush),
            typeof(Brush),
            typeof(BarcodeCountView),
            DefaultRejectedBrush,
            BindingMode.OneWay
        );

    /// <summary>
    /// The style is OneTime with default Dot, and the CLR wrapper has no setter, so it is fixed
    /// when the view is built, either by the constructor or by a one-time binding.
    /// </summary>
    public static readonly BindableProperty ViewStyleProperty =
        BindableProperty.Create(
            nameof(ViewStyle),
            typeof(BarcodeCountViewStyle),
            typeof(BarcodeCountView),
            BarcodeCountViewStyle.Dot,
            BindingMode.OneTime
        );

    /// <summary>
    /// The accessibility labels, hints and content descriptions that follow are plain OneWay
    /// strings, and each default literal is what a fresh view reports until the app sets its own
    /// text.
    /// </summary>
    public static readonly BindableProperty ListButtonAccessibilityLabelProperty =
        BindableProperty.Create(
            nameof(ListButtonAccessibilityLabel),
            typeof(string),
            typeof(BarcodeCountView),
            "List button",
            BindingMode.OneWay
        );

    public static readonly BindableProperty ExitButtonAccessibilityLabelProperty =
        BindableProperty.Create(
            nameof(ExitButtonAccessibilityLabel),
            typeof(string),
            typeof(BarcodeCountView),
            "Exit button",
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShutterButtonAccessibilityLabelProperty =
        BindableProperty.Create(
            nameof(ShutterButtonAccessibilityLabel),
            typeof(string),
            typeof(BarcodeCountView),
            "Shutter button",
            BindingMode.OneWay
        );

    public static readonly BindableProperty FloatingShutterButtonAccessibilityLabelProperty =
        BindableProperty.Create(
            nameof(FloatingShutterButtonAccessibilityLabel),
            typeof(string),
            typeof(BarcodeCountView),
            "Floating shutter button",
            BindingMode.OneWay
        );

    public static readonly BindableProperty SingleScanButtonAccessibilityLabelProperty =
        BindableProperty.Create(
            nameof(SingleScanButtonAccessibilityLabel),
            typeof(string),
            typeof(BarcodeCountView),
            "Single scan button",
            BindingMode.OneWay
        );

    public static readonly BindableProperty ClearHighlightsButtonAccessibilityLabelProperty =
        BindableProperty.Create(
            nameof(ClearHighlightsButtonAccessibilityLabel),
            typeof(string),
            typeof(BarcodeCountView),
            "Clear highlights button",
            BindingMode.OneWay
        );

    public static readonly BindableProperty StatusModeButtonAccessibilityLabelProperty =
        BindableProperty.Create(
            nameof(StatusModeButtonAccessibilityLabel),
            typeof(string),
            typeof(BarcodeCountView),
            "Status mode button",
            BindingMode.OneWay
        );

    public static readonly BindableProperty StatusModeButtonAccessibilityHintProperty =
        BindableProperty.Create(
            nameof(StatusModeButtonAccessibilityHint),
            typeof(string),
            typeof(BarcodeCountView),
            "Tap to toggle status mode",
            BindingMode.OneWay
        );

    public static readonly BindableProperty StatusModeButtonContentDescriptionProperty =
        BindableProperty.Create(
            nameof(StatusModeButtonContentDescription),
            typeof(string),
            typeof(BarcodeCountView),
            "Status mode",
            BindingMode.OneWay
        );

    public static readonly BindableProperty ListButtonAccessibilityHintProperty =
        BindableProperty.Create(
            nameof(ListButtonAccessibilityHint),
            typeof(string),
            typeof(BarcodeCountView),
            "Tap to show the list",
            BindingMode.OneWay
        );

    public static readonly BindableProperty ExitButtonAccessibilityHintProperty =
        BindableProperty.Create(
            nameof(ExitButtonAccessibilityHint),
            typeof(string),
            typeof(BarcodeCountView),
            "Tap to exit",
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShutterButtonAccessibilityHintProperty =
        BindableProperty.Create(
            nameof(ShutterButtonAccessibilityHint),
            typeof(string),
            typeof(BarcodeCountView),
            "Tap to scan",
            BindingMode.OneWay
        );

    public static readonly BindableProperty FloatingShutterButtonAccessibilityHintProperty =
        BindableProperty.Create(
            nameof(FloatingShutterButtonAccessibilityHint),
            typeof(string),
            typeof(BarcodeCountView),
            "Tap to scan",
            BindingMode.OneWay
        );

    public static readonly BindableProperty ClearHighlightsButtonAccessibilityHintProperty =
        BindableProperty.Create(
            nameof(ClearHighlightsButtonAccessibilityHint),
            typeof(string),
            typeof(BarcodeCountView),
            "Tap to clear highlights",
            BindingMode.OneWay
        );

    public static readonly BindableProperty SingleScanButtonAccessibilityHintProperty =
        BindableProperty.Create(
            nameof(SingleScanButtonAccessibilityHint),
            typeof(string),
            typeof(BarcodeCountView),
            "Tap to switch to single scan",
            BindingMode.OneWay
        );

    /// <summary>
    /// Uses the private const declared below. A const is resolved at compile time, so referencing
    /// it before its declaration is fine, which would not hold for a static readonly field
    /// initialized later in textual order.
    /// </summary>
    public static readonly BindableProperty ClearHighlightsButtonTextProperty =
        BindableProperty.Create(
            nameof(ClearHighlightsButtonText),
            typeof(string),
            typeof(BarcodeCountView),
            ClearHighlightsButtonTextDefault,
            BindingMode.OneWay
        );

    public static readonly BindableProperty ListButtonContentDescriptionProperty =
        BindableProperty.Create(
            nameof(ListButtonContentDescription),
            typeof(string),
            typeof(BarcodeCountView),
            "Show the list",
            BindingMode.OneWay
        );

    public static readonly BindableProperty ExitButtonContentDescriptionProperty =
        BindableProperty.Create(
            nameof(ExitButtonContentDescription),
            typeof(string),
            typeof(BarcodeCountView),
            "Exit",
            BindingMode.OneWay
        );

    public static readonly BindableProperty ShutterButtonContentDescriptionProperty =
        BindableProperty.Create(
            nameof(ShutterButtonContentDescription),
            typeof(string),
            typeof(BarcodeCountView),
            "Scan",
            BindingMode.OneWay
        );

    public static readonly BindableProperty ClearHighlightsButtonContentDescriptionProperty =
        BindableProperty.Create(
            nameof(ClearHighlightsButtonContentDescription),
            typeof(string),
            typeof(BarcodeCountView),
            "Clear screen",
            BindingMode.OneWay
        );

    public static readonly BindableProperty SingleScanButtonContentDescriptionProperty =
        BindableProperty.Create(
            nameof(SingleScanButtonContentDescription),
            typeof(string),
            typeof(BarcodeCountView),
            "Single scan",
            BindingMode.OneWay
        );

    public static readonly BindableProperty FloatingShutterButtonContentDescriptionProperty =
        BindableProperty.Create(
            nameof(FloatingShutterButtonContentDescription),
            typeof(string),
            typeof(BarcodeCountView),
            "Scan",
            BindingMode.OneWay
        );

    public static readonly BindableProperty TextForTapShutterToScanHintProperty =
        BindableProperty.Create(
            nameof(TextForTapShutterToScanHint),
            typeof(string),
            typeof(BarcodeCountView),
            "Tap shutter to scan items",
            BindingMode.OneWay
        );

    public static readonly BindableProperty TextForScanningHintProperty =
        BindableProperty.Create(
            nameof(TextForScanningHint),
            typeof(string),
            typeof(BarcodeCountView),
            "Scanning",
            BindingMode.OneWay
        );

    public static readonly BindableProperty TextForMoveCloserAndRescanHintProperty =
        BindableProperty.Create(
            nameof(TextForMoveCloserAndRescanHint),
            typeof(string),
            typeof(BarcodeCountView),
            "Move closer and tap shutter",
            BindingMode.OneWay
        );

    public static readonly BindableProperty TextForMoveFurtherAndRescanHintProperty =
        BindableProperty.Create(
            nameof(TextForMoveFurtherAndRescanHint),
            typeof(string),
            typeof(BarcodeCountView),
            "Step back and tap shutter",
            BindingMode.OneWay
        );

    public static readonly BindableProperty ExitButtonTextProperty =
        BindableProperty.Create(
            nameof(ExitButtonText),
            typeof(string),
            typeof(BarcodeCountView),
            "Finish",
            BindingMode.OneWay
        );

    /// <summary>
    /// default(Anchor) is simply the enum's zero value; this line picks no particular anchor.
    /// </summary>
    public static readonly BindableProperty TorchControlPositionProperty =
        BindableProperty.Create(
            nameof(TorchControlPosition),
            typeof(Anchor),
            typeof(BarcodeCountView),
            default(Anchor),
            BindingMode.OneWay
        );

    /// <summary>
    /// Default color for recognized brush.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "InconsistentNaming")]
    public static Brush DefaultRecognizedBrush => UI.BarcodeCountView.DefaultRecognizedBrush;

    /// <summary>
    /// Default color for not in list brush.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "InconsistentNaming")]
    public static Brush DefaultNotInListBrush => UI.BarcodeCountView.DefaultNotInListBrush;

    /// <summary>
    /// Default color for accepted brush.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "InconsistentNaming")]
    public static Brush DefaultAcceptedBrush => UI.BarcodeCountView.DefaultAcceptedBrush;

    /// <summary>
    /// Default color for rejected brush.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "InconsistentNaming")]
    public static Brush DefaultRejectedBrush => UI.BarcodeCountView.DefaultRejectedBrush;

    /// <summary>
    /// Read and written only while commandLock is held, together with the queue, so the flag and
    /// the queue contents always change as one step.
    /// </summary>
    private volatile bool isHandlerReady;

    /// <summary>
    /// FIFO store for commands issued while isHandlerReady is false or Handler is null. Items are
    /// enqueued by ExecuteCommand and removed by ReplayPendingCommands or ClearPendingCommands, all
    /// under commandLock. PendingCommandCount reads Count without the lock, so that figure is only
    /// a snapshot.
    /// </summary>
    private readonly ConcurrentQueue<PendingCommand> pendingCommands = new ConcurrentQueue<PendingCommand>();

    /// <summary>
    /// Taken through EnterScope inside using blocks, so it is released even when Handler.Invoke
    /// throws on the direct path of ExecuteCommand.
    /// </summary>
    private readonly System.Threading.Lock commandLock = new System.Threading.Lock();

    /** Constructors **/
    public BarcodeCountView()
    {
    }

    /// <summary>
    /// This constructor uses direct SetValue calls because DataCaptureContext, BarcodeCount and
    /// ViewStyle expose only getters, so the constructor and bindings are the only ways to set
    /// them.
    /// </summary>
    public BarcodeCountView(
        DataCaptureContext dataCaptureContext,
        Evsanix.DataCapture.Barcode.Count.Capture.BarcodeCount mode,
        BarcodeCountViewStyle style
    )
    {
        SetValue(DataCaptureContextProperty, dataCaptureContext);
        SetValue(BarcodeCountProperty, mode);
        SetValue(ViewStyleProperty, style);
    }

    /** Properties **/
    public DataCaptureContext? DataCaptureContext =>
        GetValue(DataCaptureContextProperty) as DataCaptureContext;

    public Evsanix.DataCapture.Barcode.Count.Capture.BarcodeCount? BarcodeCount =>
        GetValue(BarcodeCountProperty) as Evsanix.DataCapture.Barcode.Count.Capture.BarcodeCount;

    /// <summary>
    /// Determines whether to disable the barcode count mode when the exit button is tapped.
    /// </summary>
    public bool ShouldDisableModeOnExitButtonTapped
    {
        // The cast unboxes the stored bool; the ! only silences the nullable warning, since the
        // property default guarantees a value before any set.
        get => (bool)GetValue(ShouldDisableModeOnExitButtonTappedProperty)!;
        set => SetValue(ShouldDisableModeOnExitButtonTappedProperty, value);
    }

    public bool ShouldShowUserGuidanceView
    {
        get => (bool)GetValue(ShouldShowUserGuidanceViewProperty)!;
        set => SetValue(ShouldShowUserGuidanceViewProperty, value);
    }

    /// <summary>
    /// Configures the visibility of the list button. If you want to set it before the view is loaded use
    /// <see cref="UI.BarcodeCountView.SetToolbarSettings"/> instead.
    /// </summary>
    public bool ShouldShowListButton
    {
        // This setter only stores the value and queues nothing. The summary points to
        // SetToolbarSettings for configuring the button before the view is loaded, and that call
        // goes through the command queue.
        get => (bool)GetValue(ShouldShowListButtonProperty)!;
        set => SetValue(ShouldShowListButtonProperty, value);
    }

    /// <summary>
    /// Configures the visibility of the exit button. If you want to set it before the view is loaded use
    /// <see cref="UI.BarcodeCountView.SetToolbarSettings"/> instead.
    /// </summary>
    public bool ShouldShowExitButton
    {
        get => (bool)GetValue(ShouldShowExitButtonProperty)!;
        set => SetValue(ShouldShowExitButtonProperty, value);
    }

    /// <summary>
    /// Configures the visibility of the shutter button. If you want to set it before the view is loaded use
    /// <see cref="UI.BarcodeCountView.SetToolbarSettings"/>instead.
    /// </summary>
    public bool ShouldShowShutterButton
    {
        get => (bool)GetValue(ShouldShowShutterButtonProperty)!;
        set => SetValue(ShouldShowShutterButtonProperty, value);
    }

    public bool ShouldShowHints
    {
        get => (bool)GetValue(ShouldShowHintsProperty)!;
        set => SetValue(ShouldShowHintsProperty, value);
    }

    public bool ShouldShowClearHighlightsButton
    {
        get => (bool)GetValue(ShouldShowClearHighlightsButtonProperty)!;
        set => SetValue(ShouldShowClearHighlightsButtonProperty, value);
    }

    /// <summary>
    /// Configures the visibility of the single scan button. If you want to set it before the view is loaded use
    /// <see cref="UI.BarcodeCountView.SetToolbarSettings"/> instead.
    /// </summary>
    public bool ShouldShowSingleScanButton
    {
        // Same as the other toolbar flags: the value is stored, with no command issued, so early
        // configuration goes through SetToolbarSettings.
        get => (bool)GetValue(ShouldShowSingleScanButtonProperty)!;
        set => SetValue(ShouldShowSingleScanButtonProperty, value);
    }

    /// <summary>
    /// Configures the visibility of status mode button
    /// </summary>
    public bool ShouldShowStatusModeButton
    {
        get => (bool)GetValue(ShouldShowStatusModeButtonProperty)!;
        set => SetValue(ShouldShowStatusModeButtonProperty, value);
    }

    /// <summary>
    /// Configures the visibility of the floating shutter button. If you want to set it before
    /// the view is loaded use <see cref="UI.BarcodeCountView.SetToolbarSettings" /> instead.
    /// </summary>
    public bool ShouldShowFloatingShutterButton
    {
        get => (bool)GetValue(ShouldShowFloatingShutterButtonProperty)!;
        set => SetValue(ShouldShowFloatingShutterButtonProperty, value);
    }

    public bool ShouldShowToolbar
    {
        get => (bool)GetValue(ShouldShowToolbarProperty)!;
        set => SetValue(ShouldShowToolbarProperty, value);
    }

    public bool ShouldShowScanAreaGuides
    {
        get => (bool)GetValue(ShouldShowScanAreaGuidesProperty)!;
        set => SetValue(ShouldShowScanAreaGuidesProperty, value);
    }

    public bool ShouldShowListProgressBar
    {
        get => (bool)GetValue(ShouldShowListProgressBarProperty)!;
        set => SetValue(ShouldShowListProgressBarProperty, value);
    }

    public bool ShouldShowTorchControl
    {
        get => (bool)GetValue(ShouldShowTorchControlProperty)!;
        set => SetValue(ShouldShowTorchControlProperty, value);
    }

    public bool TapToUncountEnabled
    {
        get => (bool)GetValue(TapToUncountEnabledProperty)!;
        set => SetValue(TapToUncountEnabledProperty, value);
    }

    public string TextForTapToUncountHint
    {
        get => (string)GetValue(TextForTapToUncountHintProperty)!;
        set => SetValue(TextForTapToUncountHintProperty, value);
    }

    /// <summary>
    /// Sets the brush showing recognized barcode highlights. The default value is
    /// <see cref="DefaultRecognizedBrush"/>.
    /// </summary>
    public Brush RecognizedBrush
    {
        // The as cast yields null instead of throwing when nothing of this Brush type is stored,
        // so callers must allow for a null result.
        get => GetValue(RecognizedBrushProperty) as Brush;
        set => SetValue(RecognizedBrushProperty, value);
    }

    /// <summary>
    /// Sets the brush showing barcodes that are not in the list. The default value is
    /// <see cref="DefaultNotInListBrush"/>.
    /// </summary>
    public Brush NotInListBrush
    {
        get => GetValue(NotInListBrushProperty) as Brush;
        set => SetValue(NotInListBrushProperty, value);
    }

    /// <summary>
    /// Sets the brush showing barcodes that have been accepted. The default value is
    /// <see cref="DefaultAcceptedBrush"/>.
    /// </summary>
    public Brush AcceptedBrush
    {
        get => GetValue(AcceptedBrushProperty) as Brush;
        set => SetValue(AcceptedBrushProperty, value);
    }

    /// <summary>
    /// Sets the brush showing barcodes that have been rejected. The default value is
    /// <see cref="DefaultRejectedBrush"/>.
    /// </summary>
    public Brush RejectedBrush
    {
        get => GetValue(RejectedBrushProperty) as Brush;
        set => SetValue(RejectedBrushProperty, value);
    }

    /// <summary>
    /// Read-only: returns whatever was set at construction or by the one-time binding, otherwise
    /// Dot.
    /// </summary>
    public BarcodeCountViewStyle ViewStyle => (BarcodeCountViewStyle)GetValue(ViewStyleProperty)!;

    public string ListButtonAccessibilityLabel
    {
        get => (string)GetValue(ListButtonAccessibilityLabelProperty)!;
        set => SetValue(ListButtonAccessibilityLabelProperty, value);
    }

    public string ExitButtonAccessibilityLabel
    {
        get => (string)GetValue(ExitButtonAccessibilityLabelProperty)!;
        set => SetValue(ExitButtonAccessibilityLabelProperty, value);
    }

    public string ShutterButtonAccessibilityLabel
    {
        get => (string)GetValue(ShutterButtonAccessibilityLabelProperty)!;
        set => SetValue(ShutterButtonAccessibilityLabelProperty, value);
    }

    public string FloatingShutterButtonAccessibilityLabel
    {
        get => (string)GetValue(FloatingShutterButtonAccessibilityLabelProperty)!;
        set => SetValue(FloatingShutterButtonAccessibilityLabelProperty, value);
    }

    public string SingleScanButtonAccessibilityLabel
    {
        get => (string)GetValue(SingleScanButtonAccessibilityLabelProperty)!;
        set => SetValue(SingleScanButtonAccessibilityLabelProperty, value);
    }

    public string ClearHighlightsButtonAccessibilityLabel
    {
        get => (string)GetValue(ClearHighlightsButtonAccessibilityLabelProperty)!;
        set => SetValue(ClearHighlightsButtonAccessibilityLabelProperty, value);
    }

    public string StatusModeButtonAccessibilityLabel
    {
        get => (string)GetValue(StatusModeButtonAccessibilityLabelProperty)!;
        set => SetValue(StatusModeButtonAccessibilityLabelProperty, value);
    }

    public string StatusModeButtonAccessibilityHint
    {
        get => (string)GetValue(StatusModeButtonAccessibilityHintProperty)!;
        set => SetValue(StatusModeButtonAccessibilityHintProperty, value);
    }

    public string StatusModeButtonContentDescription
    {
        get => (string)GetValue(StatusModeButtonContentDescriptionProperty)!;
        set => SetValue(StatusModeButtonContentDescriptionProperty, value);
    }

    public string ListButtonAccessibilityHint
    {
        get => (string)GetValue(ListButtonAccessibilityHintProperty)!;
        set => SetValue(ListButtonAccessibilityHintProperty, value);
    }

    public string ExitButtonAccessibilityHint
    {
        get => (string)GetValue(ExitButtonAccessibilityHintProperty)!;
        set => SetValue(ExitButtonAccessibilityHintProperty, value);
    }

    public string ShutterButtonAccessibilityHint
    {
        get => (string)GetValue(ShutterButtonAccessibilityHintProperty)!;
        set => SetValue(ShutterButtonAccessibilityHintProperty, value);
    }

    public string FloatingShutterButtonAccessibilityHint
    {
        get => (string)GetValue(FloatingShutterButtonAccessibilityHintProperty)!;
        set => SetValue(FloatingShutterButtonAccessibilityHintProperty, value);
    }

    public string ClearHighlightsButtonAccessibilityHint
    {
        get => (string)GetValue(ClearHighlightsButtonAccessibilityHintProperty)!;
        set => SetValue(ClearHighlightsButtonAccessibilityHintProperty, value);
    }

    public string SingleScanButtonAccessibilityHint
    {
        get => (string)GetValue(SingleScanButtonAccessibilityHintProperty)!;
        set => SetValue(SingleScanButtonAccessibilityHintProperty, value);
    }

    public string ClearHighlightsButtonText
    {
        get => (string)GetValue(ClearHighlightsButtonTextProperty)!;
        set => SetValue(ClearHighlightsButtonTextProperty, value);
    }

    public string ListButtonContentDescription
    {
        get => (string)GetValue(ListButtonContentDescriptionProperty)!;
        set => SetValue(ListButtonContentDescriptionProperty, value);
    }

    public string ExitButtonContentDescription
    {
        get => (string)GetValue(ExitButtonContentDescriptionProperty)!;
        set => SetValue(ExitButtonContentDescriptionProperty, value);
    }

    public string ShutterButtonContentDescription
    {
        get => (string)GetValue(ShutterButtonContentDescriptionProperty)!;
        set => SetValue(ShutterButtonContentDescriptionProperty, value);
    }

    public string ClearHighlightsButtonContentDescription
    {
        get => (string)GetValue(ClearHighlightsButtonContentDescriptionProperty)!;
        set => SetValue(ClearHighlightsButtonContentDescriptionProperty, value);
    }

    public string SingleScanButtonContentDescription
    {
        get => (string)GetValue(SingleScanButtonContentDescriptionProperty)!;
        set => SetValue(SingleScanButtonContentDescriptionProperty, value);
    }

    public string FloatingShutterButtonContentDescription
    {
        get => (string)GetValue(FloatingShutterButtonContentDescriptionProperty)!;
        set => SetValue(FloatingShutterButtonContentDescriptionProperty, value);
    }

    public string TextForTapShutterToScanHint
    {
        get => (string)GetValue(TextForTapShutterToScanHintProperty)!;
        set => SetValue(TextForTapShutterToScanHintProperty, value);
    }

    public string TextForScanningHint
    {
        get => (string)GetValue(TextForScanningHintProperty)!;
        set => SetValue(TextForScanningHintProperty, value);
    }

    public string TextForMoveCloserAndRescanHint
    {
        get => (string)GetValue(TextForMoveCloserAndRescanHintProperty)!;
        set => SetValue(TextForMoveCloserAndRescanHintProperty, value);
    }

    public string TextForMoveFurtherAndRescanHint
    {
        get => (string)GetValue(TextForMoveFurtherAndRescanHintProperty)!;
        set => SetValue(TextForMoveFurtherAndRescanHintProperty, value);
    }

    /// <summary>
    /// Sets a custom text for the exit button.
    /// </summary>
    public string ExitButtonText
    {
        get => (string)GetValue(ExitButtonTextProperty)!;
        set => SetValue(ExitButtonTextProperty, value);
    }

    public Anchor TorchControlPosition
    {
        get => (Anchor)GetValue(TorchControlPositionProperty)!;
        set => SetValue(TorchControlPositionProperty, value);
    }

    /// <summary>
    /// Serves only as the default of ClearHighlightsButtonTextProperty; no other member reads it.
    /// </summary>
    private const string ClearHighlightsButtonTextDefault = "";

    /// <summary>
    /// Record to store pending command calls before handler is ready.
    /// </summary>
    private record PendingCommand(string CommandName, object? Parameter);

    /// <summary>
    /// Gets or sets the current listener to receive callbacks for barcode count results.
    /// </summary>
    public IBarcodeCountViewListener? Listener
    {
        // Reads through to the platform view on every access, and nothing is cached on the MAUI
        // side. Before a handler is attached, or when its PlatformView is not the native
        // BarcodeCountView, the getter returns null.
        get
        {
            // The as cast followed by ?. gives null at either step, so a missing handler and a
            // different platform view type end the same way.
            var androidView = (Handler as IViewHandler)?.PlatformView as Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView;
            return androidView?.Listener;
        }
        set
        {
            // The property pattern checks in one test that a handler exists and that its platform
            // view is the native view. When either check fails, the value is dropped rather than
            // queued, so the listener has to be set after HandlerReady has been raised.
            if (Handler is IViewHandler { PlatformView: Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView androidView })
            {
                androidView.Listener = value;
            }
        }
    }

    /// <summary>
    /// Gets or sets the highlight settings used for highlighting barcodes which match the filter.
    /// </summary>
    public IBarcodeFilterHighlightSettings? FilterSettings
    {
        get
        {
            // Same read-through as Listener: null until a handler with the native platform view is
            // attached.
            var androidView = (Handler as IViewHandler)?.PlatformView as Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView;
            return androidView?.FilterSettings;
        }
        set
        {
            // Same rule as the Listener setter: a value assigned before a handler with the native
            // view exists is discarded, not kept for later.
            if (Handler is IViewHandler { PlatformView: Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView androidView })
            {
                androidView.FilterSettings = value;
            }
        }
    }

    /// <summary>
    /// Gets the current settings used when a barcode is not found in the list.
    /// </summary>
    public BarcodeCountNotInListActionSettings? BarcodeNotInListActionSettings
    {
        get
        {
            // Getter only; it returns null until the native platform view exists, so callers must
            // check for null before touching the settings.
            var androidView = (Handler as IViewHandler)?.PlatformView as Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView;
            return androidView?.BarcodeNotInListActionSettings;
        }
    }

    /// <summary>
    /// Sets customized toolbar settings by using the BarcodeCountToolbarSettings class.
    /// </summary>
    public void SetToolbarSettings(BarcodeCountToolbarSettings settings)
    {
        // nameof turns the method name into the command key passed to Handler.Invoke, so renaming
        // this method also changes the key that the receiving side has to recognize. The settings
        // are queued if the handler is not ready yet.
        ExecuteCommand(nameof(SetToolbarSettings), settings);
    }

    /// <summary>
    /// Clears all highlights for recognized barcodes.
    /// </summary>
    public void ClearHighlights()
    {
        // Carries no parameter, so the queued record holds null. Two calls made before the handler
        // is ready are both queued and both replayed, not merged into one.
        ExecuteCommand(nameof(ClearHighlights));
    }

    /// <summary>
    /// Sets a callback that returns a dynamic status text to display at the top of the camera preview.
    /// </summary>
    public void SetStatusProvider(IBarcodeCountStatusProvider? provider)
    {
        // The ! only quiets the compiler: a null provider is passed on as a null parameter, queued
        // or invoked like any other command.
        ExecuteCommand(nameof(SetStatusProvider), provider!);
    }

    /// <summary>
    /// Sets customized highlight brush for a given tracked barcode.
    /// </summary>
    public void SetBrushForRecognizedBarcode(TrackedBarcode barcode, Brush? brush)
    {
        // Packs barcode and brush into one Tuple<TrackedBarcode, Brush> because a command carries
        // a single parameter object, so the receiver has to unpack that exact tuple type. A null
        // brush travels as a null Item2. For example, two calls for the same barcode made before
        // ready become two queued tuples replayed in call order, so the later brush is applied
        // last.
        ExecuteCommand(nameof(SetBrushForRecognizedBarcode), Tuple.Create<Batch.Data.TrackedBarcode, Core.UI.Style.Brush>(barcode, brush!));
    }
    /// <summary>
    /// Sets customized highlight brush for a given tracked barcode that was not found in the target list.
    /// </summary>
    public void SetBrushForRecognizedBarcodeNotInList(TrackedBarcode barcode, Brush? brush)
    {
        // Same tuple shape as SetBrushForRecognizedBarcode; only the command name differs, so the
        // receiver tells the highlight states apart by that name alone.
        ExecuteCommand(nameof(SetBrushForRecognizedBarcodeNotInList), Tuple.Create<Batch.Data.TrackedBarcode, Core.UI.Style.Brush>(barcode, brush!));
    }

    /// <summary>
    /// Sets customized highlight brush for a given tracked barcode that was previously accepted.
    /// </summary>
    public void SetBrushForAcceptedBarcode(TrackedBarcode barcode, Brush? brush)
    {
        // Same tuple shape again; the command name is the only thing that marks this brush as the
        // one for accepted barcodes.
        ExecuteCommand(nameof(SetBrushForAcceptedBarcode), Tuple.Create<Batch.Data.TrackedBarcode, Core.UI.Style.Brush>(barcode, brush!));
    }

    /// <summary>
    /// Sets customized highlight brush for a given tracked barcode that was previously rejected.
    /// </summary>
    public void SetBrushForRejectedBarcode(TrackedBarcode barcode, Brush? brush)
    {
        // Same tuple shape again; the command name is the only thing that marks this brush as the
        // one for rejected barcodes.
        ExecuteCommand(nameof(SetBrushForRejectedBarcode), Tuple.Create<Batch.Data.TrackedBarcode, Core.UI.Style.Brush>(barcode, brush!));
    }

    /// <summary>
    /// HardwareTriggerSupported below reports whether the platform supports a hardware trigger,
    /// while this method queues or sends the request either way.
    /// </summary>
    public void EnableHardwareTrigger(int? hardwareTriggerKeyCode)
    {
        // The nullable int is boxed into the object parameter. A null value boxes to a plain null
        // reference rather than to a Nullable wrapper, so the receiver sees either null or a boxed
        // int.
        ExecuteCommand(nameof(EnableHardwareTrigger), hardwareTriggerKeyCode);
    }

    /// <summary>
    /// Indicates if the hardware trigger is supported by the underlying platform hardware.
    /// </summary>
    public static bool HardwareTriggerSupported => UI.BarcodeCountView.HardwareTriggerSupported;

    /// <summary>
    /// Event triggered when the exit button is tapped. You can stop the barcode count mode in the handler.
    /// </summary>
    public event EventHandler<ExitButtonTappedEventArgs>? ExitButtonTapped
    {
        add
        {
            // The delegate is kept on this class and attached to the wrapper's own event when the
            // handler is ready, now or on the next NotifyHandlerReady, which attaches it to each
            // new wrapper.
            using (commandLock.EnterScope())
            {
                exitButtonTappedHandlers += value;
                if (isHandlerReady && Handler is IViewHandler { PlatformView: BarcodeCountViewMauiWrapper androidView })
                {
                    androidView.ExitButtonTapped += value;
                }
            }
        }
        remove
        {
            // Removal reaches the stored delegates and the wrapper that is current at that moment.
            using (commandLock.EnterScope())
            {
                exitButtonTappedHandlers -= value;
                if (Handler is IViewHandler { PlatformView: BarcodeCountViewMauiWrapper androidView })
                {
                    androidView.ExitButtonTapped -= value;
                }
            }
        }
    }

    private EventHandler<ExitButtonTappedEventArgs>? exitButtonTappedHandlers;

    /// <summary>
    /// Event triggered when the list button is tapped.
    /// </summary>
    public event EventHandler<ListButtonTappedEventArgs>? ListButtonTapped
    {
        add
        {
            // Same rule as ExitButtonTapped: the subscription is kept and attached once the
            // handler is ready.
            using (commandLock.EnterScope())
            {
                listButtonTappedHandlers += value;
                if (isHandlerReady && Handler is IViewHandler { PlatformView: BarcodeCountViewMauiWrapper androidView })
                {
                    androidView.ListButtonTapped += value;
                }
            }
        }
        remove
        {
            // Removal reaches the stored delegates and the current wrapper, as for ExitButtonTapped.
            using (commandLock.EnterScope())
            {
                listButtonTappedHandlers -= value;
                if (Handler is IViewHandler { PlatformView: BarcodeCountViewMauiWrapper androidView })
                {
                    androidView.ListButtonTapped -= value;
                }
            }
        }
    }

    private EventHandler<ListButtonTappedEventArgs>? listButtonTappedHandlers;

    public event EventHandler<SingleScanButtonTappedEventArgs>? SingleScanButtonTapped
    {
        add
        {
            // Same rule as ExitButtapped and ListButtonTapped: the subscription is kept and
            // attached once the handler is ready.
            using (commandLock.EnterScope())
            {
                singleScanButtonTappedHandlers += value;
                if (isHandlerReady && Handler is IViewHandler { PlatformView: BarcodeCountViewMauiWrapper androidView })
                {
                    androidView.SingleScanButtonTapped += value;
                }
            }
        }
        remove
        {
            // Removal reaches the stored delegates and the current wrapper.
            using (commandLock.EnterScope())
            {
                singleScanButtonTappedHandlers -= value;
                if (Handler is IViewHandler { PlatformView: BarcodeCountViewMauiWrapper androidView })
                {
                    androidView.SingleScanButtonTapped -= value;
                }
            }
        }
    }

    private EventHandler<SingleScanButtonTappedEventArgs>? singleScanButtonTappedHandlers;

    /// <summary>
    /// Get notified when the BarcodeCountView's native handler is ready.
    /// </summary>
    public event EventHandler? HandlerReady;

    /// <summary>
    /// Internal method to notify that the handler is ready.
    /// Called from the handler wrapper when the platform view is connected.
    /// </summary>
    internal void NotifyHandlerReady()
    {
        // Taking commandLock here means an ExecuteCommand running on another thread either
        // finishes queueing before the flag changes, so its command gets replayed, or waits and
        // then invokes directly after the replay. Either way, queued commands stay ahead of new
        // ones. For example, if SetToolbarSettings is queued and ClearHighlights is called during
        // NotifyHandlerReady, the toolbar settings run first and ClearHighlights second.
        using (commandLock.EnterScope())
        {
            // Set while the lock is still held, so no other thread can observe a ready flag while
            // older commands wait in the queue. By the time HandlerReady subscribers run, the flag
            // is true and the queue is drained, so commands they issue are invoked directly.
            isHandlerReady = true;
            if (Handler is IViewHandler { PlatformView: BarcodeCountViewMauiWrapper androidView })
            {
                if (exitButtonTappedHandlers != null) androidView.ExitButtonTapped += exitButtonTappedHandlers;
                if (listButtonTappedHandlers != null) androidView.ListButtonTapped += listButtonTappedHandlers;
                if (singleScanButtonTappedHandlers != null) androidView.SingleScanButtonTapped += singleScanButtonTappedHandlers;
            }
            // Replay queued commands (must be done atomically with HandlerReady flag)
            ReplayPendingCommands();
        }

        // Raise HandlerReady event outside of lock to avoid potential deadlocks
        HandlerReady?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Internal method to notify that the handler is being disconnected.
    /// Called from the handler wrapper when disposing resources.
    /// </summary>
    internal void NotifyHandlerDisconnected()
    {
        // Only clears the flag: commands still in pendingCommands stay there, and commands issued
        // from now on queue again until the next NotifyHandlerReady replays them all.
        using (commandLock.EnterScope())
        {
            isHandlerReady = false;
        }
    }

    /// <summary>
    /// Execute a command on the platform view or queue it if handler is not ready yet.
    /// </summary>
    /// <param name="commandName">The name of the method to call on the platform view</param>
    /// <param name="parameter">Optional parameter to pass to the method</param>
    private void ExecuteCommand(string commandName, object? parameter = null)
    {
        // The flag test and the choice between invoking and enqueueing happen inside one lock
        // scope, so the decision cannot go stale between check and action. An exception from
        // Handler.Invoke on the direct path reaches the caller, whereas during replay it is
        // caught.
        using (commandLock.EnterScope())
        {
            // Both conditions are required. A handler that exists before NotifyHandlerReady has
            // been called, or a ready flag still set while Handler is null, sends the command to
            // the queue.
            if (isHandlerReady && Handler != null)
            {
                // Handler is ready, execute immediately
                Handler.Invoke(commandName, parameter);
            }
            else
            {
                // Handler not ready, queue the command
                pendingCommands.Enqueue(new PendingCommand(commandName, parameter));
            }
        }
    }

    /// <summary>
    /// Replay all pending commands in the order they were queued.
    /// </summary>
    private void ReplayPendingCommands()
    {
        // With no handler the queue is left intact even though isHandlerReady has just been set.
        // ExecuteCommand keeps queueing while Handler is null, so everything waits for the next
        // NotifyHandlerReady.
        if (Handler == null)
        {
            return;
        }

        // TryDequeue drains the queue in insertion order, one Handler.Invoke per command, until it
        // is empty. Because the caller holds commandLock, nothing can be enqueued or cleared
        // mid-replay.
        while (pendingCommands.TryDequeue(out var command))
        {
            try
            {
                // Runs on the thread that called NotifyHandlerReady while commandLock is held, so
                // a slow command delays any other thread waiting in ExecuteCommand or
                // ClearPendingCommands.
                Handler.Invoke(command.CommandName, command.Parameter);
            }
            catch (Exception ex)
            {
                // A failing command is written to debug output and dropped, not requeued, and the
                // loop continues with the next one. Debug.WriteLine calls are kept only in builds
                // with DEBUG defined.
                System.Diagnostics.Debug.WriteLine($"Failed to replay command '{command.CommandName}': {ex.Message}");
            }
        }
    }

    /// <summary>
    /// Clear all pending commands without executing them.
    /// </summary>
    public void ClearPendingCommands()
    {
        // The lock keeps the clear from interleaving with ExecuteCommand or a running replay.
        // Commands already invoked are unaffected; only those still waiting are discarded.
        using (commandLock.EnterScope())
        {
            // Dequeues one item at a time until TryDequeue reports empty; the empty loop body
            // simply throws each command away.
            while (pendingCommands.TryDequeue(out _)) { }
        }
    }

    /// <summary>
    /// Gets the number of pending commands waiting to be executed.
    /// </summary>
    public int PendingCommandCount => pendingCommands.Count;
}
