// Stand-in for the barcode engine's pick mode: the JNI peers behind BarcodePick, its settings, the
// products and their provider, the BarcodePickView, and the Java highlight styles and status icon styles behind the
// view's peers, and the Java filter highlight settings. Plain: objects keep what is set on them; the mode keeps its products and the items confirmed or cancelled. The licence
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

        /// <summary>
        /// Confirmed is a set, so confirming the same data twice keeps one entry, and cancelling
        /// removes the entry again.
        /// </summary>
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
    /// <summary>The pick view as a plain Android view over its parent: it keeps its listeners and run state.</summary>
    internal sealed class BarcodePickViewProxy : global::Android.Views.View, IBarcodePickView
    {
        readonly List<IBarcodePickActionListener> actionListeners = new();
        readonly List<IBarcodePickViewListener> listeners = new();

        /// <summary>
        /// The context argument is not kept by this stub, and the view takes only its parent's
        /// Android context.
        /// </summary>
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
        /// <summary>
        /// In this stub, Freeze, Stop, OnPause and OnDestroy all do the same thing: they only clear
        /// Running.
        /// </summary>
        public void Freeze() => Running = false;
        public void OnDestroy() => Running = false;
        /// <summary>
        /// Reset and OnResume are empty in this stub.
        /// </summary>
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

    internal sealed class BarcodePickViewHighlightStyleCustomViewProxy : EngineObject<BarcodePickViewHighlightStyleCustomView>, IBarcodePickViewHighlightStyleCustomView
    {
        public bool FitViewsToBarcode { get; set; }
        public IBarcodePickViewHighlightStyleCustomViewProvider CustomViewProvider { get; set; }
        public BarcodePickStatusIconSettings StatusIconSettings { get; set; }
        public int MinimumHighlightWidth { get; set; }
        public int MinimumHighlightHeight { get; set; }
    }

    internal sealed class BarcodePickStatusIconSettingsProxy : EngineObject<BarcodePickStatusIconSettings>, IBarcodePickStatusIconSettings
    {
        public float RatioToHighlightSize { get; set; } = 0.5f;
        public int MinSize { get; set; }
        public int MaxSize { get; set; }
    }
}

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    using global::Android.Runtime;
    using Java.Interop;
    using Com.Evsanix.Datacapture.Barcode.Internal.Module.Pick.UI;
    using Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;
    using Evsanix.DataCapture.Core.UI.Icon.Platform.Android;
    using Evsanix.DataCapture.Core.UI.Style.Platform.Android;
    using StateProxy = Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickStateProxy;

    /// <summary>The Java highlight style interface and its dot and rectangular styles, with or without icons.</summary>
    [Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyle", "", "Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewHighlightStyleProxyInvoker")]
    internal interface BarcodePickViewHighlightStyleProxy : IJavaObject, IJavaPeerable
    {
        NativeBarcodePickViewHighlightStyle _highlightStyleImpl();

        internal sealed class Dot : EngineHighlightStyle { }
        internal sealed class Rectangular : EngineHighlightStyle { }
        internal sealed class DotWithIcons : EngineHighlightStyleWithIcons { }
        internal sealed class RectangularWithIcons : EngineHighlightStyleWithIcons { }
    }

    /// <summary>A Java highlight style as the engine keeps it: a brush and a selected brush per item state.</summary>
    internal abstract class EngineHighlightStyle : Java.Lang.Object, BarcodePickViewHighlightStyleProxy
    {
        readonly Dictionary<string, BrushProxy> brushes = new();
        readonly Dictionary<string, BrushProxy> selectedBrushes = new();
        protected static string Key(StateProxy state) => state?.Name() ?? string.Empty;
        /// <summary>
        /// This stub always returns null here, with no native style behind it.
        /// </summary>
        public NativeBarcodePickViewHighlightStyle _highlightStyleImpl() => null;
        public BrushProxy GetBrushForState(StateProxy state) => brushes.GetValueOrDefault(Key(state));
        public void SetBrushForState(BrushProxy brush, StateProxy state) => brushes[Key(state)] = brush;
        public BrushProxy GetSelectedBrushForState(StateProxy state) => selectedBrushes.GetValueOrDefault(Key(state));
        public void SetSelectedBrushForState(BrushProxy brush, StateProxy state) => selectedBrushes[Key(state)] = brush;
    }

    /// <summary>A Java highlight style with icons: it also keeps an icon and a selected icon per state and its style provider.</summary>
    internal abstract class EngineHighlightStyleWithIcons : EngineHighlightStyle
    {
        readonly Dictionary<string, object> icons = new();
        readonly Dictionary<string, object> selectedIcons = new();
        public BarcodePickViewHighlightStyleAsyncProviderProxy AsyncStyleProvider { get; set; }
        public bool StyleResponseCacheEnabled { get; set; }
        public void SetIconForState(EvsanixIconProxy icon, StateProxy state) => icons[Key(state)] = icon;
        public void SetIconForState(Bitmap icon, StateProxy state) => icons[Key(state)] = icon;
        public void SetIconForState(int iconResource, StateProxy state) => icons[Key(state)] = iconResource;
        public void SetSelectedIconForState(EvsanixIconProxy icon, StateProxy state) => selectedIcons[Key(state)] = icon;
        public void SetSelectedIconForState(Bitmap icon, StateProxy state) => selectedIcons[Key(state)] = icon;
        public void SetSelectedIconForState(int iconResource, StateProxy state) => selectedIcons[Key(state)] = iconResource;
    }

    /// <summary>The Java status icon style: its factories make one with an icon or one with colours, each keeping its text.</summary>
    [Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle", DoNotGenerateAcw = true)]
    internal abstract class BarcodePickStatusIconStyleProxy : Java.Lang.Object, IBarcodePickStatusIconStyle
    {
        /// <summary>
        /// The factories build these peers with IntPtr.Zero and DoNotTransfer, so no Java instance
        /// backs them.
        /// </summary>
        protected BarcodePickStatusIconStyleProxy(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public BarcodePickStatusIconStyle Owner { get; set; }
        public string Text { get; private init; }
        public static BarcodePickStatusIconStyleProxy WithIcon(Bitmap icon, string text) => new BarcodePickStatusIconStyleWithIconProxy { Icon = icon, Text = text };
        public static BarcodePickStatusIconStyleProxy WithColors(int iconColor, int iconBackgroundColor, string text)
            => new BarcodePickStatusIconStyleWithColorsProxy { IconColor = iconColor, IconBackgroundColor = iconBackgroundColor, Text = text };

        internal sealed class BarcodePickStatusIconStyleWithIconProxy() : BarcodePickStatusIconStyleProxy(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            public Bitmap Icon { get; init; }
        }

        internal sealed class BarcodePickStatusIconStyleWithColorsProxy() : BarcodePickStatusIconStyleProxy(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            public int IconColor { get; init; }
            public int IconBackgroundColor { get; init; }
        }
    }
}

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Pick.UI
{
    internal sealed class NativeBarcodePickViewHighlightStyle : Java.Lang.Object { }
}

namespace Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android
{
    using global::Android.Runtime;
    using Java.Interop;

    /// <summary>The Java filter highlight settings that the pick view settings and the filter's brush setting hand on, with their kind.</summary>
    internal interface BarcodeFilterHighlightSettingsProxy : IJavaObject, IJavaPeerable
    {
        BarcodeFilterHighlightTypeProxy HighlightTypeProxy { get; }
    }

    /// <summary>The Java BarcodeFilterHighlightType enum.</summary>
    internal sealed class BarcodeFilterHighlightTypeProxy : Java.Lang.Enum { }

    /// <summary>The Java native brush setting behind a filter highlight.</summary>
    internal sealed class NativeBarcodeFilterOverlaySettingsBrush : Java.Lang.Object { }

    internal static class FilterExtensions
    {
        /// <summary>The public kind of the Java constant of the same name (BRUSH ↔ Brush).</summary>
        public static BarcodeFilterHighlightType FromNative(this BarcodeFilterHighlightTypeProxy type) =>
            System.Enum.Parse<BarcodeFilterHighlightType>(type.Name(), ignoreCase: true);
    }
}
