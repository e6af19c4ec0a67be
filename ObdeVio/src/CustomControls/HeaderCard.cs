/*
 * Draws a themed bar, rounded only at its bottom corners, holding a back arrow and a bold title
 * that are both bound to this card's properties. The arrow does not navigate by itself: a tap
 * raises OnBackPressedEvent, and the hosting page decides what going back means.
 */
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.CustomControls;

/// <summary>The coloured header at the top of a page: a back arrow (when IsBackButtonVisible) and a title.</summary>
public class HeaderCard : Border
{
    public static readonly BindableProperty TitleHeaderTextProperty =
        BindableProperty.Create(nameof(TitleHeaderText), typeof(string), typeof(HeaderCard), string.Empty);

    public static readonly BindableProperty IsBackButtonVisibleProperty =
        BindableProperty.Create(nameof(IsBackButtonVisible), typeof(bool), typeof(HeaderCard), false);

    /// <summary>
    /// Raised with the card as sender, not the tapped label; the tap's own arguments are passed
    /// through.
    /// </summary>
    public event EventHandler<TappedEventArgs> OnBackPressedEvent;

    public string TitleHeaderText
    {
        get => (string)GetValue(TitleHeaderTextProperty);
        set => SetValue(TitleHeaderTextProperty, value);
    }

    public bool IsBackButtonVisible
    {
        get => (bool)GetValue(IsBackButtonVisibleProperty);
        set => SetValue(IsBackButtonVisibleProperty, value);
    }

    public HeaderCard()
    {
        VerticalOptions = LayoutOptions.Start;
        StrokeThickness = 0;
        // The four radii apply top-left, top-right, bottom-right and bottom-left, so only the
        // bottom edge is rounded.
        StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(0, 0, 25, 25) };
        HeightRequest = 100;
        // With the fixed height of 100, padding of 40 at the top and 10 at the bottom leaves a
        // 50-unit row for the arrow and title.
        Padding = new Thickness(20, 40, 20, 10);
        // A dynamic resource, so the bar's colour follows "ThemeColor" whenever that resource is
        // replaced at runtime.
        SetDynamicResource(BackgroundColorProperty, "ThemeColor");

        var back = new Label { Text = "〈", TextColor = Colors.White, FontSize = 22, VerticalOptions = LayoutOptions.Center };
        // Hidden by default, because IsBackButtonVisible defaults to false.
        back.SetBinding(IsVisibleProperty, new Binding(nameof(IsBackButtonVisible), source: this));
        var tap = new TapGestureRecognizer();
        tap.Tapped += (s, e) => OnBackPressedEvent?.Invoke(this, e);
        back.GestureRecognizers.Add(tap);

        var title = new Label { TextColor = Colors.White, FontSize = 20, FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.Center };
        title.SetBinding(Label.TextProperty, new Binding(nameof(TitleHeaderText), source: this));

        Content = new HorizontalStackLayout { Spacing = 15, Children = { back, title } };
    }
}
