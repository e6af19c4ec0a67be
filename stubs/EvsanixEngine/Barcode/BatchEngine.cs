// Stand-in for the barcode engine's batch (tracking) mode: the Java SDK and native decoder behind the
// JNI peers BarcodeBatchProxy, BarcodeBatchSettingsProxy, the Java SymbologySettings (EngineSymbologySettingsProxy), BarcodeBatchBasicOverlayProxy
// (with its default brushes) and BarcodeBatchAdvancedOverlayProxy. Plain: objects keep what is set on them. The engine's licence
// check is in force (see the core stand-in): no key is accepted, so no frame is decoded and no session
// is ever reported to the listeners.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Batch.Capture;
using Evsanix.DataCapture.Barcode.Batch.Capture.Internals;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Batch.UI.Overlay;
using Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Internals;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Internal.Engine;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android
{
    internal sealed class BarcodeBatchProxy : Java.Lang.Object, IBarcodeBatch
    {
        readonly List<IBarcodeBatchListener> listeners = new();

        public BarcodeBatchProxy(DataCaptureContext context, BarcodeBatchSettings settings)
        {
            Context = context;
            Settings = settings;
        }

        public BarcodeBatch Owner { get; set; }
        public bool Enabled { get; set; } = true;
        public DataCaptureContext Context { get; }
        public BarcodeBatchSettings Settings { get; private set; }

        public PlatformSafeWrapper<IDataCaptureMode> GetPlatformSafeWrapper() => new(this);

        public Task ApplySettingsAsync(BarcodeBatchSettings settings)
        {
            Settings = settings;
            return Task.CompletedTask;
        }

        public void AddListener(IBarcodeBatchListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }
        public void RemoveListener(IBarcodeBatchListener listener) => listeners.Remove(listener);

        public event EventHandler<BarcodeBatchEventArgs> SessionUpdated;
    }

    internal sealed class BarcodeBatchSettingsProxy : Java.Lang.Object, IBarcodeBatchSettings
    {
        readonly PropertyBag bag = new();
        readonly Dictionary<Symbology, SymbologySettings> symbologies = new();

        public BarcodeBatchSettings Owner { get; set; }

        public SymbologySettings GetSymbologySettings(Symbology symbology)
        {
            if (!symbologies.TryGetValue(symbology, out var settings))
            {
                settings = new SymbologySettings(new EngineSymbologySettingsProxy(symbology));
                symbologies[symbology] = settings;
            }
            return settings;
        }

        public ICollection<Symbology> EnabledSymbologies
        {
            get
            {
                var enabled = new HashSet<Symbology>();
                foreach (var pair in symbologies) if (pair.Value.Enabled) enabled.Add(pair.Key);
                return enabled;
            }
        }

        public void EnableSymbologies(ICollection<Symbology> symbologies)
        {
            foreach (var s in symbologies) EnableSymbology(s, true);
        }

        public void EnableSymbology(Symbology symbology, bool enabled) => GetSymbologySettings(symbology).Enabled = enabled;
        public void SetProperty(string name, object value) => bag.SetProperty(name, value);
        public object GetProperty(string name) => bag.GetProperty(name);
        public T GetProperty<T>(string name) => bag.GetProperty<T>(name);
        public bool TryGetProperty<T>(string name, out T result) => bag.TryGetProperty(name, out result);
    }

    /// <summary>Stands in for the Java SymbologySettings behind the SDK's SymbologySettingsProxy peer: it keeps one symbology's options.</summary>
    internal sealed class EngineSymbologySettingsProxy : Java.Lang.Object, ISymbologySettings
    {
        readonly HashSet<string> extensions = new();

        public EngineSymbologySettingsProxy(Symbology symbology) { Symbology = symbology; }

        public SymbologySettings Owner { get; set; }
        public Symbology Symbology { get; }
        public bool Enabled { get; set; }
        public bool ColorInvertedEnabled { get; set; }
        public Checksum Checksums { get; set; }
        public ICollection<string> EnabledExtensions => extensions;
        public ICollection<short> ActiveSymbolCounts { get; set; } = new HashSet<short>();

        public void SetExtensionEnabled(string extension, bool enabled)
        {
            if (enabled) extensions.Add(extension); else extensions.Remove(extension);
        }

        public bool IsExtensionEnabled(string extension) => extensions.Contains(extension);
    }
}

namespace Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android
{
    internal sealed class BarcodeBatchBasicOverlayProxy : Java.Lang.Object, IBarcodeBatchBasicOverlay
    {
        readonly Dictionary<int, Brush> brushes = new();

        public BarcodeBatchBasicOverlayProxy(BarcodeBatch barcodeBatch, DataCaptureView view, BarcodeBatchBasicOverlayStyle style)
        {
            BarcodeBatch = barcodeBatch;
            Style = style;
            view?.AddOverlay(new PlatformOverlay(this));
        }

        public BarcodeBatchBasicOverlay Owner { get; set; }
        public BarcodeBatch BarcodeBatch { get; }
        public IBarcodeBatchBasicOverlayListener Listener { get; set; }
        public Brush Brush { get; set; }
        public BarcodeBatchBasicOverlayStyle Style { get; }
        public bool ShouldShowScanAreaGuides { get; set; }
        public PlatformSafeWrapper<IDataCaptureOverlay> GetPlatformSafeWrapper() => new(this);
        public void SetBrushForTrackedBarcode(TrackedBarcode trackedBarcode, Brush brush) => brushes[trackedBarcode.Identifier] = brush;
        public void ClearTrackedBarcodeBrushes() => brushes.Clear();
    }

    internal sealed class BarcodeBatchAdvancedOverlayProxy : Java.Lang.Object, IBarcodeBatchAdvancedOverlay
    {
        readonly Dictionary<int, global::Android.Views.View> views = new();
        readonly Dictionary<int, Anchor> anchors = new();
        readonly Dictionary<int, PointWithUnit> offsets = new();

        public BarcodeBatchAdvancedOverlayProxy(BarcodeBatch barcodeBatch, DataCaptureView view)
        {
            BarcodeBatch = barcodeBatch;
            view?.AddOverlay(new PlatformOverlay(this));
        }

        public BarcodeBatchAdvancedOverlay Owner { get; set; }
        public BarcodeBatch BarcodeBatch { get; }
        public IBarcodeBatchAdvancedOverlayListener Listener { get; set; }
        public bool ShouldShowScanAreaGuides { get; set; }
        public PlatformSafeWrapper<IDataCaptureOverlay> GetPlatformSafeWrapper() => new(this);
        public void SetViewForTrackedBarcode(TrackedBarcode trackedBarcode, global::Android.Views.View view) => views[trackedBarcode.Identifier] = view;
        public void SetAnchorForTrackedBarcode(TrackedBarcode trackedBarcode, Anchor anchor) => anchors[trackedBarcode.Identifier] = anchor;
        public void SetOffsetForTrackedBarcode(TrackedBarcode trackedBarcode, PointWithUnit offset) => offsets[trackedBarcode.Identifier] = offset;
        public void ClearTrackedBarcodeViews() { views.Clear(); anchors.Clear(); offsets.Clear(); }
    }

    /// <summary>The engine's default brush per basic-overlay style: an outline in the engine's accent colour.</summary>
    internal sealed class BarcodeBatchBasicOverlayStaticProxy : IBarcodeBatchBasicOverlayStatic
    {
        public Brush GetDefaultBrushForStyle(BarcodeBatchBasicOverlayStyle style) => style == BarcodeBatchBasicOverlayStyle.Dot
            ? new Brush(global::Android.Graphics.Color.FromArgb(unchecked((int)0xFF2EC1CE)), global::Android.Graphics.Color.Transparent, 0f)
            : new Brush(global::Android.Graphics.Color.Transparent, global::Android.Graphics.Color.FromArgb(unchecked((int)0xFF2EC1CE)), 2f);
    }

    /// <summary>How an overlay made with a view sits in that view's overlay list.</summary>
    internal sealed class PlatformOverlay(IDataCaptureOverlay overlay) : IDataCaptureOverlay
    {
        public PlatformSafeWrapper<IDataCaptureOverlay> GetPlatformSafeWrapper() => new(overlay);
    }
}
