// Stands in for Plugin.Maui.SegmentedControl: a row of options of which one is selected; a tap on an
// option selects it and raises ValueChanged. Colours are kept for a renderer that draws nothing.
using System.Collections.ObjectModel;

namespace Plugin.Maui.SegmentedControl;

public class ValueChangedEventArgs : EventArgs
{
	public ValueChangedEventArgs(int newValue) => NewValue = newValue;
	public int NewValue { get; }
}

/// <summary>One option of a segmented control, shown by its text.</summary>
public class SegmentedControlOption : Label { }

public class SegmentedControl : ContentView
{
	public static readonly BindableProperty SelectedSegmentProperty = BindableProperty.Create(
		nameof(SelectedSegment), typeof(int), typeof(SegmentedControl), 0, BindingMode.TwoWay,
		propertyChanged: (b, o, n) => ((SegmentedControl)b).ValueChanged?.Invoke(b, new ValueChangedEventArgs((int)n)));
	public static readonly BindableProperty TintColorProperty = BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(SegmentedControl));
	public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SegmentedControl));
	public static readonly BindableProperty SelectedTextColorProperty = BindableProperty.Create(nameof(SelectedTextColor), typeof(Color), typeof(SegmentedControl));

	public SegmentedControl()
	{
		var row = new HorizontalStackLayout();
		var options = new ObservableCollection<SegmentedControlOption>();
		options.CollectionChanged += (s, e) =>
		{
			foreach (var option in e.NewItems?.OfType<SegmentedControlOption>() ?? Enumerable.Empty<SegmentedControlOption>())
			{
				var tap = new TapGestureRecognizer();
				tap.Tapped += (sender, args) => SelectedSegment = Children.IndexOf(option);
				option.GestureRecognizers.Add(tap);
				row.Children.Add(option);
			}
		};
		Children = options;
		Content = row;
	}

	public IList<SegmentedControlOption> Children { get; }
	public int SelectedSegment { get => (int)GetValue(SelectedSegmentProperty); set => SetValue(SelectedSegmentProperty, value); }
	public Color TintColor { get => (Color)GetValue(TintColorProperty); set => SetValue(TintColorProperty, value); }
	public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
	public Color SelectedTextColor { get => (Color)GetValue(SelectedTextColorProperty); set => SetValue(SelectedTextColorProperty, value); }

	public event EventHandler<ValueChangedEventArgs> ValueChanged;
}
