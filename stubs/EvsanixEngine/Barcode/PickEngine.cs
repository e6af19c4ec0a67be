// Stand-in for the barcode engine's pick mode: the JNI peers behind BarcodePick, its settings, the
// products and their provider, and the BarcodePickView with its settings and highlight styles. Plain: objects keep what
// is set on them; the mode keeps its products and the items confirmed or cancelled. The licence
// check (see the core stand-in) refuses every key, so no frame is decoded and no item is ever
// scanned, picked or reported to the listeners.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Filter.Capture;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.Capture.Internals;
using Evsanix.DataCapture.Barcode.Pick.Data;
using Evsanix.DataCapture.Barcode.Pick.Data.Internals;
using Evsanix.DataCapture.Barcode.Pick.UI;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Internal.Engine;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Style;
using Bitmap = Android.Graphics.Bitmap;
using Evsanix.DataCapture.Common.Internals;
using BatchProxies = Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android;
using CountProxies = Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android
{
    internal sealed class BarcodePickProxy(DataCaptureContext context, BarcodePickSettings settings, IBarcodePickProductProvider productProvider)
        : EngineObject<BarcodePick>, IBarcodePick
    {
        readonly List<IBarcodePickListener> listeners = new();
        readonly List<IBarcodePickScanningListener> scanningListeners = new();
        public DataCaptureContext Context => context;
        public BarcodePickSettings Settings => settings;
        public IBarcodePickProductProvider ProductProvider => productProvider;
        public HashSet<string> Confirmed { get; } = new();
        public void AddScanningListener(IBarcodePickScanningListener listener) { if (!scanningListeners.Contains(listener)) scanningListeners.Add(listener); }
        public void RemoveScanningListener(IBarcodePickScanningListener listener) => scanningListeners.Remove(listener);
        public void AddListener(IBarcodePickListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }
        public void RemoveListener(IBarcodePickListener listener) => listeners.Remove(listener);

        /// <summary>No item is ever scanned under the refused licence, so no selection completes.</summary>
        public Task<BarcodePickAction> SelectItemWithDataAsync(string data) => new TaskCompletionSource<BarcodePickAction>().Task;

        public void ConfirmActionForItemWithData(string data) => Confirmed.Add(data);
        public void CancelActionForItemWithData(string data) => Confirmed.Remove(data);
        public event EventHandler<SessionUpdatedEventArgs> SessionUpdated;
    }

    internal sealed class BarcodePickSettingsProxy : EngineObject<BarcodePickSettings>, IBarcodePickSettings, IBarcodePickStatic
    {
        readonly BatchProxies.BarcodeBatchSettingsProxy symbologies = new();
        readonly PropertyBag bag = new();
        public ICollection<Symbology> EnabledSymbologies => symbologies.EnabledSymbologies;
        public bool SoundEnabled { get; set; } = true;
        public bool HapticsEnabled { get; set; } = true;
        public bool CachingEnabled { get; set; }
        public ArucoDictionary ArucoDictionary { get; private set; }
        public BarcodeFilterSettings FilterSettings { get; } = new(new CountProxies.BarcodeFilterSettingsProxy());
        public CameraSettings GetRecommendedCameraSettings() => new();
        public SymbologySettings GetSymbologySettings(Symbology symbology) => symbologies.GetSymbologySettings(symbology);
        public void EnableSymbology(Symbology symbology, bool enabled) => symbologies.EnableSymbology(symbology, enabled);
        public void EnableSymbologies(ICollection<Symbology> list) => symbologies.EnableSymbologies(list);
        public void SetProperty(string name, object value) => bag.SetProperty(name, value);
        public object GetProperty(string name) => bag.GetProperty(name);
        public T GetProperty<T>(string name) => bag.GetProperty<T>(name);
        public bool TryGetProperty<T>(string name, out T result) => bag.TryGetProperty(name, out result);
        public void SetArucoDictionary(ArucoDictionary dictionary) => ArucoDictionary = dictionary;
    }
}

namespace Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android
{
    internal sealed class BarcodePickProductProxy(string identifier, int quantityToPick) : EngineObject<BarcodePickProduct>, IBarcodePickProduct
    {
        public string Identifier => identifier;
        public int QuantityToPick => quantityToPick;
    }

    internal sealed class BarcodePickProductProviderCallbackItemProxy(string itemData, string productIdentifier)
        : EngineObject<BarcodePickProductProviderCallbackItem>, IBarcodePickProductProviderCallbackItem
    {
        public string ItemData => itemData;
        public string ProductIdentifier => productIdentifier;
    }

    internal sealed class BarcodePickAsyncMapperProductProviderProxy(ICollection<BarcodePickProduct> productsToPick, IBarcodePickAsyncMapperProductProviderCallback callback)
        : EngineObject<BarcodePickAsyncMapperProductProvider>, IBarcodePickAsyncMapperProductProvider
    {
        public IBarcodePickAsyncMapperProductProviderCallback Callback => callback;
        public ICollection<BarcodePickProduct> Products { get; private set; } = new List<BarcodePickProduct>(productsToPick);
        public void UpdateProductList(ICollection<BarcodePickProduct> products) => Products = new List<BarcodePickProduct>(products);
    }
}

namespace Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android
{
    internal sealed class BarcodePickViewSettingsProxy : EngineObject<BarcodePickViewSettings>, IBarcodePickViewSettings
    {
        public IBarcodePickViewHighlightStyle HighlightStyle { get; set; }
        public bool ShowLoadingDialog { get; set; } = true;
        public string LoadingDialogTextForPicking { get; set; }
        public string LoadingDialogTextForUnpicking { get; set; }
        public bool ShowGuidelines { get; set; } = true;
        public string InitialGuidelineText { get; set; }
        public string MoveCloserGuidelineText { get; set; }
        public bool ShowHints { get; set; } = true;
        public string OnFirstItemToPickFoundHintText { get; set; }
        public string OnFirstItemPickCompletedHintText { get; set; }
        public string OnFirstUnmarkedItemPickCompletedHintText { get; set; }
        public string OnFirstItemUnpickCompletedHintText { get; set; }
        public bool ShowFinishButton { get; set; } = true;
        public bool ShowPauseButton { get; set; } = true;
        public bool ShowZoomButton { get; set; } = true;
        public string TapShutterToPauseGuidelineText { get; set; }
        public bool HardwareTriggerEnabled { get; set; }
        public int? HardwareTriggerKeyCode { get; set; }
        public IBarcodeFilterHighlightSettings FilterHighlightSettings { get; set; }
    }

    /// <summary>The pick view as a plain Android view over its parent: it keeps its listeners and run state.</summary>
    internal sealed class BarcodePickViewProxy : global::Android.Views.View, IBarcodePickView
    {
        readonly List<IBarcodePickActionListener> actionListeners = new();
        readonly List<IBarcodePickViewListener> listeners = new();

        public BarcodePickViewProxy(global::Android.Views.View parentView, DataCaptureContext context, BarcodePick mode, BarcodePickViewSettings settings)
            : base(parentView?.Context)
        {
            Mode = mode;
            Settings = settings;
        }

        public BarcodePickView Owner { get; set; }
        public BarcodePick Mode { get; }
        public BarcodePickViewSettings Settings { get; }
        public bool Running { get; private set; }
        public void Start() => Running = true;
        public void Stop() => Running = false;
        public void Freeze() => Running = false;
        public void OnDestroy() => Running = false;
        public void Reset() { }
        public void OnResume() { }
        public void OnPause() => Running = false;
        public void AddActionListener(IBarcodePickActionListener listener) { if (!actionListeners.Contains(listener)) actionListeners.Add(listener); }
        public void RemoveActionListener(IBarcodePickActionListener listener) => actionListeners.Remove(listener);
        public void AddListener(IBarcodePickViewListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }
        public void RemoveListener(IBarcodePickViewListener listener) => listeners.Remove(listener);
        public void Dispose() { }
        public event EventHandler<FinishButtonTappedEventArgs> FinishButtonTapped;
    }

    /// <summary>The dot and rectangular highlight styles, with or without icons: brushes and icons kept per state.</summary>
    internal sealed class BarcodePickViewHighlightStyleProxy : IBarcodePickViewHighlightStyleDot, IBarcodePickViewHighlightStyleDotWithIcons,
        IBarcodePickViewHighlightStyleRectangular, IBarcodePickViewHighlightStyleRectangularWithIcons
    {
        readonly Dictionary<BarcodePickState, Brush> brushes = new();
        readonly Dictionary<BarcodePickState, Brush> selectedBrushes = new();
        readonly Dictionary<BarcodePickState, object> icons = new();
        readonly Dictionary<BarcodePickState, object> selectedIcons = new();
        BarcodePickViewHighlightStyleDot IOwnedBy<BarcodePickViewHighlightStyleDot>.Owner { get; set; }
        BarcodePickViewHighlightStyleDotWithIcons IOwnedBy<BarcodePickViewHighlightStyleDotWithIcons>.Owner { get; set; }
        BarcodePickViewHighlightStyleRectangular IOwnedBy<BarcodePickViewHighlightStyleRectangular>.Owner { get; set; }
        BarcodePickViewHighlightStyleRectangularWithIcons IOwnedBy<BarcodePickViewHighlightStyleRectangularWithIcons>.Owner { get; set; }
        public IBarcodePickViewHighlightStyleAsyncProvider AsyncStyleProvider { get; set; }
        public bool StyleResponseCacheEnabled { get; set; }
        public Brush GetBrushForState(BarcodePickState state) => brushes.GetValueOrDefault(state);
        public void SetBrushForState(Brush brush, BarcodePickState state) => brushes[state] = brush;
        public Brush GetSelectedBrushForState(BarcodePickState state) => selectedBrushes.GetValueOrDefault(state);
        public void SetSelectedBrushForState(Brush brush, BarcodePickState state) => selectedBrushes[state] = brush;
        public void SetIconForState(EvsanixIcon icon, BarcodePickState state) => icons[state] = icon;
        public void SetIconForState(Bitmap icon, BarcodePickState state) => icons[state] = icon;
        public void SetIconForState(int iconResource, BarcodePickState state) => icons[state] = iconResource;
        public void SetSelectedIconForState(EvsanixIcon icon, BarcodePickState state) => selectedIcons[state] = icon;
        public void SetSelectedIconForState(Bitmap icon, BarcodePickState state) => selectedIcons[state] = icon;
        public void SetSelectedIconForState(int iconResource, BarcodePickState state) => selectedIcons[state] = iconResource;
        public void Dispose() { }
    }

    internal sealed class BarcodePickViewHighlightStyleCustomViewProxy : EngineObject<BarcodePickViewHighlightStyleCustomView>, IBarcodePickViewHighlightStyleCustomView
    {
        public bool FitViewsToBarcode { get; set; }
        public IBarcodePickViewHighlightStyleCustomViewProvider CustomViewProvider { get; set; }
        public BarcodePickStatusIconSettings StatusIconSettings { get; set; }
        public int MinimumHighlightWidth { get; set; }
        public int MinimumHighlightHeight { get; set; }
    }

    /// <summary>A highlight-style answer as the engine keeps it: the brushes, icons and status icon style it was made with.</summary>
    internal sealed class BarcodePickViewHighlightStyleResponseProxy(IDictionary<string, object> values)
        : IBarcodePickViewHighlightStyleResponse, IBarcodePickViewHighlightStyleCustomViewResponse
    {
        public IReadOnlyDictionary<string, object> Values { get; } = new Dictionary<string, object>(values);
        BarcodePickViewHighlightStyleResponse IOwnedBy<BarcodePickViewHighlightStyleResponse>.Owner { get; set; }
        BarcodePickViewHighlightStyleCustomViewResponse IOwnedBy<BarcodePickViewHighlightStyleCustomViewResponse>.Owner { get; set; }
        public void Dispose() { }
    }

    /// <summary>Makes the status icon styles: one with an icon, one with colours, each keeping its text.</summary>
    internal sealed class BarcodePickStatusIconStyleInvokerProxy : IBarcodePickStatusIconStyleInvoker
    {
        public BarcodePickStatusIconStyle WithIcon(Bitmap icon, string text) => new StatusIconStyle(new StatusIconStyleProxy { Icon = icon, Text = text });
        public BarcodePickStatusIconStyle WithColors(global::Android.Graphics.Color iconColor, global::Android.Graphics.Color iconBackgroundColor, string text)
            => new StatusIconStyle(new StatusIconStyleProxy { IconColor = iconColor, IconBackgroundColor = iconBackgroundColor, Text = text });

        sealed class StatusIconStyle(IBarcodePickStatusIconStyle implementation) : BarcodePickStatusIconStyle(implementation);
    }

    internal sealed class StatusIconStyleProxy : EngineObject<BarcodePickStatusIconStyle>, IBarcodePickStatusIconStyle
    {
        public Bitmap Icon { get; init; }
        public global::Android.Graphics.Color? IconColor { get; init; }
        public global::Android.Graphics.Color? IconBackgroundColor { get; init; }
        public string Text { get; init; }
    }

    internal sealed class BarcodePickStatusIconSettingsProxy : EngineObject<BarcodePickStatusIconSettings>, IBarcodePickStatusIconSettings
    {
        public float RatioToHighlightSize { get; set; } = 0.5f;
        public int MinSize { get; set; }
        public int MaxSize { get; set; }
    }
}
