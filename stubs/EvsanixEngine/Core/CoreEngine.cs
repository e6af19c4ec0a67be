// Stand-in for the barcode engine's core: the Java SDK and native decoder behind the core JNI peers
// (DataCaptureContextProxy and its builder, DataCaptureContextSettingsProxy, CameraProxy, CameraSettingsProxy,
// DataCaptureViewProxy, BrushProxy) and the device's platform check. Plain: objects keep what is set
// on them. The licence check stays in force: no key is accepted, so every context reports an invalid
// licence through its status (StatusChanged, IDataCaptureContextListener.OnStatusChanged) and no frame
// is ever processed.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Capture.Internals;
using Evsanix.DataCapture.Core.Common;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.License;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.Source.Internals;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Control;
using Evsanix.DataCapture.Core.UI.Gestures;
using Evsanix.DataCapture.Core.UI.Internals;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Style.Internals;

namespace Evsanix.DataCapture.Core.Internal.Engine
{
    /// <summary>The engine's licence check: this stand-in holds no valid key and accepts none.</summary>
    internal static class LicenseCheck
    {
        internal const int InvalidLicenseKeyCode = 0x0A01;

        internal static ContextStatus Verify(string licenseKey) =>
            new ContextStatus(InvalidLicenseKeyCode, string.IsNullOrEmpty(licenseKey)
                ? "No licence key was given."
                : "The licence key is invalid: this engine accepts no key, so no frame is processed.", false);
    }

    /// <summary>The device's platform answer: the stand-in device is the Android platform.</summary>
    internal sealed class DevicePlatformChecker : IPlatformChecker
    {
        public bool IsSupported => true;
    }

    /// <summary>A property bag as the engine's settings objects keep them.</summary>
    internal class PropertyBag
    {
        readonly Dictionary<string, object> properties = new();

        public void SetProperty(string name, object value) => properties[name] = value;

        public object GetProperty(string name) => properties.TryGetValue(name, out var v) ? v : null;

        public T GetProperty<T>(string name) => properties.TryGetValue(name, out var v) && v is T t ? t : default;

        public bool TryGetProperty<T>(string name, out T result)
        {
            if (properties.TryGetValue(name, out var v) && v is T t) { result = t; return true; }
            result = default;
            return false;
        }
    }
}

namespace Evsanix.DataCapture.Core.Capture.Platform.Android
{
    using Evsanix.DataCapture.Core.Internal.Engine;

    /// <summary>A context builder: keeps the device name, external id and settings; its contexts go through the same licence check.</summary>
    internal sealed class DataCaptureContextBuilderProxy(string licenseKey) : Java.Lang.Object, IDataCaptureContextBuilder
    {
        public DataCaptureContextBuilder Owner { get; set; }
        public string DeviceNameValue { get; private set; }
        public string ExternalIdValue { get; private set; }
        public DataCaptureContextSettings SettingsValue { get; private set; }
        public IDataCaptureContextBuilder DeviceName(string deviceName) { DeviceNameValue = deviceName; return this; }
        public IDataCaptureContextBuilder ExternalId(string externalId) { ExternalIdValue = externalId; return this; }
        public IDataCaptureContextBuilder Settings(DataCaptureContextSettings settings) { SettingsValue = settings; return this; }
        public IDataCaptureContext Build() => new DataCaptureContextProxy(licenseKey);
    }

    public sealed class DataCaptureContextProxy : Java.Lang.Object, IDataCaptureContext
    {
        readonly List<IDataCaptureContextListener> listeners = new();
        readonly List<IDataCaptureContextFrameListener> frameListeners = new();
        readonly List<IDataCaptureMode> modes = new();
        readonly ContextStatus status;

        public DataCaptureContextProxy(string licenseKey)
        {
            status = LicenseCheck.Verify(licenseKey);
        }

        public DataCaptureContext Owner { get; set; }

        public IFrameSource FrameSource { get; private set; }

        /// <summary>Null: the key was refused, so there is no licence to describe.</summary>
        public LicenseInfo LicenseInfo => status.IsValid ? new LicenseInfo() : null;

        public async Task SetFrameSourceAsync(IFrameSource frameSource)
        {
            var old = FrameSource;
            FrameSource = frameSource;
            if (old != frameSource && old != null) await old.SwitchToDesiredStateAsync(FrameSourceState.Off);
            FrameSourceChanged?.Invoke(this, new FrameSourceChangedEventArgs(Owner, frameSource));
            foreach (var l in listeners.ToArray()) l.OnFrameSourceChanged(Owner, frameSource);
            ReportStatus();
        }

        /// <summary>A new listener hears the current status at once, as the engine reports it on attach.</summary>
        public void AddListener(IDataCaptureContextListener listener)
        {
            if (listeners.Contains(listener)) return;
            listeners.Add(listener);
            listener.OnStatusChanged(Owner, status);
        }

        public void RemoveListener(IDataCaptureContextListener listener) => listeners.Remove(listener);

        public void AddFrameListener(IDataCaptureContextFrameListener listener) { if (!frameListeners.Contains(listener)) frameListeners.Add(listener); }

        public void RemoveFrameListener(IDataCaptureContextFrameListener listener) => frameListeners.Remove(listener);

        public void AddMode(IDataCaptureMode mode)
        {
            if (modes.Contains(mode)) return;
            modes.Add(mode);
            (mode.GetPlatformSafeWrapper().Implementation as IDataCaptureModeProxy)?.SetContext(Owner);
            ModeAdded?.Invoke(this, new ModeChangedEventArgs(Owner, mode));
            foreach (var l in listeners.ToArray()) l.OnModeAdded(Owner, mode);
            ReportStatus();
        }

        public void SetMode(IDataCaptureMode mode)
        {
            RemoveAllModes();
            AddMode(mode);
        }

        public void RemoveMode(IDataCaptureMode mode)
        {
            if (!modes.Remove(mode)) return;
            (mode.GetPlatformSafeWrapper().Implementation as IDataCaptureModeProxy)?.SetContext(null);
            ModeRemoved?.Invoke(this, new ModeChangedEventArgs(Owner, mode));
            foreach (var l in listeners.ToArray()) l.OnModeRemoved(Owner, mode);
        }

        public void RemoveAllModes()
        {
            foreach (var m in modes.ToArray()) RemoveMode(m);
        }

        public void RemoveCurrentMode()
        {
            if (modes.Count > 0) RemoveMode(modes[^1]);
        }

        public void Release() => RemoveAllModes();

        public void ApplySettings(DataCaptureContextSettings settings) { }

        /// <summary>The engine checks the licence whenever work is set up; it raises the refusal again.</summary>
        void ReportStatus()
        {
            StatusChanged?.Invoke(this, new StatusChangedEventArgs(Owner, status));
            foreach (var l in listeners.ToArray()) l.OnStatusChanged(Owner, status);
        }

        public event EventHandler<FrameProcessingEventArgs> FrameProcessingFinished;
        public event EventHandler<FrameProcessingEventArgs> FrameProcessingStarted;
        public event EventHandler<FrameSourceChangedEventArgs> FrameSourceChanged;
        public event EventHandler<ModeChangedEventArgs> ModeAdded;
        public event EventHandler<ModeChangedEventArgs> ModeRemoved;
        public event EventHandler<StatusChangedEventArgs> StatusChanged;
    }

    internal sealed class DataCaptureContextSettingsProxy : Java.Lang.Object, IDataCaptureContextSettings
    {
        readonly PropertyBag bag = new();
        public DataCaptureContextSettings Owner { get; set; }
        public object GetProperty(string name) => bag.GetProperty(name);
        public void SetProperty(string name, object value) => bag.SetProperty(name, value);
        public T GetProperty<T>(string name) => bag.GetProperty<T>(name);
        public bool TryGetProperty<T>(string name, out T result) => bag.TryGetProperty(name, out result);
    }
}

namespace Evsanix.DataCapture.Core.Source.Platform.Android
{
    using Evsanix.DataCapture.Core.Internal.Engine;

    /// <summary>A camera that changes state on request and keeps the settings applied to it; it has no sensor, so it outputs no frames.</summary>
    internal sealed class CameraProxy : Java.Lang.Object, ICamera
    {
        readonly List<IFrameSourceListener> listeners = new();
        readonly List<ITorchListener> torchListeners = new();
        TorchState torch = TorchState.Off;

        public CameraProxy(Source.CameraPosition position, CameraSettings settings = null) { Position = position; Settings = settings; }

        public Camera Owner { get; set; }
        public Source.FrameSourceState DesiredState { get; private set; } = Source.FrameSourceState.Off;
        public Source.FrameSourceState CurrentState { get; private set; } = Source.FrameSourceState.Off;
        public Source.CameraPosition Position { get; }
        public CameraSettings Settings { get; private set; }
        public bool TorchAvailable => false;

        public TorchState DesiredTorchState
        {
            get => torch;
            set
            {
                if (torch == value) return;
                torch = value;
                TorchStateChanged?.Invoke(this, new TorchEventArgs(value));
                foreach (var l in torchListeners.ToArray()) l.OnTorchStateChanged(value);
            }
        }

        public Task ApplySettingsAsync(CameraSettings settings) { Settings = settings; return Task.CompletedTask; }

        public void AddListener(IFrameSourceListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }
        public void RemoveListener(IFrameSourceListener listener) => listeners.Remove(listener);
        public void AddTorchListener(ITorchListener listener) { if (!torchListeners.Contains(listener)) torchListeners.Add(listener); }
        public void RemoveTorchListener(ITorchListener listener) => torchListeners.Remove(listener);

        public Task<bool> SwitchToDesiredStateAsync(Source.FrameSourceState state)
        {
            DesiredState = state;
            if (CurrentState != state)
            {
                CurrentState = state;
                StateChanged?.Invoke(this, new FrameSourceStateChangedEventArgs(Owner, state));
                foreach (var l in listeners.ToArray()) l.OnStateChanged(Owner, state);
            }
            return Task.FromResult(true);
        }

        public event EventHandler<FrameOutputEventArgs> FrameOutput;
        public event EventHandler<FrameSourceStateChangedEventArgs> StateChanged;
        public event EventHandler<TorchEventArgs> TorchStateChanged;
    }

    internal sealed class CameraSettingsProxy : Java.Lang.Object, ICameraSettings
    {
        readonly PropertyBag bag = new();
        public CameraSettings Owner { get; set; }
        public VideoResolution PreferredResolution { get; set; } = VideoResolution.Auto;
        public float ZoomFactor { get; set; } = 1f;
        public bool ShouldPreferSmoothAutoFocus { get; set; }
        public FocusGestureStrategy FocusGestureStrategy { get; set; } = FocusGestureStrategy.ManualUntilCapture;
        public float ZoomGestureZoomFactor { get; set; } = 2f;
        public void SetProperty(string name, object value) => bag.SetProperty(name, value);
        public object GetProperty(string name) => bag.GetProperty(name);
        public T GetProperty<T>(string name) => bag.GetProperty<T>(name);
        public bool TryGetProperty<T>(string name, out T result) => bag.TryGetProperty(name, out result);
    }
}

namespace Evsanix.DataCapture.Core.UI.Platform.Android
{
    using Evsanix.DataCapture.Core.Internal.Engine;

    /// <summary>The camera preview view: keeps its settings, overlays, listeners and controls.</summary>
    public sealed class DataCaptureViewProxy : global::Android.Views.View, IDataCaptureView
    {
        readonly PropertyBag bag = new();
        readonly List<IDataCaptureOverlay> overlays = new();
        readonly List<IDataCaptureViewListener> listeners = new();
        readonly List<IControl> controls = new();

        public DataCaptureViewProxy(DataCaptureContext context) : base(global::Android.App.Application.Context)
        {
            DataCaptureContext = context;
        }

        public DataCaptureView Owner { get; set; }
        public DataCaptureContext DataCaptureContext { get; set; }
        public PointWithUnit PointOfInterest { get; set; } = new(new FloatWithUnit(0.5f, MeasureUnit.Fraction), new FloatWithUnit(0.5f, MeasureUnit.Fraction));
        public MarginsWithUnit ScanAreaMargins { get; set; }
        public PointWithUnit LogoOffset { get; set; }
        public Anchor LogoAnchor { get; set; } = Anchor.BottomRight;
        public LogoStyle LogoStyle { get; set; }
        public IFocusGesture FocusGesture { get; set; }
        public IZoomGesture ZoomGesture { get; set; }
        public IReadOnlyList<IDataCaptureOverlay> Overlays => overlays;

        public event EventHandler<DataCaptureViewEventArgs> SizeChanged;

        public void AddOverlay(IDataCaptureOverlay overlay) { if (!overlays.Contains(overlay)) overlays.Add(overlay); }
        public void RemoveOverlay(IDataCaptureOverlay overlay) => overlays.Remove(overlay);
        public void AddListener(IDataCaptureViewListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }
        public void RemoveListener(IDataCaptureViewListener listener) => listeners.Remove(listener);
        public void AddControl(IControl control) { if (!controls.Contains(control)) controls.Add(control); }
        public void RemoveControl(IControl control) => controls.Remove(control);

        /// <summary>The preview shows frames unscaled, so frame and view coordinates are the same.</summary>
        public Point MapFramePointToView(Point point) => point;
        public Quadrilateral MapFrameQuadrilateralToView(Quadrilateral quadrilateral) => quadrilateral;
        public void SetProperty(string name, object value) => bag.SetProperty(name, value);
    }
}

namespace Evsanix.DataCapture.Core.UI.Style.Platform.Android
{
    public sealed class BrushProxy : Java.Lang.Object, IBrush
    {
        public BrushProxy(Color fillColor, Color strokeColor, float strokeWidth)
        {
            FillColor = fillColor;
            StrokeColor = strokeColor;
            StrokeWidth = strokeWidth;
        }

        public Brush Owner { get; set; }
        public Color FillColor { get; }
        public Color StrokeColor { get; }
        public float StrokeWidth { get; }
    }
}
