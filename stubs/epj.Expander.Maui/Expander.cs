// Stands in for epj.Expander.Maui's Expander: a header that a tap expands or collapses the body under.
// Animations are not played: the body shows or hides at once.
namespace epj.Expander.Maui;

public class ExpandedEventArgs : EventArgs
{
	public ExpandedEventArgs(bool expanded) => Expanded = expanded;
	public bool Expanded { get; }
}

public class Expander : ContentView
{
	public static readonly BindableProperty HeaderContentProperty = BindableProperty.Create(
		nameof(HeaderContent), typeof(View), typeof(Expander), propertyChanged: (b, o, n) => ((Expander)b).Arrange());
	public static readonly BindableProperty BodyContentProperty = BindableProperty.Create(
		nameof(BodyContent), typeof(View), typeof(Expander), propertyChanged: (b, o, n) => ((Expander)b).Arrange());
	public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(
		nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay,
		propertyChanged: (b, o, n) => { if (((Expander)b).BodyContent is { } body) body.IsVisible = (bool)n; });
	public static readonly BindableProperty AnimatedProperty = BindableProperty.Create(nameof(Animated), typeof(bool), typeof(Expander), false);
	public static readonly BindableProperty ExpandDurationProperty = BindableProperty.Create(nameof(ExpandDuration), typeof(uint), typeof(Expander), 250u);
	public static readonly BindableProperty CollapseDurationProperty = BindableProperty.Create(nameof(CollapseDuration), typeof(uint), typeof(Expander), 250u);
	public static readonly BindableProperty ExpandEasingProperty = BindableProperty.Create(nameof(ExpandEasing), typeof(Easing), typeof(Expander), Easing.Linear);
	public static readonly BindableProperty CollapseEasingProperty = BindableProperty.Create(nameof(CollapseEasing), typeof(Easing), typeof(Expander), Easing.Linear);

	readonly VerticalStackLayout stack = new() { Spacing = 0 };
	// The header sits in a frame of its own that takes the taps no view inside the header handles.
	readonly ContentView headerFrame = new();

	public Expander()
	{
		var headerTap = new TapGestureRecognizer();
		headerFrame.GestureRecognizers.Add(headerTap);
		headerTap.Tapped += async (s, e) =>
		{
			await ExpandOrCollapseAsync();
			HeaderTapped?.Invoke(this, new ExpandedEventArgs(IsExpanded));
		};
		Content = stack;
	}

	public View HeaderContent { get => (View)GetValue(HeaderContentProperty); set => SetValue(HeaderContentProperty, value); }
	public View BodyContent { get => (View)GetValue(BodyContentProperty); set => SetValue(BodyContentProperty, value); }
	public bool IsExpanded { get => (bool)GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }
	public bool Animated { get => (bool)GetValue(AnimatedProperty); set => SetValue(AnimatedProperty, value); }
	public uint ExpandDuration { get => (uint)GetValue(ExpandDurationProperty); set => SetValue(ExpandDurationProperty, value); }
	public uint CollapseDuration { get => (uint)GetValue(CollapseDurationProperty); set => SetValue(CollapseDurationProperty, value); }
	public Easing ExpandEasing { get => (Easing)GetValue(ExpandEasingProperty); set => SetValue(ExpandEasingProperty, value); }
	public Easing CollapseEasing { get => (Easing)GetValue(CollapseEasingProperty); set => SetValue(CollapseEasingProperty, value); }

	/// <summary>Raised after a tap on the header has expanded or collapsed the body.</summary>
	public event EventHandler<ExpandedEventArgs> HeaderTapped;

	/// <summary>
	/// Only flips IsExpanded, so the body shows or hides through the IsExpanded callback, and the
	/// returned task is already complete. Animated, the two durations and the two easings are
	/// stored but never read in this stub, unlike the library, which uses them to animate the body
	/// when Animated is set.
	/// </summary>
	public Task ExpandOrCollapseAsync()
	{
		IsExpanded = !IsExpanded;
		return Task.CompletedTask;
	}

	public Task CollapseAsync()
	{
		IsExpanded = false;
		return Task.CompletedTask;
	}

	/// <summary>The header and the views inside it, which show a tap on the header.</summary>
	public static IList<VisualElement> GetTapHighlightableControls(Expander expander)
	{
		if (expander.HeaderContent is not { } header) return new List<VisualElement>();
		return header.GetVisualTreeDescendants().OfType<VisualElement>().ToList();
	}

	void Arrange()
	{
		stack.Children.Clear();
		headerFrame.Content = HeaderContent;
		stack.Children.Add(headerFrame);
		if (BodyContent is { } body)
		{
			body.IsVisible = IsExpanded;
			stack.Children.Add(body);
		}
	}
}
