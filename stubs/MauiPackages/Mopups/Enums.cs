// Stands in for the Mopups package (MoveAnimationOptions): the edge a popup moves from or to.
namespace Mopups.Enums;

public enum MoveAnimationOptions
{
    Bottom,
}
