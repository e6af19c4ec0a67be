// Stands in for the CommunityToolkit.Maui package (TouchBehavior): the look of a view at rest and
// while pressed. The app's taps go through its own gesture recognizers; this keeps the press look
// and applies the resting look (scale, opacity, background) once attached.
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Behaviors;

public class TouchBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty DefaultScaleProperty = Create(nameof(DefaultScale), typeof(double), 1.0);
    public static readonly BindableProperty PressedScaleProperty = Create(nameof(PressedScale), typeof(double), 1.0);
    public static readonly BindableProperty DefaultOpacityProperty = Create(nameof(DefaultOpacity), typeof(double), 1.0);
    public static readonly BindableProperty PressedOpacityProperty = Create(nameof(PressedOpacity), typeof(double), 1.0);
    public static readonly BindableProperty DefaultBackgroundColorProperty = Create(nameof(DefaultBackgroundColor), typeof(Color), null);
    public static readonly BindableProperty PressedBackgroundColorProperty = Create(nameof(PressedBackgroundColor), typeof(Color), null);
    public static readonly BindableProperty DefaultAnimationDurationProperty = Create(nameof(DefaultAnimationDuration), typeof(int), 0);
    public static readonly BindableProperty PressedAnimationDurationProperty = Create(nameof(PressedAnimationDuration), typeof(int), 0);
    public static readonly BindableProperty DefaultAnimationEasingProperty = Create(nameof(DefaultAnimationEasing), typeof(Easing), null);
    public static readonly BindableProperty PressedAnimationEasingProperty = Create(nameof(PressedAnimationEasing), typeof(Easing), null);

    static BindableProperty Create(string name, Type type, object defaultValue) =>
        BindableProperty.Create(name, type, typeof(TouchBehavior), defaultValue);

    public double DefaultScale { get => (double)GetValue(DefaultScaleProperty); set => SetValue(DefaultScaleProperty, value); }
    public double PressedScale { get => (double)GetValue(PressedScaleProperty); set => SetValue(PressedScaleProperty, value); }
    public double DefaultOpacity { get => (double)GetValue(DefaultOpacityProperty); set => SetValue(DefaultOpacityProperty, value); }
    public double PressedOpacity { get => (double)GetValue(PressedOpacityProperty); set => SetValue(PressedOpacityProperty, value); }
    public Color DefaultBackgroundColor { get => (Color)GetValue(DefaultBackgroundColorProperty); set => SetValue(DefaultBackgroundColorProperty, value); }
    public Color PressedBackgroundColor { get => (Color)GetValue(PressedBackgroundColorProperty); set => SetValue(PressedBackgroundColorProperty, value); }
    public int DefaultAnimationDuration { get => (int)GetValue(DefaultAnimationDurationProperty); set => SetValue(DefaultAnimationDurationProperty, value); }
    public int PressedAnimationDuration { get => (int)GetValue(PressedAnimationDurationProperty); set => SetValue(PressedAnimationDurationProperty, value); }
    public Easing DefaultAnimationEasing { get => (Easing)GetValue(DefaultAnimationEasingProperty); set => SetValue(DefaultAnimationEasingProperty, value); }
    public Easing PressedAnimationEasing { get => (Easing)GetValue(PressedAnimationEasingProperty); set => SetValue(PressedAnimationEasingProperty, value); }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        bindable.Scale = DefaultScale;
        bindable.Opacity = DefaultOpacity;
        if (DefaultBackgroundColor is not null)
            bindable.BackgroundColor = DefaultBackgroundColor;
    }
}
