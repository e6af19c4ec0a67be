// Stand-in for the barcode engine's spark scan: the JNI peers behind SparkScan, its settings,
// feedbacks, scanning modes and the SparkScanView with its settings and toasts. Plain: objects keep
// what is set on them. The licence check (see the core stand-in) refuses every key, so no symbology
// is licensed, no frame is decoded and no barcode is ever reported to the listeners or events.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Spark.Capture;
using Evsanix.DataCapture.Barcode.Spark.Capture.Internals;
using Evsanix.DataCapture.Barcode.Spark.Feedback;
using Evsanix.DataCapture.Barcode.Spark.Feedback.Internal;
using Evsanix.DataCapture.Barcode.Spark.UI;
using Evsanix.DataCapture.Barcode.Spark.UI.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Internal.Engine;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.UI.Style;
using BatchProxies = Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android;
using CoreFeedback = Evsanix.DataCapture.Core.Common.Feedback.Feedback;

namespace Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android
{
    internal sealed class SparkScanProxy(SparkScanSettings settings) : EngineObject<SparkScan>, ISparkScan
    {
        readonly List<ISparkScanListener> listeners = new();
        public SparkScanSettings Settings { get; private set; } = settings;
        public bool Enabled { get; set; } = true;
        /// <summary>
        /// The licence info is built once per proxy, and its symbology list stays empty.
        /// </summary>
        public SparkScanLicenseInfo SparkScanLicenseInfo { get; } = new(new SparkScanLicenseInfoProxy());
        /// <summary>
        /// Only the stored reference is swapped, and the returned task is already complete.
        /// </summary>
        public Task ApplySettingsAsync(SparkScanSettings settings) { Settings = settings; return Task.CompletedTask; }
        public void AddListener(ISparkScanListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }
        public void RemoveListener(ISparkScanListener listener) => listeners.Remove(listener);
        public event EventHandler<SparkScanEventArgs> BarcodeScanned;
        public event EventHandler<SparkScanEventArgs> SessionUpdated;
    }

    /// <summary>No licence is accepted, so no symbology is licensed.</summary>
    internal sealed class SparkScanLicenseInfoProxy : EngineObject<SparkScanLicenseInfo>, ISparkScanLicenseInfo
    {
        public ICollection<Symbology> LicensedSymbologies { get; } = new List<Symbology>();
    }

    internal sealed class SparkScanSettingsProxy : EngineObject<SparkScanSettings>, ISparkScanSettings
    {
        readonly BatchProxies.BarcodeBatchSettingsProxy symbologies = new();
        readonly PropertyBag bag = new();
        public TimeSpan CodeDuplicateFilter { get; set; }
        public ICollection<Symbology> EnabledSymbologies => symbologies.EnabledSymbologies;
        public BatterySavingMode BatterySaving { get; set; } = BatterySavingMode.Auto;
        public ScanIntention ScanIntention { get; set; } = ScanIntention.Smart;
        public SymbologySettings GetSymbologySettings(Symbology symbology) => symbologies.GetSymbologySettings(symbology);
        public void EnableSymbology(Symbology symbology, bool enabled) => symbologies.EnableSymbology(symbology, enabled);
        public void EnableSymbologies(ICollection<Symbology> list) => symbologies.EnableSymbologies(list);
        public void SetProperty(string name, object value) => bag.SetProperty(name, value);
        public object GetProperty(string name) => bag.GetProperty(name);
        public T GetProperty<T>(string name) => bag.GetProperty<T>(name);
        public bool TryGetProperty<T>(string name, out T result) => bag.TryGetProperty(name, out result);
    }
}

namespace Evsanix.DataCapture.Barcode.Spark.Feedback.Platform.Android
{
    internal sealed class SparkScanBarcodeSuccessFeedbackProxy(Color visualFeedbackColor, Brush brush, CoreFeedback feedback)
        : EngineObject<SparkScanBarcodeSuccessFeedback>, ISparkScanBarcodeSuccessFeedback
    {
        public Color VisualFeedbackColor => visualFeedbackColor;
        public Brush Brush => brush;
        public CoreFeedback Feedback => feedback;
    }

    internal sealed class SparkScanBarcodeErrorFeedbackProxy(string message, TimeSpan resumeCapturingDelay, Color visualFeedbackColor, Brush brush, CoreFeedback feedback)
        : EngineObject<SparkScanBarcodeErrorFeedback>, ISparkScanBarcodeErrorFeedback
    {
        public string Message => message;
        public TimeSpan ResumeCapturingDelay => resumeCapturingDelay;
        public Color VisualFeedbackColor => visualFeedbackColor;
        public Brush Brush => brush;
        public CoreFeedback Feedback => feedback;
    }
}

namespace Evsanix.DataCapture.Barcode.Spark.UI.Platform.Android
{
    internal sealed class SparkScanViewSettingsProxy : EngineObject<SparkScanViewSettings>, ISparkScanViewSettings
    {
        public TimeSpan TriggerButtonCollapseTimeout { get; set; } = TimeSpan.FromSeconds(5);
        public ISparkScanScanningMode DefaultScanningMode { get; set; }
        public TorchState DefaultTorchState { get; set; } = TorchState.Off;
        public bool SoundEnabled { get; set; } = true;
        public bool HapticEnabled { get; set; } = true;
        public bool HoldToScanEnabled { get; set; } = true;
        public bool HardwareTriggerEnabled { get; set; }
        public int? HardwareTriggerKeyCode { get; set; }
        public float ZoomFactorOut { get; set; } = 1f;
        public float ZoomFactorIn { get; set; } = 2f;
        public SparkScanToastSettings ToastSettings { get; set; } = new(new SparkScanToastSettingsProxy());
        public bool VisualFeedbackEnabled { get; set; } = true;
        public TimeSpan InactiveStateTimeout { get; set; } = TimeSpan.FromSeconds(10);
        public CameraPosition DefaultCameraPosition { get; set; } = CameraPosition.WorldFacing;
        public SparkScanMiniPreviewSize DefaultMiniPreviewSize { get; set; } = SparkScanMiniPreviewSize.Regular;
        public Brush SmartSelectionCandidateBrush { get; set; }
    }

    internal sealed class SparkScanToastSettingsProxy : EngineObject<SparkScanToastSettings>, ISparkScanToastSettings
    {
        public bool ToastEnabled { get; set; } = true;
        public Color? ToastBackgroundColor { get; set; }
        public Color? ToastTextColor { get; set; }
        public string TargetModeEnabledMessage { get; set; }
        public string TargetModeDisabledMessage { get; set; }
        public string ContinuousModeEnabledMessage { get; set; }
        public string ContinuousModeDisabledMessage { get; set; }
        public string ScanPausedMessage { get; set; }
        public string ZoomedInMessage { get; set; }
        public string ZoomedOutMessage { get; set; }
        public string TorchEnabledMessage { get; set; }
        public string TorchDisabledMessage { get; set; }
        public string UserFacingCameraEnabledMessage { get; set; }
        public string WorldFacingCameraEnabledMessage { get; set; }
    }

    /// <summary>The spark scan view as a plain Android view over its parent; scanning runs up to the refused licence.</summary>
    internal sealed class SparkScanViewProxy : global::Android.Views.View, ISparkScanView
    {
        public SparkScanViewProxy(global::Android.Views.View parentView, DataCaptureContext context, SparkScan sparkScan, SparkScanViewSettings settings)
            : base(parentView?.Context)
        {
            DataCaptureContext = context;
            SparkScan = sparkScan;
            Settings = settings;
        }

        public SparkScanView Owner { get; set; }
        public DataCaptureContext DataCaptureContext { get; }
        public SparkScan SparkScan { get; }
        public SparkScanViewSettings Settings { get; }
        public bool Scanning { get; private set; }
        public string LastToast { get; private set; }
        public ISparkScanFeedbackDelegate Feedback { get; set; }
        public bool BarcodeCountButtonVisible { get; set; }
        public bool BarcodeFindButtonVisible { get; set; }
        public bool TargetModeButtonVisible { get; set; }
        public bool ScanningBehaviorButtonVisible { get; set; }
        public bool TorchControlVisible { get; set; }
        public bool ZoomSwitchControlVisible { get; set; }
        public bool PreviewSizeControlVisible { get; set; }
        public bool CameraSwitchButtonVisible { get; set; }
        public bool TriggerButtonVisible { get; set; } = true;
        public bool PreviewCloseControlVisible { get; set; }
        public Color? ToolbarBackgroundColor { get; set; }
        public Color? ToolbarIconActiveTintColor { get; set; }
        public Color? ToolbarIconInactiveTintColor { get; set; }
        public Color? TriggerButtonCollapsedColor { get; set; }
        public Color? TriggerButtonExpandedColor { get; set; }
        public Color? TriggerButtonAnimationColor { get; set; }
        public Color? TriggerButtonTintColor { get; set; }
        public Bitmap TriggerButtonImage { get; set; }
        /// <summary>
        /// Scanning is only a flag in this stub: StartScanning sets it, and PauseScanning and
        /// OnPause clear it.
        /// </summary>
        public void StartScanning() => Scanning = true;
        public void PauseScanning() => Scanning = false;
        public void OnPause() => Scanning = false;
        public void OnResume() { }
        /// <summary>
        /// ShowToast only records the text in LastToast, and nothing is displayed.
        /// </summary>
        public void ShowToast(string text) => LastToast = text;
        public void Dispose() { }
        public event EventHandler<SparkScanViewEventArgs> BarcodeCountButtonTapped;
        public event EventHandler<SparkScanViewEventArgs> BarcodeFindButtonTapped;
        public event EventHandler<SparkScanViewStateEventArgs> ViewStateChanged;
    }
}

namespace Evsanix.DataCapture.Barcode.Spark.UI
{
    /// <summary>The Java SparkScanScanningBehavior enum: a constant known by its Java name.</summary>
    internal sealed class SparkScanScanningBehaviorProxy(string name) : Java.Lang.Enum
    {
        /// <summary>
        /// Name returns the string given at construction, not a name taken from a Java peer.
        /// </summary>
        public override string Name() => name;
    }

    /// <summary>The Java SparkScanPreviewBehavior enum: a constant known by its Java name.</summary>
    internal sealed class SparkScanPreviewBehaviorProxy(string name) : Java.Lang.Enum
    {
        public override string Name() => name;
    }

    /// <summary>The Java SparkScanScanningMode and its Default and Target kinds: each keeps the two behaviours it is built with.</summary>
    internal abstract class SparkScanScanningModeProxy(SparkScanScanningBehaviorProxy scanningBehavior, SparkScanPreviewBehaviorProxy previewBehavior) : Java.Lang.Object
    {
        public SparkScanScanningBehaviorProxy ScanningBehaviorProxy => scanningBehavior;
        public SparkScanPreviewBehaviorProxy PreviewBehaviorProxy => previewBehavior;

        public sealed class Default(SparkScanScanningBehaviorProxy scanningBehavior, SparkScanPreviewBehaviorProxy previewBehavior)
            : SparkScanScanningModeProxy(scanningBehavior, previewBehavior);

        public sealed class Target(SparkScanScanningBehaviorProxy scanningBehavior, SparkScanPreviewBehaviorProxy previewBehavior)
            : SparkScanScanningModeProxy(scanningBehavior, previewBehavior);
    }
}

namespace Evsanix.DataCapture.Barcode.Extensions.Android
{
    using Evsanix.DataCapture.Barcode.Spark.UI;

    /// <summary>The scanning modes' behaviours to and from their Java enums, matched by name (SINGLE ↔ Single).</summary>
    internal static class SparkScanBehaviorExtensions
    {
        /// <summary>
        /// The public value's name is upper-cased to build the constant, for example Single becomes
        /// "SINGLE", and FromNative parses it back ignoring case.
        /// </summary>
        public static SparkScanScanningBehaviorProxy ToNative(this SparkScanScanningBehavior value) => new(value.ToString().ToUpperInvariant());
        public static SparkScanPreviewBehaviorProxy ToNative(this SparkScanPreviewBehavior value) => new(value.ToString().ToUpperInvariant());
        public static SparkScanScanningBehavior FromNative(this SparkScanScanningBehaviorProxy value) => System.Enum.Parse<SparkScanScanningBehavior>(value.Name(), ignoreCase: true);
        public static SparkScanPreviewBehavior FromNative(this SparkScanPreviewBehaviorProxy value) => System.Enum.Parse<SparkScanPreviewBehavior>(value.Name(), ignoreCase: true);
    }
}

namespace Evsanix.DataCapture.Barcode.Spark.UI.Platform.Android
{
    /// <summary>The engine's layout that hosts the spark scan view inside a MAUI page: a plain coordinator layout here.</summary>
    public class SparkScanCoordinatorLayout(global::Android.Content.Context context) : AndroidX.CoordinatorLayout.Widget.CoordinatorLayout(context)
    {
    }
}
