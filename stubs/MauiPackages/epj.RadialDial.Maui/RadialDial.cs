// Stands in for epj.RadialDial.Maui (RadialDial): a round gauge of Value between Min and Max. Plain:
// the dial is not drawn; its values are kept, bindable, for the renderer and the page.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace epj.RadialDial.Maui;

public class RadialDial : View
{
    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(float), typeof(RadialDial), 0f, BindingMode.TwoWay);
    public static readonly BindableProperty MinProperty =
        BindableProperty.Create(nameof(Min), typeof(float), typeof(RadialDial), 0f);
    public static readonly BindableProperty MaxProperty =
        BindableProperty.Create(nameof(Max), typeof(float), typeof(RadialDial), 100f);

    public float Value { get => (float)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
    public float Min { get => (float)GetValue(MinProperty); set => SetValue(MinProperty, value); }
    public float Max { get => (float)GetValue(MaxProperty); set => SetValue(MaxProperty, value); }
    public float DialWidth { get; set; }
    public bool UseGradient { get; set; }
    public bool ShowScale { get; set; } = true;
    public bool TouchInputEnabled { get; set; } = true;
    public List<Color> GradientColors { get; set; } = new();
}
