// Stands in for epj.RadialDial.Maui's RadialDial: a dial showing Value between Min and Max. No renderer:
// the view keeps what is set on it.
namespace epj.RadialDial.Maui;

public class RadialDial : View
{
	public static readonly BindableProperty ValueProperty = BindableProperty.Create(
		nameof(Value), typeof(double), typeof(RadialDial), 0d, BindingMode.TwoWay);
	public static readonly BindableProperty MinProperty = BindableProperty.Create(nameof(Min), typeof(double), typeof(RadialDial), 0d);
	public static readonly BindableProperty MaxProperty = BindableProperty.Create(nameof(Max), typeof(double), typeof(RadialDial), 100d);
	public static readonly BindableProperty DialWidthProperty = BindableProperty.Create(nameof(DialWidth), typeof(double), typeof(RadialDial), 10d);
	public static readonly BindableProperty TouchInputEnabledProperty = BindableProperty.Create(nameof(TouchInputEnabled), typeof(bool), typeof(RadialDial), true);
	public static readonly BindableProperty UseGradientProperty = BindableProperty.Create(nameof(UseGradient), typeof(bool), typeof(RadialDial), false);
	public static readonly BindableProperty ShowScaleProperty = BindableProperty.Create(nameof(ShowScale), typeof(bool), typeof(RadialDial), true);
	public static readonly BindableProperty GradientColorsProperty = BindableProperty.Create(
		nameof(GradientColors), typeof(List<Color>), typeof(RadialDial), defaultValueCreator: _ => new List<Color>());

	public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
	public double Min { get => (double)GetValue(MinProperty); set => SetValue(MinProperty, value); }
	public double Max { get => (double)GetValue(MaxProperty); set => SetValue(MaxProperty, value); }
	public double DialWidth { get => (double)GetValue(DialWidthProperty); set => SetValue(DialWidthProperty, value); }
	public bool TouchInputEnabled { get => (bool)GetValue(TouchInputEnabledProperty); set => SetValue(TouchInputEnabledProperty, value); }
	public bool UseGradient { get => (bool)GetValue(UseGradientProperty); set => SetValue(UseGradientProperty, value); }
	public bool ShowScale { get => (bool)GetValue(ShowScaleProperty); set => SetValue(ShowScaleProperty, value); }
	public List<Color> GradientColors { get => (List<Color>)GetValue(GradientColorsProperty); set => SetValue(GradientColorsProperty, value); }
}
