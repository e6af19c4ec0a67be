// Stands in for AlohaKit (CheckBox): a box a tap ticks or unticks. A change raises CheckedChanged
// and runs CheckedCommand with CheckedCommandParameter; the brushes are kept for the renderer.
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace AlohaKit.Controls;

public class CheckBox : ContentView
{
    public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(
        nameof(IsChecked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay,
        propertyChanged: (b, _, n) => ((CheckBox)b).OnCheckedChanged((bool)n));
    public static readonly BindableProperty CheckedBrushProperty =
        BindableProperty.Create(nameof(CheckedBrush), typeof(Brush), typeof(CheckBox));
    public static readonly BindableProperty UncheckedBrushProperty =
        BindableProperty.Create(nameof(UncheckedBrush), typeof(Brush), typeof(CheckBox));
    public static readonly BindableProperty StrokeProperty =
        BindableProperty.Create(nameof(Stroke), typeof(Brush), typeof(CheckBox));
    public static readonly BindableProperty StrokeThicknessProperty =
        BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(CheckBox), 1.0);
    public static readonly BindableProperty CheckedCommandProperty =
        BindableProperty.Create(nameof(CheckedCommand), typeof(ICommand), typeof(CheckBox));
    public static readonly BindableProperty CheckedCommandParameterProperty =
        BindableProperty.Create(nameof(CheckedCommandParameter), typeof(object), typeof(CheckBox));

    public CheckBox()
    {
        var tap = new TapGestureRecognizer();
        tap.Tapped += (_, _) => IsChecked = !IsChecked;
        GestureRecognizers.Add(tap);
    }

    public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
    public Brush CheckedBrush { get => (Brush)GetValue(CheckedBrushProperty); set => SetValue(CheckedBrushProperty, value); }
    public Brush UncheckedBrush { get => (Brush)GetValue(UncheckedBrushProperty); set => SetValue(UncheckedBrushProperty, value); }
    public Brush Stroke { get => (Brush)GetValue(StrokeProperty); set => SetValue(StrokeProperty, value); }
    public double StrokeThickness { get => (double)GetValue(StrokeThicknessProperty); set => SetValue(StrokeThicknessProperty, value); }
    public ICommand CheckedCommand { get => (ICommand)GetValue(CheckedCommandProperty); set => SetValue(CheckedCommandProperty, value); }
    public object CheckedCommandParameter { get => GetValue(CheckedCommandParameterProperty); set => SetValue(CheckedCommandParameterProperty, value); }

    public event EventHandler<CheckedChangedEventArgs> CheckedChanged;

    void OnCheckedChanged(bool value)
    {
        CheckedChanged?.Invoke(this, new CheckedChangedEventArgs(value));
        if (CheckedCommand?.CanExecute(CheckedCommandParameter) == true)
            CheckedCommand.Execute(CheckedCommandParameter);
    }
}
