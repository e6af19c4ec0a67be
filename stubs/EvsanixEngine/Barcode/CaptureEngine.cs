// Stand-in for the barcode engine's single-barcode capture: the JNI peers behind BarcodeCapture,
// its settings, feedback and overlay, symbology descriptions and ArUco dictionaries. Plain: objects
// keep what is set on them. The licence check (see the core stand-in) refuses every key, so no frame
// is decoded and no barcode is ever reported to the listeners or events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Capture.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Data.Internals;
using Evsanix.DataCapture.Barcode.Feedback;
using Evsanix.DataCapture.Barcode.Feedback.Internals;
using Evsanix.DataCapture.Barcode.UI.Overlay;
using Evsanix.DataCapture.Barcode.UI.Overlay.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Area;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Internal.Engine;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Viewfinder;
using Range = Evsanix.DataCapture.Barcode.Data.Range;
using BatchProxies = Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Capture.Platform.Android
{
    internal sealed class BarcodeCaptureProxy(DataCaptureContext context, BarcodeCaptureSettings settings) : EngineObject<BarcodeCapture>, IBarcodeCapture
    {
        readonly List<IBarcodeCaptureListener> listeners = new();
        public DataCaptureContext Context => context;
        public BarcodeCaptureSettings Settings { get; private set; } = settings;
        public bool Enabled { get; set; } = true;
        public PointWithUnit? PointOfInterest { get; set; }
        public BarcodeCaptureFeedback Feedback { get; set; } = BarcodeCaptureFeedback.DefaultFeedback;
        public PlatformSafeWrapper<IDataCaptureMode> GetPlatformSafeWrapper() => new(this);
        public Task ApplySettingsAsync(BarcodeCaptureSettings settings) { Settings = settings; return Task.CompletedTask; }
        public void AddListener(IBarcodeCaptureListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }
        public void RemoveListener(IBarcodeCaptureListener listener) => listeners.Remove(listener);
        public event EventHandler<BarcodeCaptureEventArgs> BarcodeScanned;
        public event EventHandler<BarcodeCaptureEventArgs> SessionUpdated;
    }

    internal sealed class BarcodeCaptureSettingsProxy : EngineObject<BarcodeCaptureSettings>, IBarcodeCaptureSettings
    {
        readonly BatchProxies.BarcodeBatchSettingsProxy symbologies = new();
        readonly PropertyBag bag = new();
        public SymbologySettings GetSymbologySettings(Symbology symbology) => symbologies.GetSymbologySettings(symbology);
        public ICollection<Symbology> EnabledSymbologies => symbologies.EnabledSymbologies;
        public void EnableSymbology(Symbology symbology, bool enabled) => symbologies.EnableSymbology(symbology, enabled);
        public void EnableSymbologies(ICollection<Symbology> list) => symbologies.EnableSymbologies(list);
        public void EnableSymbologies(CompositeType compositeTypes) => EnabledCompositeTypes |= compositeTypes;
        public CompositeType EnabledCompositeTypes { get; set; }
        public TimeSpan CodeDuplicateFilter { get; set; }
        public ILocationSelection LocationSelection { get; set; }
        public BatterySavingMode BatterySaving { get; set; } = BatterySavingMode.Auto;
        public ScanIntention ScanIntention { get; set; } = ScanIntention.Smart;
        public void SetProperty(string name, object value) => bag.SetProperty(name, value);
        public object GetProperty(string name) => bag.GetProperty(name);
        public T GetProperty<T>(string name) => bag.GetProperty<T>(name);
        public bool TryGetProperty<T>(string name, out T result) => bag.TryGetProperty(name, out result);
    }

    internal sealed class BarcodeCaptureFeedbackProxy : EngineObject<BarcodeCaptureFeedback>, IBarcodeCaptureFeedback, IBarcodeCaptureFeedbackStatic
    {
        public Core.Common.Feedback.Feedback Success { get; set; } = Core.Common.Feedback.Feedback.DefaultFeedback;
        public BarcodeCaptureFeedback GetDefaultFeedback() => new(new BarcodeCaptureFeedbackProxy());
    }

    internal sealed class BarcodeCaptureOverlayProxy : EngineObject<BarcodeCaptureOverlay>, IBarcodeCaptureOverlay
    {
        readonly PropertyBag bag = new();
        public BarcodeCaptureOverlayProxy(DataCaptureView view) => view?.AddOverlay(this);
        public IViewfinder Viewfinder { get; set; }
        public Brush Brush { get; set; } = BarcodeCaptureOverlay.DefaultBrush;
        public bool ShouldShowScanAreaGuides { get; set; }
        public PlatformSafeWrapper<IDataCaptureOverlay> GetPlatformSafeWrapper() => new(this);
        public void SetProperty(string name, object value) => bag.SetProperty(name, value);
    }

    /// <summary>Describes a symbology by its enum name; every symbology is available to the engine.</summary>
    internal sealed class SymbologyDescriptionProxy(Symbology symbology) : EngineObject<SymbologyDescription>, ISymbologyDescription, ISymbologyDescriptionStatic
    {
        public static SymbologyDescriptionProxy FromIdentifier(string identifier) =>
            new(Enum.GetValues<Symbology>().First(s => string.Equals(s.ToString(), identifier, StringComparison.OrdinalIgnoreCase)));
        public string Identifier => symbology.ToString().ToLowerInvariant();
        public string ReadableName => symbology.ToString();
        public Range ActiveSymbolCountRange => Range.Empty;
        public Range DefaultSymbolCountRange => Range.Empty;
        public ICollection<string> SupportedExtensions { get; } = new List<string>();
        public Symbology Symbology => symbology;
        public bool IsAvailable => true;
        public bool IsColorInvertible => false;
        public ICollection<SymbologyDescription> GetAll() => Enum.GetValues<Symbology>().Select(s => new SymbologyDescription(s)).ToList();
    }

    /// <summary>A dictionary of square markers: a preset's, or the markers of one size that it is made with.</summary>
    internal sealed class ArucoDictionaryProxy(ArucoDictionaryPreset? preset, int markerSize, IList<ArucoMarker> markers)
        : EngineObject<ArucoDictionary>, IArucoDictionary
    {
        public ArucoDictionaryPreset? Preset => preset;
        public int MarkerSize => markerSize;
        public IList<ArucoMarker> Markers => markers;
    }

    internal sealed class ArucoMarkerProxy(int size, byte[] data) : EngineObject<ArucoMarker>, IArucoMarker
    {
        public int Size => size;
        public byte[] Data => data;
    }
}

namespace Evsanix.DataCapture.Barcode.Data.Platform.Android
{
    /// <summary>The Java Symbology enum: a constant known by its Java name, one object each, under a Java reference of its own.</summary>
    internal sealed class Symbology : Java.Lang.Enum
    {
        readonly string name;
        public Symbology(string name) { this.name = name; Handle = global::Android.Runtime.JNIEnv.NewLocalRef(this); }
        public override string Name() => name;
    }

    /// <summary>The Java EnumSet of checksums that symbology settings pass: it holds the checksums it is built with.</summary>
    internal sealed class ChecksumSet(Checksum checksums) : Java.Util.EnumSet
    {
        public Checksum Checksums => checksums;
    }
}

namespace Evsanix.DataCapture.Barcode.Extensions.Android
{
    using JavaSymbology = Evsanix.DataCapture.Barcode.Data.Platform.Android.Symbology;
    using ChecksumSet = Evsanix.DataCapture.Barcode.Data.Platform.Android.ChecksumSet;

    /// <summary>Symbologies and checksums to and from their Java forms; symbologies are matched by name (EAN13_UPCA ↔ Ean13Upca).</summary>
    internal static class SymbologyExtensions
    {
        static readonly System.Collections.Concurrent.ConcurrentDictionary<string, JavaSymbology> constants = new();
        public static JavaSymbology ToNative(this Symbology symbology) => constants.GetOrAdd(symbology.ToString().ToUpperInvariant(), name => new(name));
        public static Symbology FromNative(this JavaSymbology symbology) => Enum.Parse<Symbology>(symbology.Name().Replace("_", ""), ignoreCase: true);
        public static Java.Util.EnumSet ToNative(this Checksum checksums) => new ChecksumSet(checksums);
        public static Checksum FromChecksumNative(this Java.Util.EnumSet checksums) => (checksums as ChecksumSet)?.Checksums ?? Checksum.None;
    }
}
