/*
 * Geometry values of the SDK: plain immutable values, in pixels, device-independent pixels or
 * fractions of the view, as their MeasureUnit says.
 */
namespace Evsanix.DataCapture.Core.Common.Geometry
{
    public enum MeasureUnit { Pixel, Dip, Fraction }

    public enum SizingMode { WidthAndHeight, WidthAndAspectRatio, HeightAndAspectRatio, ShorterDimensionAndAspectRatio }

    public enum Anchor { TopLeft, TopCenter, TopRight, CenterLeft, Center, CenterRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>
    /// Value has no scale of its own: 0.5 with Fraction and 0.5 with Pixel mean very different
    /// lengths, so the two fields are always read together.
    /// </summary>
    public readonly record struct FloatWithUnit(float Value, MeasureUnit Unit);

    public readonly record struct PointWithUnit(FloatWithUnit X, FloatWithUnit Y);

    public readonly record struct SizeWithUnit(FloatWithUnit Width, FloatWithUnit Height);

    /// <summary>
    /// Aspect is a bare ratio with no unit, while Size carries the unit of the one side that is
    /// measured.
    /// </summary>
    public readonly record struct SizeWithAspect(FloatWithUnit Size, float Aspect);

    /// <summary>
    /// All four size forms are held at once. SizingMode picks the field that applies, and each enum
    /// value is named after its field.
    /// </summary>
    public readonly record struct SizeWithUnitAndAspect(SizingMode SizingMode, SizeWithUnit WidthAndHeight, SizeWithAspect WidthAndAspectRatio, SizeWithAspect HeightAndAspectRatio, SizeWithAspect ShorterDimensionAndAspectRatio);

    public readonly record struct MarginsWithUnit(FloatWithUnit Left, FloatWithUnit Top, FloatWithUnit Right, FloatWithUnit Bottom);

    public readonly record struct Point(float X, float Y);

    public readonly record struct Size(float Width, float Height);

    /// <summary>
    /// The corners run clockwise from top left, so neighbouring fields share an edge and BottomLeft
    /// joins back to TopLeft.
    /// </summary>
    public readonly record struct Quadrilateral(Point TopLeft, Point TopRight, Point BottomRight, Point BottomLeft);
}
