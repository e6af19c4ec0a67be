/*
 * Wraps a SearchBar and an optional barcode button in a white, pill-shaped border, and re-raises
 * their events with this control as the sender. SearchText is bound two-way to the inner bar's
 * text, so text set from outside appears in the bar and typed text flows back to any binding on
 * SearchText. The grid gives the bar all the free width and the button only the 40 units it
 * requests.
 */
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.CustomControls;

/// <summary>The app's search field: a search bar with a barcode button inside a rounded border.
/// SearchText is the text typed; Completed fires on the keyboard's search key, BarcodeTapped on the barcode button
/// (shown while TappedEnabled), TextChanged and Focused follow the inner search bar.</summary>
public class SearchBarControl : Border
{
    public static readonly BindableProperty PlaceholderProperty =
        BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(SearchBarControl), string.Empty);

    /// <summary>
    /// Declared TwoWay, so a page that binds to SearchText receives the typed text without naming a
    /// mode.
    /// </summary>
    public static readonly BindableProperty SearchTextProperty =
        BindableProperty.Create(nameof(SearchText), typeof(string), typeof(SearchBarControl), string.Empty, BindingMode.TwoWay);

    /// <summary>
    /// Defaults to false, so the barcode button stays hidden unless a page turns it on.
    /// </summary>
    public static readonly BindableProperty TappedEnabledProperty =
        BindableProperty.Create(nameof(TappedEnabled), typeof(bool), typeof(SearchBarControl), false);

    public event EventHandler Completed;
    public event EventHandler BarcodeTapped;
    public event EventHandler<TextChangedEventArgs> TextChanged;
    /// <summary>
    /// Hides the inherited Focused event, so handlers hear about the inner search bar gaining
    /// focus.
    /// </summary>
    public new event EventHandler<FocusEventArgs> Focused;

    readonly SearchBar searchBar = new() { HorizontalOptions = LayoutOptions.Fill, BackgroundColor = Colors.Transparent };

    public string Placeholder
    {
        get => (string)GetValue(PlaceholderProperty);
        set => SetValue(PlaceholderProperty, value);
    }

    public string SearchText
    {
        // Null comes back as an empty string, so callers can use string methods on the result
        // without a null check.
        get => (string)GetValue(SearchTextProperty) ?? string.Empty;
        set => SetValue(SearchTextProperty, value);
    }

    public bool TappedEnabled
    {
        get => (bool)GetValue(TappedEnabledProperty);
        set => SetValue(TappedEnabledProperty, value);
    }

    public SearchBarControl()
    {
        BackgroundColor = Colors.White;
        StrokeThickness = 0;
        StrokeShape = new RoundRectangle { CornerRadius = 25 };
        Padding = new Thickness(10, 0);
        searchBar.SetBinding(SearchBar.TextProperty, new Binding(nameof(SearchText), BindingMode.TwoWay, source: this));
        searchBar.SetBinding(SearchBar.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
        searchBar.TextChanged += (s, e) => TextChanged?.Invoke(this, e);
        // Fires only on the keyboard's search key; each keystroke arrives through TextChanged
        // instead.
        searchBar.SearchButtonPressed += (s, e) => Completed?.Invoke(this, e);
        searchBar.Focused += (s, e) => Focused?.Invoke(this, e);

        var barcode = new ImageButton
        {
            Source = new FontImageSource { Glyph = "\uf02a", FontFamily = "Fasolid900", Color = Colors.Gray, Size = 20 },
            BackgroundColor = Colors.Transparent,
            WidthRequest = 40
        };
        barcode.SetBinding(IsVisibleProperty, new Binding(nameof(TappedEnabled), source: this));
        barcode.Clicked += (s, e) => BarcodeTapped?.Invoke(this, e);

        var grid = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) } };
        grid.Add(searchBar, 0);
        grid.Add(barcode, 1);
        Content = grid;
    }

    /// <summary>
    /// Hides the inherited Unfocus, so the call reaches the inner search bar that actually holds
    /// the keyboard focus.
    /// </summary>
    public new void Unfocus() => searchBar.Unfocus();
}
