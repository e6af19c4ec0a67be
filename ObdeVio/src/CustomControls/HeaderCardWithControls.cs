/*
 * Builds a themed header whose body is a view supplied by the page, with an optional back arrow.
 * The arrow and the supplied view share one Grid cell; the arrow is added first, so the supplied
 * view is drawn over it. CustomContentPosition sets the supplied view's vertical alignment, both
 * when the view is set and whenever the position changes afterwards.
 */
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.CustomControls;

/// <summary>A page header that holds the page's own controls (CustomContent), with an optional back arrow.</summary>
public class HeaderCardWithControls : Border
{
    /// <summary>
    /// The callback passes only the new value on to Place.
    /// </summary>
    public static readonly BindableProperty CustomContentProperty =
        BindableProperty.Create(nameof(CustomContent), typeof(View), typeof(HeaderCardWithControls), null,
            propertyChanged: (b, o, n) => ((HeaderCardWithControls)b).Place((View)n));

    /// <summary>
    /// Defaults to End, which puts the supplied view at the bottom of the header. The callback does
    /// nothing while no view is set.
    /// </summary>
    public static readonly BindableProperty CustomContentPositionProperty =
        BindableProperty.Create(nameof(CustomContentPosition), typeof(LayoutOptions), typeof(HeaderCardWithControls), LayoutOptions.End,
            propertyChanged: (b, o, n) => { if (((HeaderCardWithControls)b).CustomContent is { } v) v.VerticalOptions = (LayoutOptions)n; });

    public static readonly BindableProperty IsBackButtonVisibleProperty =
        BindableProperty.Create(nameof(IsBackButtonVisible), typeof(bool), typeof(HeaderCardWithControls), false);

    /// <summary>
    /// Raised with the header as sender when the arrow is tapped; any navigation is left to the
    /// handler.
    /// </summary>
    public event EventHandler<TappedEventArgs> OnBackPressedEvent;

    readonly Grid root = new();

    public View CustomContent
    {
        get => (View)GetValue(CustomContentProperty);
        set => SetValue(CustomContentProperty, value);
    }

    public LayoutOptions CustomContentPosition
    {
        get => (LayoutOptions)GetValue(CustomContentPositionProperty);
        set => SetValue(CustomContentPositionProperty, value);
    }

    public bool IsBackButtonVisible
    {
        get => (bool)GetValue(IsBackButtonVisibleProperty);
        set => SetValue(IsBackButtonVisibleProperty, value);
    }

    public HeaderCardWithControls()
    {
        VerticalOptions = LayoutOptions.Start;
        StrokeThickness = 0;
        StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(0, 0, 25, 25) };
        SetDynamicResource(BackgroundColorProperty, "ThemeColor");

        // Unlike HeaderCard, the spacing here comes from the arrow's own margin (20 left, 40 top),
        // because this Border sets no padding and no fixed height.
        var back = new Label { Text = "〈", TextColor = Colors.White, FontSize = 22, Margin = new Thickness(20, 40, 0, 0), VerticalOptions = LayoutOptions.Start };
        back.SetBinding(IsVisibleProperty, new Binding(nameof(IsBackButtonVisible), source: this));
        var tap = new TapGestureRecognizer();
        tap.Tapped += (s, e) => OnBackPressedEvent?.Invoke(this, e);
        back.GestureRecognizers.Add(tap);
        root.Children.Add(back);
        Content = root;
    }

    /// <summary>
    /// A null view is ignored. A non-null view takes the current position before it joins the grid.
    /// </summary>
    void Place(View view)
    {
        if (view == null) return;
        view.VerticalOptions = CustomContentPosition;
        root.Children.Add(view);
    }
}
