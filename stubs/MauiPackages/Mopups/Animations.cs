// Stands in for the Mopups package (BaseAnimation, MoveAnimation, ScaleAnimation): how a popup
// comes in and goes out. The values are kept for the page; no frames are drawn.
using Microsoft.Maui;
using Mopups.Enums;

namespace Mopups.Animations;

public abstract class BaseAnimation
{
    public uint DurationIn { get; set; } = 200;
    public uint DurationOut { get; set; } = 200;
    public Easing EasingIn { get; set; } = Easing.Linear;
    public Easing EasingOut { get; set; } = Easing.Linear;
}

public class MoveAnimation : BaseAnimation
{
    public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Bottom;
    public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Bottom;
}

public class ScaleAnimation : MoveAnimation
{
}
