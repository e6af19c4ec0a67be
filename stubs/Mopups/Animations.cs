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

	public class FadeAnimation : IPopupAnimation
	{
		public uint DurationIn { get; set; } = 200;
		public uint DurationOut { get; set; } = 200;
		public Easing EasingIn { get; set; } = Easing.Linear;
		public Easing EasingOut { get; set; } = Easing.Linear;
	}

	public class MoveAnimation : FadeAnimation
	{
		public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Bottom;
		public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Bottom;
	}

	public class ScaleAnimation : MoveAnimation
	{
		public double ScaleIn { get; set; } = 0.8;
		public double ScaleOut { get; set; } = 0.8;
	}
}
