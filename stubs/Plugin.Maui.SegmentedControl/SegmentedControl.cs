// Stands in for the Plugin.Maui.SegmentedControl package (the stores page's map/list switch): a row of
// options, one selected; tapping another selects it and raises ValueChanged.
namespace Plugin.Maui.SegmentedControl;

public class SegmentedControl : ContentView
{
	public static readonly BindableProperty TintColorProperty = BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(SegmentedControl), Colors.Blue, propertyChanged: (b, _, _) => ((SegmentedControl)b).Refresh());
	public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SegmentedControl), Colors.Black, propertyChanged: (b, _, _) => ((SegmentedControl)b).Refresh());
	public static readonly BindableProperty SelectedTextColorProperty = BindableProperty.Create(nameof(SelectedTextColor), typeof(Color), typeof(SegmentedControl), Colors.White, propertyChanged: (b, _, _) => ((SegmentedControl)b).Refresh());
	public static readonly BindableProperty SelectedSegmentProperty = BindableProperty.Create(nameof(SelectedSegment), typeof(int), typeof(SegmentedControl), 0,
		propertyChanged: (b, o, n) => ((SegmentedControl)b).OnSelected((int)o, (int)n));

	readonly HorizontalStackLayout row = new HorizontalStackLayout();

	public SegmentedControl()
	{
		Content = row;
		var children = new System.Collections.ObjectModel.ObservableCollection<SegmentedControlOption>();
		children.CollectionChanged += (s, e) => Refresh();
		Children = children;
	}

	public IList<SegmentedControlOption> Children { get; }
	public Color TintColor { get => (Color)GetValue(TintColorProperty); set => SetValue(TintColorProperty, value); }
	public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
	public Color SelectedTextColor { get => (Color)GetValue(SelectedTextColorProperty); set => SetValue(SelectedTextColorProperty, value); }
	public int SelectedSegment { get => (int)GetValue(SelectedSegmentProperty); set => SetValue(SelectedSegmentProperty, value); }

	public event EventHandler<ValueChangedEventArgs> ValueChanged;

	void OnSelected(int old, int now)
	{
		Refresh();
		ValueChanged?.Invoke(this, new ValueChangedEventArgs { OldValue = old, NewValue = now });
	}

	void Refresh()
	{
		row.Children.Clear();
		for (var i = 0; i < Children.Count; i++)
		{
			var index = i;
			var selected = i == SelectedSegment;
			var button = new Button { Text = Children[i].Text, BackgroundColor = selected ? TintColor : Colors.Transparent, TextColor = selected ? SelectedTextColor : TextColor };
			button.Clicked += (s, e) => SelectedSegment = index;
			row.Children.Add(button);
		}
	}
}

public class SegmentedControlOption : View
{
	public string Text { get; set; }
}

public class ValueChangedEventArgs : EventArgs
{
	public int OldValue { get; set; }
	public int NewValue { get; set; }
}
