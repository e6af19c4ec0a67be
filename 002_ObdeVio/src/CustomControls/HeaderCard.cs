namespace ObdeVio.CustomControls;

/// <summary>The pages' header: a title and, when asked, a back button that raises OnBackPressedEvent.</summary>
public class HeaderCard : ContentView
{
    public static readonly BindableProperty TitleHeaderTextProperty =
        BindableProperty.Create(nameof(TitleHeaderText), typeof(string), typeof(HeaderCard), "", propertyChanged: (b, _, n) => ((HeaderCard)b).title.Text = (string)n);

    public static readonly BindableProperty IsBackButtonVisibleProperty =
        BindableProperty.Create(nameof(IsBackButtonVisible), typeof(bool), typeof(HeaderCard), false, propertyChanged: (b, _, n) => ((HeaderCard)b).back.IsVisible = (bool)n);

    public event EventHandler<TappedEventArgs> OnBackPressedEvent;

    readonly Label title = new() { FontSize = 20, FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.Center };
    readonly Label back = new() { Text = "‹", FontSize = 28, IsVisible = false, VerticalOptions = LayoutOptions.Center };

    public HeaderCard()
    {
        var tap = new TapGestureRecognizer();
        tap.Tapped += (s, e) => OnBackPressedEvent?.Invoke(this, e);
        back.GestureRecognizers.Add(tap);
        VerticalOptions = LayoutOptions.Start;
        Content = new HorizontalStackLayout { Padding = new Thickness(15, 40, 15, 10), Spacing = 15, Children = { back, title } };
    }

    public string TitleHeaderText { get => (string)GetValue(TitleHeaderTextProperty); set => SetValue(TitleHeaderTextProperty, value); }
    public bool IsBackButtonVisible { get => (bool)GetValue(IsBackButtonVisibleProperty); set => SetValue(IsBackButtonVisibleProperty, value); }
}
