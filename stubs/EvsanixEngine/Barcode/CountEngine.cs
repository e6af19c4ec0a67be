// Stand-in for the barcode engine's count mode: the JNI peers behind BarcodeCount, its settings and
// filter, capture list, feedback, the Java status enum, status-result factories and status-provider
// interface, and the BarcodeCountView with its toolbar and not-in-list settings. Plain: objects keep
// what is set on them; the mode keeps its capture list and scanning phase. The licence check (see the
// core stand-in) refuses every key, so no frame is decoded and no barcode is ever counted or reported
// to the listeners.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Count.Capture;
using Evsanix.DataCapture.Barcode.Count.Capture.Internals;
using Evsanix.DataCapture.Barcode.Count.Capture.List;
using Evsanix.DataCapture.Barcode.Count.Capture.List.Internals;
using Evsanix.DataCapture.Barcode.Count.Feedback;
using Evsanix.DataCapture.Barcode.Count.Feedback.Internals;
using Evsanix.DataCapture.Barcode.Count.UI;
using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Filter.Capture;
using Evsanix.DataCapture.Barcode.Filter.Capture.Internals;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Internal.Engine;
using Evsanix.DataCapture.Core.UI.Style;
using Android.Runtime;
using Java.Interop;
using BatchProxies = Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android;
using BatchProxiesData = Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android;
using CoreFeedback = Evsanix.DataCapture.Core.Common.Feedback.Feedback;

namespace Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android
{
    internal sealed class BarcodeCountProxy(DataCaptureContext context, BarcodeCountSettings settings) : EngineObject<BarcodeCount>, IBarcodeCount, IDataCaptureMode
    {
        readonly List<IBarcodeCountListener> listeners = new();
        readonly List<Data.Barcode> additionalBarcodes = new();
        public DataCaptureContext Context => context;
        public BarcodeCountSettings Settings { get; private set; } = settings;
        public BarcodeCountFeedback Feedback { get; set; } = BarcodeCountFeedback.DefaultFeedback;
        public bool Enabled { get; set; } = true;
        public bool ScanningPhase { get; private set; }
        public BarcodeCountCaptureList CaptureList { get; private set; }
        public IReadOnlyList<Data.Barcode> AdditionalBarcodes => additionalBarcodes;
        public PlatformSafeWrapper<IDataCaptureMode> GetPlatformSafeWrapper() => new(this);
        public Task ApplySettingsAsync(BarcodeCountSettings settings) { Settings = settings; return Task.CompletedTask; }
        public void AddListener(IBarcodeCountListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }
        public void RemoveListener(IBarcodeCountListener listener) => listeners.Remove(listener);
        public void Reset() { ScanningPhase = false; additionalBarcodes.Clear(); }
        public void StartScanningPhase() => ScanningPhase = true;
        public void EndScanningPhase() => ScanningPhase = false;
        public void SetBarcodeCountCaptureList(BarcodeCountCaptureList list) => CaptureList = list;
        public void SetAdditionalBarcodes(IList<Data.Barcode> barcodes) { additionalBarcodes.Clear(); additionalBarcodes.AddRange(barcodes); }
        public void ClearAdditionalBarcodes() => additionalBarcodes.Clear();
        public event EventHandler<BarcodeCountEventArgs> Scanned;
    }

    internal sealed class BarcodeCountSettingsProxy : EngineObject<BarcodeCountSettings>, IBarcodeCountSettings
    {
        readonly BatchProxies.BarcodeBatchSettingsProxy symbologies = new();
        readonly PropertyBag bag = new();
        public ICollection<Symbology> EnabledSymbologies => symbologies.EnabledSymbologies;
        public BarcodeFilterSettings FilterSettings { get; } = new(new BarcodeFilterSettingsProxy());
        public bool ExpectsOnlyUniqueBarcodes { get; set; }
        public bool DisableModeWhenCaptureListCompleted { get; set; } = true;
        public bool MappingEnabled { get; set; }
        public SymbologySettings GetSymbologySettings(Symbology symbology) => symbologies.GetSymbologySettings(symbology);
        public void EnableSymbologies(ICollection<Symbology> list) => symbologies.EnableSymbologies(list);
        public void EnableSymbology(Symbology symbology, bool enabled) => symbologies.EnableSymbology(symbology, enabled);
        public void SetProperty(string name, object value) => bag.SetProperty(name, value);
        public object GetProperty(string name) => bag.GetProperty(name);
        public T GetProperty<T>(string name) => bag.GetProperty<T>(name);
        public bool TryGetProperty<T>(string name, out T result) => bag.TryGetProperty(name, out result);
    }

    internal sealed class BarcodeFilterSettingsProxy : EngineObject<BarcodeFilterSettings>, IBarcodeFilterSettings
    {
        public ICollection<Symbology> ExcludedSymbologies { get; set; } = new List<Symbology>();
        public string ExcludedCodesRegex { get; set; } = "";
        public IDictionary<Symbology, ICollection<short>> ExcludedSymbolCounts { get; set; } = new Dictionary<Symbology, ICollection<short>>();
        public bool ExcludeEan13 { get; set; }
        public bool ExcludeUpca { get; set; }
    }
}

namespace Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android
{
    internal sealed class BarcodeCountCaptureListProxy(IBarcodeCountCaptureListListener listener, IList<TargetBarcode> targetBarcodes)
        : EngineObject<BarcodeCountCaptureList>, IBarcodeCountCaptureList
    {
        public IBarcodeCountCaptureListListener Listener => listener;
        public IList<TargetBarcode> TargetBarcodes => targetBarcodes;
    }
}

namespace Evsanix.DataCapture.Barcode.Count.Feedback.Platform.Android
{
    internal sealed class BarcodeCountFeedbackProxy : EngineObject<BarcodeCountFeedback>, IBarcodeCountFeedback
    {
        public CoreFeedback Success { get; set; } = CoreFeedback.DefaultFeedback;
        public CoreFeedback Failure { get; set; } = CoreFeedback.DefaultFeedback;
    }
}

namespace Evsanix.DataCapture.Barcode.Count.UI.Platform.Android
{
    /// <summary>The Java BarcodeCountStatus enum; with no Java side, valueOf finds no constant.</summary>
    internal sealed class BarcodeCountStatusProxy : Java.Lang.Enum
    {
        /// <summary>
        /// In this stub ValueOf gives null for every name. A real Java enum's valueOf returns the
        /// constant declared with that exact name and throws IllegalArgumentException when there is
        /// none. Here no constant is ever returned, so CountExtensions.ToNative always yields null.
        /// </summary>
        public static BarcodeCountStatusProxy ValueOf(string name) => default;
    }

    /// <summary>The Java status-result factories; with no Java side, they create no result.</summary>
    internal sealed class BarcodeCountStatusResultAbortProxy : Java.Lang.Object
    {
        public static BarcodeCountStatusResultProxy CreateProxy(string errorMessage) => default;
    }

    internal sealed class BarcodeCountStatusResultErrorProxy : Java.Lang.Object
    {
        public static BarcodeCountStatusResultProxy CreateProxy(IList<BarcodeCountStatusItemProxy> statusList, string errorMessage, string statusModeDisabledMessage) => default;
    }

    internal sealed class BarcodeCountStatusResultSuccessProxy : Java.Lang.Object
    {
        public static BarcodeCountStatusResultProxy CreateProxy(BarcodeCountStatusItemProxy[] statusList, string statusModeEnabledMessage, string statusModeDisabledMessage) => default;
    }

    /// <summary>The Java BarcodeCountStatusProvider that the view asks for the status of its tracked barcodes.</summary>
    internal interface IBarcodeCountStatusProviderProxy : IJavaObject, IJavaPeerable
    {
        void OnStatusRequestedProxy(IList<BatchProxiesData.TrackedBarcodeProxy> barcodes, BarcodeCountStatusProviderCallbackProxy callback);
    }

    internal sealed class BarcodeCountNotInListActionSettingsProxy : EngineObject<BarcodeCountNotInListActionSettings>, IBarcodeCountNotInListActionSettings
    {
        public string AcceptButtonContentDescription { get; set; }
        public string AcceptButtonText { get; set; }
        public string BarcodeAcceptedHint { get; set; }
        public string BarcodeRejectedHint { get; set; }
        public string CancelButtonContentDescription { get; set; }
        public string CancelButtonText { get; set; }
        public bool Enabled { get; set; }
        public string RejectButtonContentDescription { get; set; }
        public string RejectButtonText { get; set; }
    }

    internal sealed class BarcodeCountToolbarSettingsProxy : EngineObject<BarcodeCountToolbarSettings>, IBarcodeCountToolbarSettings
    {
        public string AudioOnButtonText { get; set; }
        public string AudioOffButtonText { get; set; }
        public string AudioButtonContentDescription { get; set; }
        public string VibrationOnButtonText { get; set; }
        public string VibrationOffButtonText { get; set; }
        public string VibrationButtonContentDescription { get; set; }
        public string StrapModeOnButtonText { get; set; }
        public string StrapModeOffButtonText { get; set; }
        public string StrapModeButtonContentDescription { get; set; }
        public string ColorSchemeOnButtonText { get; set; }
        public string ColorSchemeOffButtonText { get; set; }
        public string ColorSchemeButtonContentDescription { get; set; }
    }

    /// <summary>The count view as a plain Android view: it keeps its settings, brushes and status provider.</summary>
    internal sealed class BarcodeCountViewProxy(global::Android.Content.Context context, DataCaptureContext dataCaptureContext, BarcodeCount mode, BarcodeCountViewStyle style)
        : global::Android.Views.View(context), IBarcodeCountView
    {
        readonly Dictionary<int, Brush> brushes = new();
        public BarcodeCountView Owner { get; set; }
        public BarcodeCount Mode => mode;
        public bool ShouldShowUserGuidanceView { get; set; } = true;
        public bool ShouldShowListButton { get; set; }
        public bool ShouldShowExitButton { get; set; }
        public bool ShouldShowShutterButton { get; set; } = true;
        public bool ShouldShowHints { get; set; } = true;
        public bool ShouldShowClearHighlightsButton { get; set; }
        public bool ShouldShowSingleScanButton { get; set; }
        public bool ShouldShowStatusModeButton { get; set; }
        public bool ShouldShowFloatingShutterButton { get; set; }
        public bool ShouldShowToolbar { get; set; } = true;
        public bool ShouldShowScanAreaGuides { get; set; }
        public bool ShouldShowListProgressBar { get; set; }
        public bool ShouldDisableModeOnExitButtonTapped { get; set; } = true;
        public bool ShouldShowTorchControl { get; set; }
        public bool TapToUncountEnabled { get; set; }
        public Anchor TorchControlPosition { get; set; } = Anchor.TopLeft;
        public Brush RecognizedBrush { get; set; } = BarcodeCountView.DefaultRecognizedBrush;
        public Brush NotInListBrush { get; set; } = BarcodeCountView.DefaultNotInListBrush;
        public Brush AcceptedBrush { get; set; } = BarcodeCountView.DefaultAcceptedBrush;
        public Brush RejectedBrush { get; set; } = BarcodeCountView.DefaultRejectedBrush;
        public IBarcodeFilterHighlightSettings FilterSettings { get; set; }
        public BarcodeCountNotInListActionSettings BarcodeNotInListActionSettings { get; } = new(new BarcodeCountNotInListActionSettingsProxy());
        public IBarcodeCountViewListener Listener { get; set; }
        public BarcodeCountViewStyle Style => style;
        public int? HardwareTriggerKeyCode { get; private set; }
        public BarcodeCountToolbarSettings ToolbarSettings { get; private set; }
        public IBarcodeCountStatusProvider StatusProvider { get; private set; }
        public string StatusModeButtonContentDescription { get; set; }
        public string ListButtonContentDescription { get; set; }
        public string ExitButtonContentDescription { get; set; }
        public string ShutterButtonContentDescription { get; set; }
        public string ClearHighlightsButtonContentDescription { get; set; }
        public string SingleScanButtonContentDescription { get; set; }
        public string FloatingShutterButtonContentDescription { get; set; }
        public string ClearHighlightsButtonText { get; set; }
        public string TextForTapShutterToScanHint { get; set; }
        public string TextForScanningHint { get; set; }
        public string TextForMoveCloserAndRescanHint { get; set; }
        public string TextForMoveFurtherAndRescanHint { get; set; }
        public string TextForTapToUncountHint { get; set; }
        public string ExitButtonText { get; set; }
        public void EnableHardwareTrigger(int? hardwareTriggerKeyCode) => HardwareTriggerKeyCode = hardwareTriggerKeyCode;
        public void SetToolbarSettings(BarcodeCountToolbarSettings settings) => ToolbarSettings = settings;
        public void ClearHighlights() => brushes.Clear();
        public void SetStatusProvider(IBarcodeCountStatusProvider provider) => StatusProvider = provider;
        public void SetBrushForRecognizedBarcode(TrackedBarcode barcode, Brush brush) => brushes[barcode.Identifier] = brush;
        public void SetBrushForRecognizedBarcodeNotInList(TrackedBarcode barcode, Brush brush) => brushes[barcode.Identifier] = brush;
        public void SetBrushForAcceptedBarcode(TrackedBarcode barcode, Brush brush) => brushes[barcode.Identifier] = brush;
        public void SetBrushForRejectedBarcode(TrackedBarcode barcode, Brush brush) => brushes[barcode.Identifier] = brush;
        public void Dispose() { }
        public event EventHandler<ExitButtonTappedEventArgs> ExitButtonTapped;
        public event EventHandler<ListButtonTappedEventArgs> ListButtonTapped;
        public event EventHandler<SingleScanButtonTappedEventArgs> SingleScanButtonTapped;
    }
}

namespace Evsanix.DataCapture.Barcode.Extensions.Android
{
    using Evsanix.DataCapture.Barcode.Count.UI.Platform.Android;

    /// <summary>The count status to and from its Java enum constant (SOME_STATUS ↔ SomeStatus).</summary>
    internal static class CountExtensions
    {
        public static BarcodeCountStatusProxy ToNative(this BarcodeCountStatus status) =>
            BarcodeCountStatusProxy.ValueOf(System.Text.RegularExpressions.Regex.Replace(status.ToString(), "(?<=.)([A-Z])", "_$1").ToUpperInvariant());

        public static BarcodeCountStatus FromNative(this BarcodeCountStatusProxy status) =>
            System.Enum.Parse<BarcodeCountStatus>(status.Name().Replace("_", ""), ignoreCase: true);
    }
}
