using Android.Content;
using Android.Views;
using Evsanix.DataCapture.Barcode.Count.Capture;
using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Common.Internals;
using Brush = Evsanix.DataCapture.Core.UI.Style.Brush;
using BarcodeTrackedBarcode = Evsanix.DataCapture.Barcode.Batch.Data.TrackedBarcode;

namespace Evsanix.DataCapture.Barcode.Count.UI;

/// <summary>
/// The Android only BarcodeCountView. 
/// </summary>
public class BarcodeCountView : IDisposable
{
  private static readonly Lazy<IBarcodeCountViewStatic> StaticRegistry =
    new (Container.Resolve<IBarcodeCountViewStatic>);

  private readonly PlatformSafeWrapper<IBarcodeCountView> native;

  private IBarcodeCountView Implementation => native.Implementation;

  private BarcodeCountView(Android.Content.Context context, DataCaptureContext dataCaptureContext, BarcodeCount mode, BarcodeCountViewStyle? style = null)
  {
    var impl = Container.Resolve<IBarcodeCountView>(new Dictionary<string, object>
    {
      { "context", context },
      { "dataCaptureContext", dataCaptureContext },
      { "mode", mode },
      { "style", style }
    });
    native = new PlatformSafeWrapper<IBarcodeCountView>(impl);
    native.Implementation.SetOwner(this);
  }
  /// <summary>The layout parameters of the native view this view stands for.</summary>
  public ViewGroup.LayoutParams LayoutParameters { get => ((View)this).LayoutParameters; set => ((View)this).LayoutParameters = value; }

  /// <summary>Places the native view this view stands for.</summary>
  public void Layout(int l, int t, int r, int b) => ((View)this).Layout(l, t, r, b);

  public static implicit operator Android.Views.View(BarcodeCountView view)
  {
    ArgumentNullException.ThrowIfNull(view);
    return view.native.Implementation is Android.Views.View platformView
    ? platformView
    : throw new InvalidOperationException(
      $"The underlying implementation ({view.native.Implementation?.GetType()?.Name ?? "null"}) " +
      $"is not compatible with the expected native View type ({typeof(Android.Views.View).FullName}). " +
      $"This may indicate a platform configuration issue.");
  }

  #region Static properties

  /// <summary>
  /// Gets the default brush for the "Recognized" state.
  /// </summary>
  public static Brush DefaultRecognizedBrush => StaticRegistry.Value.DefaultRecognizedBrush;

  /// <summary>
  /// Gets the default brush for the "Not in list" state.
  /// </summary>
  public static Brush DefaultNotInListBrush => StaticRegistry.Value.DefaultNotInListBrush;

  /// <summary>
  /// Gets the default brush for the "Accepted" state.
  /// </summary>
  public static Brush DefaultAcceptedBrush => StaticRegistry.Value.DefaultAcceptedBrush;

  /// <summary>
  /// Gets the default brush for the "Rejected" state.
  /// </summary>
  public static Brush DefaultRejectedBrush => StaticRegistry.Value.DefaultRejectedBrush;

  /// <summary>
  /// The native hardware trigger support state.
  /// </summary>
  public static bool HardwareTriggerSupported => StaticRegistry.Value.HardwareTriggerSupported;

  #endregion

  #region Static methods

  /// <summary>
  /// Creates a new instance of the BarcodeCountView from a DataCaptureContext and BarcodeCount mode.
  /// </summary>
  /// <param name="context">The android context.</param>
  /// <param name="dataCaptureContext">The DataCaptureContext.</param>
  /// <param name="mode">The BarcodeCount.</param>
  /// <returns>An instance of the BarcodeCountView.</returns>
  public static BarcodeCountView Create(Android.Content.Context context,
                                        DataCaptureContext dataCaptureContext,
                                        BarcodeCount mode)
  {
    return new BarcodeCountView(context, dataCaptureContext, mode);
  }

  /// <summary>
  /// Creates a new instance of the BarcodeCountView from a DataCaptureContext, BarcodeCount mode and style.
  /// </summary>
  /// <param name="context">The android context.</param>
  /// <param name="dataCaptureContext">The DataCaptureContext.</param>
  /// <param name="mode">The BarcodeCount.</param>
  /// <param name="style">The BarcodeCountView style object.</param>
  /// <returns>An instance of the BarcodeCountView.</returns>
  public static BarcodeCountView Create(Android.Content.Context context,
                                        DataCaptureContext dataCaptureContext,
                                        BarcodeCount mode,
                                        BarcodeCountViewStyle style)
  {
    return new BarcodeCountView(context, dataCaptureContext, mode, style);
  }

  #endregion

  #region Public properties

  /// <summary>
  /// Whether to show instructions and other helpful information for the user.
  /// </summary>
  public bool ShouldShowUserGuidanceView
  {
    get => Implementation.ShouldShowUserGuidanceView;
    set => Implementation.ShouldShowUserGuidanceView = value;
  }

  /// <summary>
  /// Whether to show the list button.
  /// </summary>
  public bool ShouldShowListButton
  {
    get => Implementation.ShouldShowListButton;
    set => Implementation.ShouldShowListButton = value;
  }

  /// <summary>
  /// Whether to show the exit button.
  /// </summary>
  public bool ShouldShowExitButton
  {
    get => Implementation.ShouldShowExitButton;
    set => Implementation.ShouldShowExitButton = value;
  }

  /// <summary>
  /// Whether to show the shutter button.
  /// </summary>
  public bool ShouldShowShutterButton
  {
    get => Implementation.ShouldShowShutterButton;
    set => Implementation.ShouldShowShutterButton = value;
  }

  /// <summary>
  /// Whether to show the hints.
  /// </summary>
  public bool ShouldShowHints
  {
    get => Implementation.ShouldShowHints;
    set => Implementation.ShouldShowHints = value;
  }

  /// <summary>
  /// Whether to show the clear highlights button.
  /// </summary>
  public bool ShouldShowClearHighlightsButton
  {
    get => Implementation.ShouldShowClearHighlightsButton;
    set => Implementation.ShouldShowClearHighlightsButton = value;
  }

  /// <summary>
  /// Whether to show the single scan button.
  /// </summary>
  public bool ShouldShowSingleScanButton
  {
    get => Implementation.ShouldShowSingleScanButton;
    set => Implementation.ShouldShowSingleScanButton = value;
  }

  /// <summary>
  /// Whether to show the status mode button.
  /// </summary>
  public bool ShouldShowStatusModeButton
  {
    get => Implementation.ShouldShowStatusModeButton;
    set => Implementation.ShouldShowStatusModeButton = value;
  }

  /// <summary>
  /// Whether to show the floating shutter button.
  /// </summary>
  public bool ShouldShowFloatingShutterButton
  {
    get => Implementation.ShouldShowFloatingShutterButton;
    set => Implementation.ShouldShowFloatingShutterButton = value;
  }

  /// <summary>
  /// Whether to show the toolbar.
  /// </summary>
  public bool ShouldShowToolbar
  {
    get => Implementation.ShouldShowToolbar;
    set => Implementation.ShouldShowToolbar = value;
  }

  /// <summary>
  /// Whether to show the scan area guides.
  /// </summary>
  public bool ShouldShowScanAreaGuides
  {
    get => Implementation.ShouldShowScanAreaGuides;
    set => Implementation.ShouldShowScanAreaGuides = value;
  }

  /// <summary>
  /// Whether to show the list progress bar.
  /// </summary>
  public bool ShouldShowListProgressBar
  {
    get => Implementation.ShouldShowListProgressBar;
    set => Implementation.ShouldShowListProgressBar = value;
  }

  /// <summary>
  /// Whether to disable the mode when exit button tapped.
  /// </summary>
  public bool ShouldDisableModeOnExitButtonTapped
  {
    get => Implementation.ShouldDisableModeOnExitButtonTapped;
    set => Implementation.ShouldDisableModeOnExitButtonTapped = value;
  }

  /// <summary>
  /// Whether to show the torch toggle.
  /// </summary>
  public bool ShouldShowTorchControl
  {
    get => Implementation.ShouldShowTorchControl;
    set => Implementation.ShouldShowTorchControl = value;
  }

  /// <summary>
  /// Enables the Tap to Uncount feature.
  /// </summary>
  public bool TapToUncountEnabled
  {
    get => Implementation.TapToUncountEnabled;
    set => Implementation.TapToUncountEnabled = value;
  }

  /// <summary>
  /// Position of torch control in view.
  /// </summary>
  public Anchor TorchControlPosition
  {
    get => Implementation.TorchControlPosition;
    set => Implementation.TorchControlPosition = value;
  }

  /// <summary>
  /// Brush used to highlight barcodes with the state "recognized".
  /// </summary>
  public Brush RecognizedBrush
  {
    get => Implementation.RecognizedBrush;
    set => Implementation.RecognizedBrush = value;
  }

  /// <summary>
  /// Brush used to highlight barcodes with the state "not in list".
  /// </summary>
  public Brush NotInListBrush
  {
    get => Implementation.NotInListBrush;
    set => Implementation.NotInListBrush = value;
  }

  /// <summary>
  /// Brush used to highlight "accepted" barcodes.
  /// </summary>
  public Brush AcceptedBrush
  {
    get => Implementation.AcceptedBrush;
    set => Implementation.AcceptedBrush = value;
  }

  /// <summary>
  /// Brush used to highlight "rejected" barcodes.
  /// </summary>
  public Brush RejectedBrush
  {
    get => Implementation.RejectedBrush;
    set => Implementation.RejectedBrush = value;
  }

  /// <summary>
  /// Settings to configure filtered barcodes highlighting.
  /// </summary>
  public IBarcodeFilterHighlightSettings? FilterSettings
  {
    get => Implementation.FilterSettings;
    set => Implementation.FilterSettings = value;
  }

  /// <summary>
  /// Configure the redirection to the scanning session when tapping on filtered-out barcodes.
  /// </summary>
  public BarcodeCountNotInListActionSettings BarcodeNotInListActionSettings
    => Implementation.BarcodeNotInListActionSettings;

  /// <summary>
  /// Listener to observe the usage of the <see cref="BarcodeCountView"/>.
  /// </summary>
  public IBarcodeCountViewListener Listener
  {
    get => Implementation.Listener;
    set => Implementation.Listener = value;
  }

  /// <summary>
  /// Gets the style of the <see cref="BarcodeCountView"/>.
  /// </summary>
  public BarcodeCountViewStyle Style => Implementation.Style;

  /// <summary>
  /// Content description for statusModeButton. It will be used for accessibility.
  /// </summary>
  public string StatusModeButtonContentDescription
  {
    get => Implementation.StatusModeButtonContentDescription;
    set => Implementation.StatusModeButtonContentDescription = value;
  }

  /// <summary>
  /// Content description for listButton. It will be used for accessibility.
  /// </summary>
  public string ListButtonContentDescription
  {
    get => Implementation.ListButtonContentDescription;
    set => Implementation.ListButtonContentDescription = value;
  }

  /// <summary>
  /// Content description for exitButton. It will be used for accessibility.
  /// </summary>
  public string ExitButtonContentDescription
  {
    get => Implementation.ExitButtonContentDescription;
    set => Implementation.ExitButtonContentDescription = value;
  }

  /// <summary>
  /// Content description for shutterButton. It will be used for accessibility.
  /// </summary>
  public string ShutterButtonContentDescription
  {
    get => Implementation.ShutterButtonContentDescription;
    set => Implementation.ShutterButtonContentDescription = value;
  }

  /// <summary>
  /// Content description for clearHighlightsButton. It will be used for accessibility.
  /// </summary>
  public string ClearHighlightsButtonContentDescription
  {
    get => Implementation.ClearHighlightsButtonContentDescription;
    set => Implementation.ClearHighlightsButtonContentDescription = value;
  }

  /// <summary>
  /// Content description for singleScanButton. It will be used for accessibility.
  /// </summary>
  public string SingleScanButtonContentDescription
  {
    get => Implementation.SingleScanButtonContentDescription;
    set => Implementation.SingleScanButtonContentDescription = value;
  }

  /// <summary>
  /// Content description for floating shutter button. It will be used for accessibility.
  /// </summary>
  public string FloatingShutterButtonContentDescription
  {
    get => Implementation.FloatingShutterButtonContentDescription;
    set => Implementation.FloatingShutterButtonContentDescription = value;
  }

  /// <summary>
  /// Gets or sets the text for the clearHighlightsButton.
  /// </summary>
  public string ClearHighlightsButtonText
  {
    get => Implementation.ClearHighlightsButtonText;
    set => Implementation.ClearHighlightsButtonText = value;
  }

  /// <summary>
  /// Gets or sets the text tapShutterToScanHint.
  /// </summary>
  public string TextForTapShutterToScanHint
  {
    get => Implementation.TextForTapShutterToScanHint;
    set => Implementation.TextForTapShutterToScanHint = value;
  }

  /// <summary>
  /// Gets or sets the text scanningHint.
  /// </summary>
  public string TextForScanningHint
  {
    get => Implementation.TextForScanningHint;
    set => Implementation.TextForScanningHint = value;
  }

  /// <summary>
  /// Gets or sets the text moveCloserAndRescanHint.
  /// </summary>
  public string TextForMoveCloserAndRescanHint
  {
    get => Implementation.TextForMoveCloserAndRescanHint;
    set => Implementation.TextForMoveCloserAndRescanHint = value;
  }

  /// <summary>
  /// Gets or sets the text moveFurtherAndRescanHint.
  /// </summary>
  public string TextForMoveFurtherAndRescanHint
  {
    get => Implementation.TextForMoveFurtherAndRescanHint;
    set => Implementation.TextForMoveFurtherAndRescanHint = value;
  }

  /// <summary>
  /// Gets or sets the text tapToUncountHint.
  /// </summary>
  public string TextForTapToUncountHint
  {
    get => Implementation.TextForTapToUncountHint;
    set => Implementation.TextForTapToUncountHint = value;
  }

  /// <summary>
  /// Gets or sets the exitButtonText.
  /// </summary>
  public string ExitButtonText
  {
    get => Implementation.ExitButtonText;
    set => Implementation.ExitButtonText = value;
  }
  #endregion

  #region Public methods

  /// <summary>
  /// Enables the hardware trigger on supported devices.
  /// </summary>
  /// <param name="hardwareTriggerKeyCode">The key code to use as hardware trigger, or <c>null</c>.</param>
  public void EnableHardwareTrigger(int? hardwareTriggerKeyCode)
  {
    Implementation.EnableHardwareTrigger(hardwareTriggerKeyCode);
  }

  /// <summary>
  /// Sets the toolbar settings with custom icons.
  /// <para>
  /// To clear custom icons and use SDK defaults, pass an empty BarcodeCountToolbarSettings: 
  /// myView.SetToolbarSettings(new BarcodeCountToolbarSettings());
  /// </para>
  /// <para>
  /// The order of items in the BarcodeCountToolbarSettings list determines the order they appear in the toolbar.
  /// </para>
  /// <para>
  /// This method can be called while the view is active to dynamically reconfigure the toolbar.
  /// </para>
  /// </summary>
  /// <param name="settings">The toolbar settings containing custom icons and their positions.</param>
  public void SetToolbarSettings(BarcodeCountToolbarSettings settings)
  {
    Implementation.SetToolbarSettings(settings);
  }

  /// <summary>
  /// Clears all barcode highlights.
  /// </summary>
  public void ClearHighlights()
  {
    Implementation.ClearHighlights();
  }

  /// <summary>
  /// Sets a status provider that will allow the scanning UI to react to barcode events.
  /// </summary>
  /// <param name="provider">The barcode count status provider.</param>
  public void SetStatusProvider(IBarcodeCountStatusProvider provider)
  {
    Implementation.SetStatusProvider(provider);
  }

  /// <summary>
  /// Setting the brush for a recognized TrackedBarcode.
  /// </summary>
  /// <param name="barcode">The barcode that should use this brush.</param>
  /// <param name="brush">The brush to use for the recognized barcode.</param>
  public void SetBrushForRecognizedBarcode(BarcodeTrackedBarcode barcode, Brush brush)
  {
    Implementation.SetBrushForRecognizedBarcode(barcode, brush);
  }

  /// <summary>
  /// Setting the brush for a recognized TrackedBarcode which is not in the list.
  /// </summary>
  /// <param name="barcode">The barcode that should use this brush.</param>
  /// <param name="brush">The brush to use for the recognized barcode.</param>
  public void SetBrushForRecognizedBarcodeNotInList(BarcodeTrackedBarcode barcode, Brush brush)
  {
    Implementation.SetBrushForRecognizedBarcodeNotInList(barcode, brush);
  }

  /// <summary>
  /// Sets the accepted brush for a barcode.
  /// </summary>
  /// <param name="barcode">The barcode that should use this brush.</param>
  /// <param name="brush">The brush to use for the barcode.</param>
  public void SetBrushForAcceptedBarcode(BarcodeTrackedBarcode barcode, Brush brush)
  {
    Implementation.SetBrushForAcceptedBarcode(barcode, brush);
  }

  /// <summary>
  /// Sets the rejected brush for a specific barcode.
  /// </summary>
  /// <param name="barcode">The barcode that should use this brush.</param>
  /// <param name="brush">The brush to use for the barcode.</param>
  public void SetBrushForRejectedBarcode(BarcodeTrackedBarcode barcode, Brush brush)
  {
    Implementation.SetBrushForRejectedBarcode(barcode, brush);
  }
  #endregion

  /// <summary>
  /// Event triggered when the user clicks the Exit button.
  /// </summary>
  public event EventHandler<ExitButtonTappedEventArgs> ExitButtonTapped
  {
    add => Implementation.ExitButtonTapped += value;
    remove => Implementation.ExitButtonTapped -= value;
  }

  /// <summary>
  /// Event triggered when the user clicks the List button.
  /// </summary>
  public event EventHandler<ListButtonTappedEventArgs> ListButtonTapped
  {
    add => Implementation.ListButtonTapped += value;
    remove => Implementation.ListButtonTapped -= value;
  }

  /// <summary>
  /// Event triggered when the Single Scan button is tapped
  /// </summary>
  public event EventHandler<SingleScanButtonTappedEventArgs> SingleScanButtonTapped
  {
    add => Implementation.SingleScanButtonTapped += value;
    remove => Implementation.SingleScanButtonTapped -= value;
  }

  /// <summary>
  /// Releases the resources used by the <see cref="BarcodeCountView"/>.
  /// </summary>
  public void Dispose()
  {
    if (native.HasValue)
    {
      native.Implementation.Dispose();
    }
  }
}

/// <summary>
/// The event args for the ExitButtonTapped event.
/// </summary>
public class ExitButtonTappedEventArgs : EventArgs
{
  /// <summary>
  /// The BarcodeCountView that triggered the event.
  /// </summary>
  public BarcodeCountView View { get; }
  /// <summary>
  /// Creates a new instance of the ExitButtonTappedEventArgs.
  /// </summary>
  /// <param name="view">The <see cref="BarcodeCountView"/> that triggered the event.</param>
  public ExitButtonTappedEventArgs(BarcodeCountView view)
  {
    View = ArgumentValidation.RequireNotNull(view);
  }
}
/// <summary>
/// The event args for the ListButtonTapped event.
/// </summary>
public class ListButtonTappedEventArgs : EventArgs
{
  /// <summary>
  /// The BarcodeCountView that triggered the event.
  /// </summary>
  public BarcodeCountView View { get;}
  /// <summary>
  /// Creates a new instance of the ListButtonTappedEventArgs.
  /// </summary>
  /// <param name="view">The <see cref="BarcodeCountView"/> that triggered the event.</param>
  public ListButtonTappedEventArgs(BarcodeCountView view)
  {
    View = ArgumentValidation.RequireNotNull(view);
  }
}
/// <summary>
/// The event args for the SingleScanButtonTapped event.
/// </summary>
public class SingleScanButtonTappedEventArgs : EventArgs
{
  /// <summary>
  /// The BarcodeCountView that triggered the event.
  /// </summary>
  public BarcodeCountView View { get; }
  /// <summary>
  /// Creates a new instance of the SingleScanButtonTappedEventArgs.
  /// </summary>
  /// <param name="view">The <see cref="BarcodeCountView"/> that triggered the event.</param>
  public SingleScanButtonTappedEventArgs(BarcodeCountView view)
  {
    View = ArgumentValidation.RequireNotNull(view);
  }
}
