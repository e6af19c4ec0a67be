// Stand-in for the barcode engine's find mode: the JNI peers behind BarcodeFind, its settings, items,
// feedback and the BarcodeFindView with its settings. Plain: objects keep what is set on them and the
// mode keeps its item list and search state. The licence check (see the core stand-in) refuses every
// key, so no frame is decoded and no item is ever found or reported to the listeners.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Find.Capture;
using Evsanix.DataCapture.Barcode.Find.Capture.Internals;
using Evsanix.DataCapture.Barcode.Find.Feedback;
using Evsanix.DataCapture.Barcode.Find.Feedback.Internals;
using Evsanix.DataCapture.Barcode.Find.UI;
using Evsanix.DataCapture.Barcode.Find.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Internal.Engine;
using Evsanix.DataCapture.Core.Source;
using BatchProxies = Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android;
using CoreFeedback = Evsanix.DataCapture.Core.Common.Feedback.Feedback;

namespace Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android
{
    internal sealed class BarcodeFindProxy(BarcodeFindSettings settings) : EngineObject<BarcodeFind>, IBarcodeFind, IBarcodeFindStatic
    {
        readonly List<IBarcodeFindListener> listeners = new();
        public BarcodeFindSettings Settings { get; private set; } = settings;
        public BarcodeFindFeedback Feedback { get; set; } = BarcodeFindFeedback.DefaultFeedback;
        public bool Enabled { get; set; } = true;
        public DataCaptureContext Context { get; set; }
        public ICollection<BarcodeFindItem> Items { get; private set; } = new List<BarcodeFindItem>();
        public IBarcodeFindTransformer Transformer { get; private set; }
        public bool Searching { get; private set; }
        public CameraSettings GetRecommendedCameraSettings() => new();
        public PlatformSafeWrapper<IDataCaptureMode> GetPlatformSafeWrapper() => new(this);
        public Task ApplySettingsAsync(BarcodeFindSettings settings) { Settings = settings; return Task.CompletedTask; }
        public void AddListener(IBarcodeFindListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }
        public void RemoveListener(IBarcodeFindListener listener) => listeners.Remove(listener);
        public void SetItemList(ICollection<BarcodeFindItem> items) => Items = new List<BarcodeFindItem>(items);
        public void SetTransformer(IBarcodeFindTransformer transformer) => Transformer = transformer;

        public void Start()
        {
            Searching = true;
            SearchStarted?.Invoke(this, EventArgs.Empty);
        }

        public void Pause() => Searching = false;
        public void Stop() => Searching = false;
        public event EventHandler SearchStarted;
        public event EventHandler<BarcodeFindEventArgs> SearchPaused;
        public event EventHandler<BarcodeFindEventArgs> SearchStopped;
    }

    internal sealed class BarcodeFindSettingsProxy : EngineObject<BarcodeFindSettings>, IBarcodeFindSettings
    {
        readonly BatchProxies.BarcodeBatchSettingsProxy symbologies = new();
        readonly PropertyBag bag = new();
        public ICollection<Symbology> EnabledSymbologies => symbologies.EnabledSymbologies;
        public SymbologySettings GetSymbologySettings(Symbology symbology) => symbologies.GetSymbologySettings(symbology);
        public void EnableSymbologies(ICollection<Symbology> list) => symbologies.EnableSymbologies(list);
        public void EnableSymbology(Symbology symbology, bool enabled) => symbologies.EnableSymbology(symbology, enabled);
        public void SetProperty(string name, object value) => bag.SetProperty(name, value);
        public object GetProperty(string name) => bag.GetProperty(name);
        public T GetProperty<T>(string name) => bag.GetProperty<T>(name);
        public bool TryGetProperty<T>(string name, out T result) => bag.TryGetProperty(name, out result);
    }

    internal sealed class BarcodeFindItemProxy(BarcodeFindItemSearchOptions searchOptions, BarcodeFindItemContent content)
        : EngineObject<BarcodeFindItem>, IBarcodeFindItem
    {
        public BarcodeFindItemSearchOptions SearchOptions => searchOptions;
        public BarcodeFindItemContent Content => content;
    }

    internal sealed class BarcodeFindItemContentProxy(string info, string additionalInfo, Bitmap image)
        : EngineObject<BarcodeFindItemContent>, IBarcodeFindItemContent
    {
        public string Info => info;
        public string AdditionalInfo => additionalInfo;
        public Bitmap Image => image;
    }

    internal sealed class BarcodeFindItemSearchOptionsProxy(string barcodeData) : EngineObject<BarcodeFindItemSearchOptions>, IBarcodeFindItemSearchOptions
    {
        public string BarcodeData => barcodeData;
    }
}

namespace Evsanix.DataCapture.Barcode.Find.Feedback.Platform.Android
{
    internal sealed class BarcodeFindFeedbackProxy : EngineObject<BarcodeFindFeedback>, IBarcodeFindFeedback
    {
        public CoreFeedback Found { get; set; } = CoreFeedback.DefaultFeedback;
        public CoreFeedback ItemListUpdated { get; set; } = CoreFeedback.DefaultFeedback;
    }
}

namespace Evsanix.DataCapture.Barcode.Find.UI.Platform.Android
{
    internal sealed class BarcodeFindViewSettingsProxy(Color inListItemColor, Color notInListItemColor, bool soundEnabled, bool hapticEnabled,
        bool hardwareTriggerEnabled, int? hardwareTriggerKeyCode) : EngineObject<BarcodeFindViewSettings>, IBarcodeFindViewSettings
    {
        public Color InListItemColor => inListItemColor;
        public Color NotInListItemColor => notInListItemColor;
        public bool SoundEnabled => soundEnabled;
        public bool HapticEnabled => hapticEnabled;
        public bool HardwareTriggerEnabled => hardwareTriggerEnabled;
        public int? HardwareTriggerKeyCode => hardwareTriggerKeyCode;
    }

    /// <summary>The find view as a plain Android view over its parent: it drives the mode's search state.</summary>
    internal sealed class BarcodeFindViewProxy : global::Android.Views.View, IBarcodeFindView
    {
        readonly BarcodeFind barcodeFind;

        public BarcodeFindViewProxy(global::Android.Views.View parentView, DataCaptureContext context, BarcodeFind barcodeFind, BarcodeFindViewSettings settings)
            : base(parentView?.Context)
        {
            this.barcodeFind = barcodeFind;
            Settings = settings;
        }

        public BarcodeFindView Owner { get; set; }
        public BarcodeFindViewSettings Settings { get; }
        public bool ShouldShowUserGuidanceView { get; set; } = true;
        public bool ShouldShowHints { get; set; } = true;
        public bool ShouldShowCarousel { get; set; } = true;
        public bool ShouldShowPauseButton { get; set; } = true;
        public bool ShouldShowFinishButton { get; set; } = true;
        public bool ShouldShowProgressBar { get; set; }
        public bool ShouldShowTorchControl { get; set; }
        public bool ShouldShowZoomControl { get; set; } = true;
        public Anchor TorchControlPosition { get; set; } = Anchor.TopLeft;
        public string TextForCollapseCardsButton { get; set; }
        public string TextForAllItemsFoundSuccessfullyHint { get; set; }
        public string TextForPointAtBarcodesToSearchHint { get; set; }
        public string TextForMoveCloserToBarcodesHint { get; set; }
        public string TextForTapShutterToPauseScreenHint { get; set; }
        public string TextForTapShutterToResumeSearchHint { get; set; }
        public string TextForItemListUpdatedHint { get; set; }
        public string TextForItemListUpdatedWhenPausedHint { get; set; }
        public void StartSearching() => barcodeFind?.Start();
        public void PauseSearching() => barcodeFind?.Pause();
        public void StopSearching() => barcodeFind?.Stop();
        public void OnResume() { }
        public void OnPause() => barcodeFind?.Pause();
        public void Dispose() { }
        public event EventHandler<FinishButtonTappedEventArgs> FinishButtonTapped;
    }
}
