/*
 * Names four corner placements, combining top or bottom with left or right.
 */
namespace ObdeVio.CustomControls;

public enum BadgePosition
{
	TopRight,
	TopLeft,
	BottomRight,
	BottomLeft
}
