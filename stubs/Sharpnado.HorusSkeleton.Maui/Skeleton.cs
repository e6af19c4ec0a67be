// Stands in for Sharpnado.HorusSkeleton.Maui (namespace Maui.Skeleton): the attached properties that mark
// views as skeleton placeholders while busy, and the animation they would play. No shimmer is drawn:
// the views keep what is set on them.
using Microsoft.Maui.Controls.Xaml;

namespace Maui.Skeleton;

public static class Skeleton
{
	public static readonly BindableProperty IsParentProperty = BindableProperty.CreateAttached(
		"IsParent", typeof(bool), typeof(Skeleton), false);
	public static readonly BindableProperty IsBusyProperty = BindableProperty.CreateAttached(
		"IsBusy", typeof(bool), typeof(Skeleton), false);
	public static readonly BindableProperty AnimationProperty = BindableProperty.CreateAttached(
		"Animation", typeof(BaseAnimation), typeof(Skeleton), null);

	public static bool GetIsParent(BindableObject view) => (bool)view.GetValue(IsParentProperty);
	public static void SetIsParent(BindableObject view, bool value) => view.SetValue(IsParentProperty, value);
	public static bool GetIsBusy(BindableObject view) => (bool)view.GetValue(IsBusyProperty);
	public static void SetIsBusy(BindableObject view, bool value) => view.SetValue(IsBusyProperty, value);
	public static BaseAnimation GetAnimation(BindableObject view) => (BaseAnimation)view.GetValue(AnimationProperty);
	public static void SetAnimation(BindableObject view, BaseAnimation value) => view.SetValue(AnimationProperty, value);
}

public enum AnimationTypes { Fade, Scale }

/// <summary>An animation a busy skeleton view plays.</summary>
public abstract class BaseAnimation
{
	/// <summary>Milliseconds of one run.</summary>
	public int Interval { get; set; }
}

/// <summary>One of the ready-made animations, with its parameter (the opacity or scale it goes to).</summary>
public class DefaultAnimation : BaseAnimation
{
	public AnimationTypes Type { get; set; }
	public double Parameter { get; set; }
}

/// <summary>{skeleton:DefaultAnimation Source=Fade, Interval=750, Parameter=0.3} in XAML.</summary>
[AcceptEmptyServiceProvider]
public class DefaultAnimationExtension : IMarkupExtension<BaseAnimation>
{
	public AnimationTypes Source { get; set; }
	public int Interval { get; set; } = 500;
	public double Parameter { get; set; }

	public BaseAnimation ProvideValue(IServiceProvider serviceProvider) =>
		new DefaultAnimation { Type = Source, Interval = Interval, Parameter = Parameter };

	object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
}
