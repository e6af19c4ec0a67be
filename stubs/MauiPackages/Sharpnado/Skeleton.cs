// Stands in for Sharpnado.HorusSkeleton.Maui (Skeleton attached properties, DefaultAnimation): marks
// views that show a placeholder pulse while IsBusy. Plain: the pulse is not drawn; the values are
// kept on the views for the renderer.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Maui.Skeleton;

public enum AnimationTypes
{
    Scale,
}

// {skeleton:DefaultAnimation Source=Scale, Interval=750, Parameter=0.3}
public class DefaultAnimation : IMarkupExtension<DefaultAnimation>
{
    public AnimationTypes Source { get; set; }
    public int Interval { get; set; }
    public double Parameter { get; set; }

    public DefaultAnimation ProvideValue(IServiceProvider serviceProvider) => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => this;
}

public static class Skeleton
{
    public static readonly BindableProperty IsParentProperty =
        BindableProperty.CreateAttached("IsParent", typeof(bool), typeof(Skeleton), false);
    public static readonly BindableProperty IsBusyProperty =
        BindableProperty.CreateAttached("IsBusy", typeof(bool), typeof(Skeleton), false);
    public static readonly BindableProperty AnimationProperty =
        BindableProperty.CreateAttached("Animation", typeof(DefaultAnimation), typeof(Skeleton), null);

    public static bool GetIsParent(BindableObject view) => (bool)view.GetValue(IsParentProperty);
    public static void SetIsParent(BindableObject view, bool value) => view.SetValue(IsParentProperty, value);
    public static bool GetIsBusy(BindableObject view) => (bool)view.GetValue(IsBusyProperty);
    public static void SetIsBusy(BindableObject view, bool value) => view.SetValue(IsBusyProperty, value);
    public static DefaultAnimation GetAnimation(BindableObject view) => (DefaultAnimation)view.GetValue(AnimationProperty);
    public static void SetAnimation(BindableObject view, DefaultAnimation value) => view.SetValue(AnimationProperty, value);
}
