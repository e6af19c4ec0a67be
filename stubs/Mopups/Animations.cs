// Stands in for Mopups' animations: the settings a popup's Animation keeps (the stand-in
// renderer shows popups at once, so they only describe how it would move).
using Mopups.Enums;

namespace Mopups.Enums
{
	public enum MoveAnimationOptions { Center, Left, Right, Top, Bottom }
}

namespace Mopups.Animations
{
	public interface IPopupAnimation
	{
		uint DurationIn { get; set; }
		uint DurationOut { get; set; }
		Easing EasingIn { get; set; }
		Easing EasingOut { get; set; }
	}

	public class MoveAnimation : IPopupAnimation
	{
		public uint DurationIn { get; set; } = 200;
		public uint DurationOut { get; set; } = 200;
		public Easing EasingIn { get; set; } = Easing.Linear;
		public Easing EasingOut { get; set; } = Easing.Linear;
		public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Bottom;
		public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Bottom;
	}

	/// <summary>Moves the popup in while scaling it.</summary>
	public class ScaleAnimation : MoveAnimation { }
}
