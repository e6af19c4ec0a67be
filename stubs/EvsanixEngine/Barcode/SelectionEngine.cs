// Stand-in for the barcode engine's selection mode: the JNI peers behind BarcodeSelection, its
// settings, tap and aimer selections and their strategies, feedback and basic overlay. Plain:
// objects keep what is set on them. The licence check (see the core stand-in) refuses every key, so no frame is decoded and no barcode is
// ever selected or reported to the listeners.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Selection.Capture;
using Evsanix.DataCapture.Barcode.Selection.Capture.Internals;
using Evsanix.DataCapture.Barcode.Selection.Feedback;
using Evsanix.DataCapture.Barcode.Selection.Feedback.Internals;
using Evsanix.DataCapture.Barcode.Selection.UI.Overlay;
using Evsanix.DataCapture.Barcode.Selection.UI.Overlay.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Internal.Engine;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Viewfinder;
using BatchProxies = Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android;
using OverlayProxies = Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android
{
    internal sealed class BarcodeSelectionProxy(DataCaptureContext context, BarcodeSelectionSettings settings) : EngineObject<BarcodeSelection>, IBarcodeSelection
    {
        readonly List<IBarcodeSelectionListener> listeners = new();
        public DataCaptureContext Context => context;
        public BarcodeSelectionSettings Settings { get; private set; } = settings;
        public bool Enabled { get; set; } = true;
        public bool Frozen { get; private set; }
        public PointWithUnit? PointOfInterest { get; set; }
        public BarcodeSelectionFeedback Feedback { get; set; } = BarcodeSelectionFeedback.DefaultFeedback;
        public PlatformSafeWrapper<IDataCaptureMode> GetPlatformSafeWrapper() => new(this);
        /// <summary>
        /// Only the stored reference is swapped, and the returned task is already complete.
        /// </summary>
        public Task ApplySettingsAsync(BarcodeSelectionSettings settings) { Settings = settings; return Task.CompletedTask; }
        public void AddListener(IBarcodeSelectionListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }
        public void RemoveListener(IBarcodeSelectionListener listener) => listeners.Remove(listener);
        public void Reset() { }
        public void FreezeCamera() => Frozen = true;
        public void UnfreezeCamera() => Frozen = false;
        /// <summary>
        /// These selection calls have empty bodies in this stub and change no state.
        /// </summary>
        public void SelectUnselectedBarcodes() { }
        public void SelectAimedBarcode() { }
        public void SetSelectBarcodeEnabled(Data.Barcode barcode, bool enabled) { }
        public void UnselectBarcodes(IList<Data.Barcode> barcodes) { }
        public void IncreaseCountForBarcodes(IList<Data.Barcode> barcodes) { }
        public event EventHandler<BarcodeSelectionEventArgs> SessionUpdated;
        public event EventHandler<BarcodeSelectionEventArgs> SelectionUpdated;
    }

    internal sealed class BarcodeSelectionSettingsProxy : EngineObject<BarcodeSelectionSettings>, IBarcodeSelectionSettings
    {
        readonly BatchProxies.BarcodeBatchSettingsProxy symbologies = new();
        readonly PropertyBag bag = new();
        public TimeSpan CodeDuplicateFilter { get; set; }
        public ICollection<Symbology> EnabledSymbologies => symbologies.EnabledSymbologies;
        public bool SingleBarcodeAutoDetection { get; set; }
        public IBarcodeSelectionType SelectionType { get; set; } = BarcodeSelectionTapSelection.Create();
        public SymbologySettings GetSymbologySettings(Symbology symbology) => symbologies.GetSymbologySettings(symbology);
        public void EnableSymbologies(ICollection<Symbology> list) => symbologies.EnableSymbologies(list);
        public void EnableSymbology(Symbology symbology, bool enabled) => symbologies.EnableSymbology(symbology, enabled);
        public void SetProperty(string name, object value) => bag.SetProperty(name, value);
        public object GetProperty(string name) => bag.GetProperty(name);
        public T GetProperty<T>(string name) => bag.GetProperty<T>(name);
        public bool TryGetProperty<T>(string name, out T result) => bag.TryGetProperty(name, out result);
    }

    internal sealed class BarcodeSelectionTapSelectionProxy(BarcodeSelectionFreezeBehavior freezeBehavior, BarcodeSelectionTapBehavior tapBehavior)
        : EngineObject<BarcodeSelectionTapSelection>, IBarcodeSelectionTapSelection
    {
        public BarcodeSelectionFreezeBehavior FreezeBehavior { get; set; } = freezeBehavior;
        public BarcodeSelectionTapBehavior TapBehavior { get; set; } = tapBehavior;
        public bool ShouldFreezeOnDoubleTap { get; set; } = true;
        public PlatformSafeWrapper<IBarcodeSelectionType> GetPlatformSafeWrapper() => new(this);
    }

    internal sealed class BarcodeSelectionAimerSelectionProxy(BarcodeSelectionAimerBehavior aimerBehavior)
        : EngineObject<BarcodeSelectionAimerSelection>, IBarcodeSelectionAimerSelection
    {
        public IBarcodeSelectionStrategy SelectionStrategy { get; set; } = new BarcodeSelectionManualSelectionStrategy();
        public BarcodeSelectionAimerBehavior AimerBehavior { get; set; } = aimerBehavior;
        public PlatformSafeWrapper<IBarcodeSelectionType> GetPlatformSafeWrapper() => new(this);
    }

    internal sealed class BarcodeSelectionAutoSelectionStrategyProxy : EngineObject<BarcodeSelectionAutoSelectionStrategy>, IBarcodeSelectionAutoSelectionStrategy
    {
    }

    internal sealed class BarcodeSelectionManualSelectionStrategyProxy : EngineObject<BarcodeSelectionManualSelectionStrategy>, IBarcodeSelectionManualSelectionStrategy
    {
    }

    internal sealed class BarcodeSelectionFeedbackProxy : EngineObject<BarcodeSelectionFeedback>, IBarcodeSelectionFeedback, IBarcodeSelectionFeedbackStatic
    {
        public Core.Common.Feedback.Feedback Selection { get; set; } = Core.Common.Feedback.Feedback.DefaultFeedback;
        public BarcodeSelectionFeedback GetDefaultFeedback() => new(new BarcodeSelectionFeedbackProxy());
    }

    internal sealed class BarcodeSelectionBasicOverlayProxy : EngineObject<BarcodeSelectionBasicOverlay>, IBarcodeSelectionBasicOverlay
    {
        readonly Dictionary<string, string> hints = new();

        /// <summary>
        /// The barcodeSelection argument is not kept by this stub. Only the style is kept, and the
        /// overlay is added to the view through the batch overlay wrapper.
        /// </summary>
        public BarcodeSelectionBasicOverlayProxy(BarcodeSelection barcodeSelection, DataCaptureView view, BarcodeSelectionBasicOverlayStyle style)
        {
            Style = style;
            view?.AddOverlay(new OverlayProxies.PlatformOverlay(this));
        }

        public Brush TrackedBrush { get; set; }
        public Brush AimedBrush { get; set; }
        public Brush SelectedBrush { get; set; }
        public Brush SelectingBrush { get; set; }
        public bool ShouldShowScanAreaGuides { get; set; }
        public bool ShouldShowHints { get; set; } = true;
        public IViewfinder Viewfinder { get; } = new AimerViewfinder();
        public BarcodeSelectionBasicOverlayStyle Style { get; }
        public Color FrozenBackgroundColor { get; set; }
        public IBarcodeSelectionBrushProvider AimedBrushProvider { get; private set; }
        public IBarcodeSelectionBrushProvider TrackedBrushProvider { get; private set; }
        public PlatformSafeWrapper<IDataCaptureOverlay> GetPlatformSafeWrapper() => new(this);
        /// <summary>
        /// This does nothing in this stub.
        /// </summary>
        public void ClearSelectedBarcodeBrushes() { }
        public void SetTextForSelectOrDoubleTapToFreezeHint(string text) => hints["selectOrDoubleTapToFreeze"] = text;
        public void SetTextForTapToSelectHint(string text) => hints["tapToSelect"] = text;
        public void SetTextForDoubleTapToUnfreezeHint(string text) => hints["doubleTapToUnfreeze"] = text;
        public void SetTextForTapAnywhereToSelectHint(string text) => hints["tapAnywhereToSelect"] = text;
        public void SetTextForAimToSelectAutoHint(string text) => hints["aimToSelectAuto"] = text;
        public void SetAimedBarcodeBrushProvider(IBarcodeSelectionBrushProvider brushProvider) => AimedBrushProvider = brushProvider;
        public void SetTrackedBarcodeBrushProvider(IBarcodeSelectionBrushProvider brushProvider) => TrackedBrushProvider = brushProvider;
    }
}
