/*
 * Platform sides of the view's controls, gestures, viewfinders and icons, resolved through Container.
 */
using System;
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;

namespace Evsanix.DataCapture.Common.Internals
{
    /// <summary>A feature that only some platforms offer; Feature is usable when IsPlatformFeatureSupported.</summary>
    internal interface IPlatformSpecificFeature<T> where T : class
    {
        /// <summary>
        /// T is constrained to reference types, so Feature is a reference that may hold null.
        /// </summary>
        bool IsPlatformFeatureSupported { get; }

        T Feature { get; }
    }
}

namespace Evsanix.DataCapture.Core.UI.Control.Internals
{
    /// <summary>
    /// Four images cover the two torch states, each in a normal and a pressed form.
    /// </summary>
    internal interface ITorchSwitchControl : IOwnedBy<TorchSwitchControl>
    {
        Bitmap TorchOffImage { get; set; }

        Bitmap TorchOffPressedImage { get; set; }

        Bitmap TorchOnImage { get; set; }

        Bitmap TorchOnPressedImage { get; set; }
    }

    /// <summary>
    /// Built like the torch control: zoomed out and zoomed in, each in a normal and a pressed form.
    /// </summary>
    internal interface IZoomSwitchControl : IOwnedBy<ZoomSwitchControl>
    {
        Bitmap ZoomedOutImage { get; set; }

        Bitmap ZoomedOutPressedImage { get; set; }

        Bitmap ZoomedInImage { get; set; }

        Bitmap ZoomedInPressedImage { get; set; }
    }

    /// <summary>
    /// Three states (Auto, Off, On) each get an image plus an accessibility label and hint, nine
    /// settable members in all.
    /// </summary>
    internal interface IMacroModeControl : IOwnedBy<MacroModeControl>
    {
        Bitmap AutoImage { get; set; }

        Bitmap OffImage { get; set; }

        Bitmap OnImage { get; set; }

        string AccessibilityLabelWhenAuto { get; set; }

        string AccessibilityHintWhenAuto { get; set; }

        string AccessibilityLabelWhenOff { get; set; }

        string AccessibilityHintWhenOff { get; set; }

        string AccessibilityLabelWhenOn { get; set; }

        string AccessibilityHintWhenOn { get; set; }
    }

    /// <summary>
    /// Read-only counterparts of the three images that each IMacroModeControl can set.
    /// </summary>
    internal interface IMacroModeControlStatic
    {
        Bitmap DefaultAutoImage { get; }

        Bitmap DefaultOffImage { get; }

        Bitmap DefaultOnImage { get; }
    }
}

namespace Evsanix.DataCapture.Core.UI.Gestures.Internals
{
    internal interface ISwipeToZoom : IOwnedBy<SwipeToZoom>
    {
    }

    internal interface ITapToFocus : IOwnedBy<TapToFocus>
    {
    }
}

namespace Evsanix.DataCapture.Core.UI.Viewfinder.Internals
{
    /// <summary>
    /// It is both owned by AimerViewfinder and an IViewfinder, so it can be used wherever a
    /// viewfinder is expected.
    /// </summary>
    internal interface IAimerViewfinder : IOwnedBy<AimerViewfinder>, IViewfinder
    {
        Color FrameColor { get; set; }

        Color DotColor { get; set; }
    }

    /// <summary>
    /// Style and LineStyle cannot be changed through this interface. Color and dimming each come in
    /// an enabled and a disabled pair.
    /// </summary>
    internal interface IRectangularViewfinder : IOwnedBy<RectangularViewfinder>, IViewfinder
    {
        RectangularViewfinderStyle Style { get; }

        RectangularViewfinderLineStyle LineStyle { get; }

        Color Color { get; set; }

        Color DisabledColor { get; set; }

        float Dimming { get; set; }

        float DisabledDimming { get; set; }

        RectangularViewfinderAnimation Animation { get; set; }

        /// <summary>
        /// The size is read back as one SizeWithUnitAndAspect but written only through the four
        /// setters below, one for each SizingMode value.
        /// </summary>
        SizeWithUnitAndAspect SizeWithUnitAndAspect { get; }

        void SetSize(SizeWithUnit size);

        void SetWidthAndAspectRatio(FloatWithUnit width, float heightToWidthAspectRatio);

        void SetHeightAndAspectRatio(FloatWithUnit height, float widthToHeightAspectRatio);

        /// <summary>
        /// Unlike the other two aspect setters, this one takes the shorter side as a bare float
        /// rather than a FloatWithUnit.
        /// </summary>
        void SetShorterDimensionAndAspectRatio(float fraction, float aspectRatio);
    }

    internal interface IRectangularViewfinderAnimation : IOwnedBy<RectangularViewfinderAnimation>
    {
        bool Looping { get; }
    }
}

namespace Evsanix.DataCapture.Core.UI.Icon
{
    public enum EvsanixIconType { ArrowRight, ArrowLeft, ArrowUp, ArrowDown, Checkmark, XMark, QuestionMark, ExclamationMark, ToPick, InventoryCheck }

    public enum EvsanixIconShape { Circle, Square }
}

namespace Evsanix.DataCapture.Core.UI.Icon.Internals
{
    /// <summary>
    /// Every part is nullable except BackgroundStrokeWidth, so an icon can leave its glyph, colors
    /// or shape unset.
    /// </summary>
    internal interface IEvsanixIcon : IOwnedBy<EvsanixIcon>
    {
        EvsanixIconType? Icon { get; }

        Color? IconColor { get; }

        Color? BackgroundColor { get; }

        Color? BackgroundStrokeColor { get; }

        float BackgroundStrokeWidth { get; }

        EvsanixIconShape? BackgroundShape { get; }
    }

    /// <summary>
    /// Each With method sets one part, matching one IEvsanixIcon property. The With methods return
    /// void, so calls cannot be chained on this interface, and Build produces the finished
    /// EvsanixIcon.
    /// </summary>
    internal interface IEvsanixIconBuilder : IOwnedBy<EvsanixIconBuilder>
    {
        void WithIcon(EvsanixIconType? iconType);

        void WithIconColor(Color? iconColor);

        void WithBackgroundColor(Color? backgroundColor);

        void WithBackgroundStrokeColor(Color? backgroundStrokeColor);

        void WithBackgroundStrokeWidth(float backgroundStrokeWidth);

        void WithBackgroundShape(EvsanixIconShape? backgroundShape);

        EvsanixIcon Build();
    }
}
