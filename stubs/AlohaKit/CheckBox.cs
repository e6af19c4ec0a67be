// Stands in for AlohaKit's CheckBox (AlohaKit.Controls): MAUI's own check box (a tap checks and unchecks
// it, raising CheckedChanged) with AlohaKit's brushes and stroke, kept for a renderer that draws nothing.
namespace AlohaKit.Controls;

/// <summary>
/// Adds AlohaKit's brush, stroke and command-parameter properties to MAUI's CheckBox. Here they
/// only store values, since nothing in this class reads them.
/// </summary>
public class CheckBox : Microsoft.Maui.Controls.CheckBox
{
	public static readonly BindableProperty CheckedBrushProperty = BindableProperty.Create(
		nameof(CheckedBrush), typeof(Brush), typeof(CheckBox));
	public static readonly BindableProperty UncheckedBrushProperty = BindableProperty.Create(
		nameof(UncheckedBrush), typeof(Brush), typeof(CheckBox));
	public static readonly BindableProperty StrokeProperty = BindableProperty.Create(
		nameof(Stroke), typeof(Brush), typeof(CheckBox));
	public static readonly BindableProperty StrokeThicknessProperty = BindableProperty.Create(
		nameof(StrokeThickness), typeof(double), typeof(CheckBox), 1d);
	public static readonly BindableProperty CheckedCommandParameterProperty = BindableProperty.Create(
		nameof(CheckedCommandParameter), typeof(object), typeof(CheckBox));

	public Brush CheckedBrush
	{
		get => (Brush)GetValue(CheckedBrushProperty);
		set => SetValue(CheckedBrushProperty, value);
	}

	public Brush UncheckedBrush
	{
		get => (Brush)GetValue(UncheckedBrushProperty);
		set => SetValue(UncheckedBrushProperty, value);
	}

	public Brush Stroke
	{
		get => (Brush)GetValue(StrokeProperty);
		set => SetValue(StrokeProperty, value);
	}

	public double StrokeThickness
	{
		get => (double)GetValue(StrokeThicknessProperty);
		set => SetValue(StrokeThicknessProperty, value);
	}

	public object CheckedCommandParameter
	{
		get => GetValue(CheckedCommandParameterProperty);
		set => SetValue(CheckedCommandParameterProperty, value);
	}
}
