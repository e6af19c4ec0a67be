// Stands in for epj.Expander.Maui (Expander): a header that, tapped, shows or hides the body below
// it, then raises HeaderTapped. The expand/collapse timings are kept for the renderer.
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace epj.Expander.Maui;

public class ExpandedEventArgs : EventArgs
{
    public ExpandedEventArgs(bool isExpanded) => IsExpanded = isExpanded;

    public bool IsExpanded { get; }
}

public class Expander : ContentView
{
    public static readonly BindableProperty HeaderContentProperty = BindableProperty.Create(
        nameof(HeaderContent), typeof(View), typeof(Expander),
        propertyChanged: (b, o, n) => ((Expander)b).OnHeaderChanged((View)o, (View)n));
    public static readonly BindableProperty BodyContentProperty = BindableProperty.Create(
        nameof(BodyContent), typeof(View), typeof(Expander),
        propertyChanged: (b, _, _) => ((Expander)b).Arrange());
    public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(
        nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay,
        propertyChanged: (b, _, _) => ((Expander)b).Arrange());

    readonly VerticalStackLayout layout = new() { Spacing = 0 };
    readonly TapGestureRecognizer headerTap = new();

    public Expander()
    {
        headerTap.Tapped += (_, _) =>
        {
            IsExpanded = !IsExpanded;
            HeaderTapped?.Invoke(this, new ExpandedEventArgs(IsExpanded));
        };
        Content = layout;
    }

    public View HeaderContent { get => (View)GetValue(HeaderContentProperty); set => SetValue(HeaderContentProperty, value); }
    public View BodyContent { get => (View)GetValue(BodyContentProperty); set => SetValue(BodyContentProperty, value); }
    public bool IsExpanded { get => (bool)GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }
    public bool Animated { get; set; }
    public uint ExpandDuration { get; set; }
    public uint CollapseDuration { get; set; }
    public Easing ExpandEasing { get; set; }
    public Easing CollapseEasing { get; set; }

    public event EventHandler<ExpandedEventArgs> HeaderTapped;

    public Task CollapseAsync()
    {
        IsExpanded = false;
        return Task.CompletedTask;
    }

    public Task ExpandOrCollapseAsync()
    {
        IsExpanded = !IsExpanded;
        return Task.CompletedTask;
    }

    // The views in the expander's header, all levels down, in order.
    public static IList<VisualElement> GetTapHighlightableControls(Expander expander)
    {
        var found = new List<VisualElement>();
        void Walk(IVisualTreeElement element)
        {
            foreach (var child in element.GetVisualChildren())
            {
                if (child is VisualElement v)
                    found.Add(v);
                Walk(child);
            }
        }
        if (expander.HeaderContent is { } header)
        {
            found.Add(header);
            Walk(header);
        }
        return found;
    }

    void OnHeaderChanged(View oldHeader, View newHeader)
    {
        oldHeader?.GestureRecognizers.Remove(headerTap);
        newHeader?.GestureRecognizers.Add(headerTap);
        Arrange();
    }

    void Arrange()
    {
        layout.Children.Clear();
        if (HeaderContent is not null)
            layout.Children.Add(HeaderContent);
        if (BodyContent is not null)
        {
            BodyContent.IsVisible = IsExpanded;
            layout.Children.Add(BodyContent);
        }
    }
}
