// Stand-in for the engine's view parts behind the core API layer: the controls (torch, zoom, macro
// mode), gestures, viewfinders, icons, the Java scan-area selection, FloatWithUnit and CameraPosition, and the image frame source. Plain: each
// keeps what is set on it; the image source changes state on request but, as the licence check
// refuses every key, no frame of it is ever processed.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Area;
using Evsanix.DataCapture.Core.Area.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.Source.Internals;
using Evsanix.DataCapture.Core.UI.Control;
using Evsanix.DataCapture.Core.UI.Control.Internals;
using Evsanix.DataCapture.Core.UI.Gestures;
using Evsanix.DataCapture.Core.UI.Gestures.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Icon.Internals;
using Evsanix.DataCapture.Core.UI.Icon.Platform.Android;
using Evsanix.DataCapture.Core.UI.Viewfinder;
using Evsanix.DataCapture.Core.UI.Viewfinder.Internals;

namespace Evsanix.DataCapture.Core.Internal.Engine
{
    /// <summary>Base of the plain engine objects: a Java peer with an owner and nothing to release.</summary>
    public abstract class EngineObject<T> : Java.Lang.Object, IOwnedBy<T> where T : class
    {
        public T Owner { get; set; }
    }

    internal sealed class PlatformFeature<T>(T feature, bool supported) : IPlatformSpecificFeature<T> where T : class
    {
        public bool IsPlatformFeatureSupported => supported;
        public T Feature => feature;
    }

    internal sealed class TorchSwitchControlProxy : EngineObject<TorchSwitchControl>, ITorchSwitchControl
    {
        public Bitmap TorchOffImage { get; set; }
        public Bitmap TorchOffPressedImage { get; set; }
        public Bitmap TorchOnImage { get; set; }
        public Bitmap TorchOnPressedImage { get; set; }
    }

    internal sealed class ZoomSwitchControlProxy : EngineObject<ZoomSwitchControl>, IZoomSwitchControl
    {
        public Bitmap ZoomedOutImage { get; set; }
        public Bitmap ZoomedOutPressedImage { get; set; }
        public Bitmap ZoomedInImage { get; set; }
        public Bitmap ZoomedInPressedImage { get; set; }
    }

    internal sealed class MacroModeControlProxy : EngineObject<MacroModeControl>, IMacroModeControl
    {
        public Bitmap AutoImage { get; set; }
        public Bitmap OffImage { get; set; }
        public Bitmap OnImage { get; set; }
        public string AccessibilityLabelWhenAuto { get; set; }
        public string AccessibilityHintWhenAuto { get; set; }
        public string AccessibilityLabelWhenOff { get; set; }
        public string AccessibilityHintWhenOff { get; set; }
        public string AccessibilityLabelWhenOn { get; set; }
        public string AccessibilityHintWhenOn { get; set; }
    }

    internal sealed class SwipeToZoomProxy : EngineObject<SwipeToZoom>, ISwipeToZoom { }

    internal sealed class TapToFocusProxy : EngineObject<TapToFocus>, ITapToFocus { }

    internal sealed class AimerViewfinderProxy : EngineObject<AimerViewfinder>, IAimerViewfinder
    {
        public Color FrameColor { get; set; } = Color.FromArgb(unchecked((int)0xFFFFFFFF));
        public Color DotColor { get; set; } = Color.FromArgb(unchecked((int)0xCCFFFFFF));
        public PlatformSafeWrapper<IViewfinder> GetPlatformSafeWrapper() => new(this);
    }

    internal sealed class RectangularViewfinderProxy(RectangularViewfinderStyle style, RectangularViewfinderLineStyle lineStyle)
        : EngineObject<RectangularViewfinder>, IRectangularViewfinder
    {
        public RectangularViewfinderStyle Style => style;
        public RectangularViewfinderLineStyle LineStyle => lineStyle;
        public Color Color { get; set; } = Color.FromArgb(unchecked((int)0xFFFFFFFF));
        public Color DisabledColor { get; set; } = Color.Transparent;
        public float Dimming { get; set; }
        public float DisabledDimming { get; set; }
        public RectangularViewfinderAnimation Animation { get; set; }
        public SizeWithUnitAndAspect SizeWithUnitAndAspect { get; private set; }
        public PlatformSafeWrapper<IViewfinder> GetPlatformSafeWrapper() => new(this);
        public void SetSize(SizeWithUnit size) => SizeWithUnitAndAspect = new(SizingMode.WidthAndHeight, size, default, default, default);
        public void SetWidthAndAspectRatio(FloatWithUnit width, float aspect) => SizeWithUnitAndAspect = new(SizingMode.WidthAndAspectRatio, default, new(width, aspect), default, default);
        public void SetHeightAndAspectRatio(FloatWithUnit height, float aspect) => SizeWithUnitAndAspect = new(SizingMode.HeightAndAspectRatio, default, default, new(height, aspect), default);
        public void SetShorterDimensionAndAspectRatio(float fraction, float aspect) =>
            SizeWithUnitAndAspect = new(SizingMode.ShorterDimensionAndAspectRatio, default, default, default, new(new(fraction, MeasureUnit.Fraction), aspect));
    }

    internal sealed class RectangularViewfinderAnimationProxy(bool looping) : EngineObject<RectangularViewfinderAnimation>, IRectangularViewfinderAnimation
    {
        public bool Looping => looping;
    }

    internal sealed class EvsanixIconBuilderProxy : EngineObject<EvsanixIconBuilder>, IEvsanixIconBuilder
    {
        readonly EvsanixIconProxy icon = new();
        public void WithIcon(EvsanixIconType? iconType) => icon.Icon = iconType;
        public void WithIconColor(Color? iconColor) => icon.IconColor = iconColor;
        public void WithBackgroundColor(Color? backgroundColor) => icon.BackgroundColor = backgroundColor;
        public void WithBackgroundStrokeColor(Color? color) => icon.BackgroundStrokeColor = color;
        public void WithBackgroundStrokeWidth(float width) => icon.BackgroundStrokeWidth = width;
        public void WithBackgroundShape(EvsanixIconShape? shape) => icon.BackgroundShape = shape;
        public EvsanixIcon Build() => new(new EvsanixIconProxy
        {
            Icon = icon.Icon, IconColor = icon.IconColor, BackgroundColor = icon.BackgroundColor,
            BackgroundStrokeColor = icon.BackgroundStrokeColor, BackgroundStrokeWidth = icon.BackgroundStrokeWidth, BackgroundShape = icon.BackgroundShape,
        });
    }

    /// <summary>A still image as a frame source: it switches state on request and holds its bitmap.</summary>
    internal sealed class ImageFrameSourceProxy(Bitmap image) : EngineObject<ImageFrameSource>, IImageFrameSource
    {
        readonly List<IFrameSourceListener> listeners = new();
        public Bitmap Image => image;
        public FrameSourceState DesiredState { get; private set; } = FrameSourceState.Off;
        public FrameSourceState CurrentState { get; private set; } = FrameSourceState.Off;
        public void AddListener(IFrameSourceListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }
        public void RemoveListener(IFrameSourceListener listener) => listeners.Remove(listener);

        public Task<bool> SwitchToDesiredStateAsync(FrameSourceState state)
        {
            DesiredState = state;
            if (CurrentState == state) return Task.FromResult(true);
            CurrentState = state;
            foreach (var l in listeners.ToArray()) l.OnStateChanged(Owner, state);
            return Task.FromResult(true);
        }
    }
}

namespace Evsanix.DataCapture.Core.UI.Icon.Platform.Android
{
    using Evsanix.DataCapture.Core.Internal.Engine;

    /// <summary>The Java icon behind an EvsanixIcon (its registered peer name), as the builder made it.</summary>
    internal sealed class EvsanixIconProxy : EngineObject<EvsanixIcon>, IEvsanixIcon
    {
        public EvsanixIconType? Icon { get; set; }
        public Color? IconColor { get; set; }
        public Color? BackgroundColor { get; set; }
        public Color? BackgroundStrokeColor { get; set; }
        public float BackgroundStrokeWidth { get; set; }
        public EvsanixIconShape? BackgroundShape { get; set; }
    }
}

namespace Evsanix.DataCapture.Core.Common.Geometry.Platform.Android
{
    /// <summary>The Java FloatWithUnit: it keeps its value and unit.</summary>
    public sealed partial class FloatWithUnit(float value, MeasureUnit unit) : Java.Lang.Object
    {
        public float Value => value;
        public MeasureUnit Unit => unit;
    }
}

namespace Evsanix.DataCapture.Core.Source.Platform.Android
{
    /// <summary>The Java CameraPosition enum, as the AR view settings pass it: a constant of the given name.</summary>
    public sealed partial class CameraPosition : Java.Lang.Enum
    {
        readonly string name;
        CameraPosition(string name) => this.name = name;
        public override string Name() => name;
        /// <summary>
        /// Any name gives a constant here, and each call makes a new object, so two calls with the
        /// same name return different objects; a Java enum's valueOf returns the single existing
        /// constant and throws IllegalArgumentException for a name the enum does not define.
        /// </summary>
        public static CameraPosition ValueOf(string name) => new(name);
    }
}

namespace Evsanix.DataCapture.Core.Extensions.Android
{
    using JavaFloatWithUnit = Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.FloatWithUnit;
    using JavaCameraPosition = Evsanix.DataCapture.Core.Source.Platform.Android.CameraPosition;

    /// <summary>Geometry values and the camera position to and from their Java forms; a Java call that returns nothing gives the default value.</summary>
    public static class Extensions
    {
        public static JavaFloatWithUnit ToNative(this FloatWithUnit value) => new(value.Value, value.Unit);
        public static FloatWithUnit FromNative(this JavaFloatWithUnit value) => value == null ? default : new(value.Value, value.Unit);

        /// <summary>The public position of the Java constant of the same name (WORLD_FACING → WorldFacing); none given is Unspecified.</summary>
        public static CameraPosition FromNative(JavaCameraPosition position) =>
            position == null ? CameraPosition.Unspecified : Enum.Parse<CameraPosition>(position.Name().Replace("_", ""), ignoreCase: true);

        public static JavaCameraPosition ToNative(CameraPosition position) =>
            JavaCameraPosition.ValueOf(System.Text.RegularExpressions.Regex.Replace(position.ToString(), "(?<=.)([A-Z])", "_$1").ToUpperInvariant());
    }
}

namespace Evsanix.DataCapture.Core.Area.Platform.Android
{
    /// <summary>The Java RectangularLocationSelection (the rest of the SDK's peer, which holds its owner): it keeps its size.</summary>
    internal sealed partial class RectangularLocationSelectionProxy
    {
        static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/evsanix/datacapture/core/area/RectangularLocationSelection", typeof(RectangularLocationSelectionProxy));

        public RectangularLocationSelectionProxy(SizeWithUnitAndAspect size) { SizeWithUnitAndAspect = size; }

        public SizeWithUnitAndAspect SizeWithUnitAndAspect { get; }
        public PlatformSafeWrapper<ILocationSelection> GetPlatformSafeWrapper() => new(this);

        public unsafe string ToJson() =>
            global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod("toJson.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
    }
}
