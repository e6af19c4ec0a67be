// Stand-in for the barcode engine's AR mode: the Java objects behind BarcodeAr's settings, the
// highlights and the BarcodeArView (the AR mode, feedback and view-settings peers are the SDK's own,
// over Java objects the engine lacks), and the Java enums and conversions their peers name. Plain:
// objects keep what is set on them; the view keeps its providers and whether it runs. The licence
// check (see the core stand-in) refuses every key, so no frame is decoded and no barcode is ever
// tracked, highlighted or reported to the listeners.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Ar.Capture;
using Evsanix.DataCapture.Barcode.Ar.Capture.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI.Internals;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Internal.Engine;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Style;
using BatchProxies = Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android
{
    internal sealed class BarcodeArSettingsProxy : EngineObject<BarcodeArSettings>, IBarcodeArSettings
    {
        readonly BatchProxies.BarcodeBatchSettingsProxy symbologies = new();
        readonly PropertyBag bag = new();
        public bool ExpectsOnlyUniqueBarcodes { get; set; }
        public ICollection<Symbology> EnabledSymbologies => symbologies.EnabledSymbologies;
        public SymbologySettings GetSymbologySettings(Symbology symbology) => symbologies.GetSymbologySettings(symbology);
        public void EnableSymbologies(ICollection<Symbology> list) => symbologies.EnableSymbologies(list);
        public void EnableSymbology(Symbology symbology, bool enabled) => symbologies.EnableSymbology(symbology, enabled);
        public void SetProperty(string name, object value) => bag.SetProperty(name, value);
        public object GetProperty(string name) => bag.GetProperty(name);
        public T GetProperty<T>(string name) => bag.GetProperty<T>(name);
        public bool TryGetProperty<T>(string name, out T result) => bag.TryGetProperty(name, out result);
    }
}

namespace Evsanix.DataCapture.Barcode.Ar.UI.Platform.Android
{
    internal sealed class BarcodeArHighlightProxy(Data.Barcode barcode, Brush brush, float size)
        : EngineObject<BarcodeArCircleHighlight>, IBarcodeArCircleHighlight, IBarcodeArRectangleHighlight
    {
        public Data.Barcode Barcode => barcode;
        public Brush Brush { get; set; } = brush;
        public EvsanixIcon Icon { get; set; }
        public float Size { get; set; } = size;
        BarcodeArRectangleHighlight Common.Internals.IOwnedBy<BarcodeArRectangleHighlight>.Owner { get; set; }
    }

    /// <summary>The AR view as a plain Android view over its parent: it keeps its providers and run state.</summary>
    internal sealed class BarcodeArViewProxy : global::Android.Views.View, IBarcodeArView
    {
        public BarcodeArViewProxy(global::Android.Views.View parentView, BarcodeAr barcodeAr, DataCaptureContext context, BarcodeArViewSettings settings, CameraSettings cameraSettings)
            : base(parentView?.Context)
        {
            BarcodeAr = barcodeAr;
            Settings = settings;
            CameraSettings = cameraSettings;
        }

        public BarcodeArView Owner { get; set; }
        public BarcodeAr BarcodeAr { get; }
        public BarcodeArViewSettings Settings { get; }
        public CameraSettings CameraSettings { get; }
        public bool Running { get; private set; }
        public IBarcodeArHighlightProvider HighlightProvider { get; set; }
        public IBarcodeArAnnotationProvider AnnotationProvider { get; set; }
        public bool ShouldShowTorchControl { get; set; }
        public bool ShouldShowZoomControl { get; set; }
        public bool ShouldShowCameraSwitchControl { get; set; }
        public Anchor TorchControlPosition { get; set; } = Anchor.TopLeft;
        public Anchor ZoomControlPosition { get; set; } = Anchor.BottomRight;
        public Anchor CameraSwitchControlPosition { get; set; } = Anchor.TopRight;
        public void Start() => Running = true;
        public void Stop() => Running = false;
        public void Pause() => Running = false;
        public void Reset() { }
        public void OnResume() { }
        public void OnPause() => Running = false;
        public void Dispose() { }
        public event EventHandler<HighlightForBarcodeTappedEventArgs> HighlightForBarcodeTapped;
    }
}

namespace Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android
{
    /// <summary>The Java enum of the circle highlight's presets, as the view defaults take it.</summary>
    internal sealed class BarcodeArCircleHighlightPresetProxy : Java.Lang.Enum { }
}
