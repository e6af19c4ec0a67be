/*
 * Lays a small rounded counter over another view. The hosted view and the badge share one Grid:
 * the badge is added in the constructor and the hosted view is later inserted at index 0, so the
 * badge stays last and is drawn on top. Most look properties reach the badge's parts through
 * bindings whose source is this view, so changing them restyles the badge at once. Position is set
 * in code instead, by PlaceBadge, which runs at construction and again whenever BadgePosition
 * changes.
 */
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.CustomControls;

/// <summary>Shows a view (Control) with a small counter badge in one of its corners; the badge hides while BadgeText is empty or "0".</summary>
public class BadgeView : ContentView
{
    /// <summary>
    /// The change callback gets both the old and the new view, so the old one can be taken out of
    /// the grid before the new one goes in.
    /// </summary>
    public static readonly BindableProperty ControlProperty = BindableProperty.Create(nameof(Control), typeof(View), typeof(BadgeView), null,
        propertyChanged: (b, o, n) => ((BadgeView)b).SetControl((View)o, (View)n));
    /// <summary>
    /// Defaults to "0", so a new badge stays hidden until a count is set.
    /// </summary>
    public static readonly BindableProperty BadgeTextProperty = BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(BadgeView), "0");
    public static readonly BindableProperty BadgeBackgroundColorProperty = BindableProperty.Create(nameof(BadgeBackgroundColor), typeof(Color), typeof(BadgeView), Colors.Red);
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(BadgeView), Colors.White);
    public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(BadgeView), Colors.Transparent);
    /// <summary>
    /// A float that the constructor's binding turns into a RoundRectangle with this corner radius.
    /// </summary>
    public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(BadgeView), 10f);
    /// <summary>
    /// Bound to the badge's minimum width, so longer text can still widen the badge. The height, by
    /// contrast, is bound as a fixed request.
    /// </summary>
    public static readonly BindableProperty AdaptiveWidthProperty = BindableProperty.Create(nameof(AdaptiveWidth), typeof(double), typeof(BadgeView), 20d);
    public static readonly BindableProperty AdaptiveHeightProperty = BindableProperty.Create(nameof(AdaptiveHeight), typeof(double), typeof(BadgeView), 20d);
    public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(BadgeView), FontAttributes.None);
    /// <summary>
    /// Besides Control, this is the only property with a change callback, because the badge's
    /// placement is assigned in code rather than bound.
    /// </summary>
    public static readonly BindableProperty BadgePositionProperty = BindableProperty.Create(nameof(BadgePosition), typeof(BadgePosition), typeof(BadgeView), BadgePosition.TopRight,
        propertyChanged: (b, o, n) => ((BadgeView)b).PlaceBadge());

    public View Control { get => (View)GetValue(ControlProperty); set => SetValue(ControlProperty, value); }
    public string BadgeText { get => (string)GetValue(BadgeTextProperty); set => SetValue(BadgeTextProperty, value); }
    public Color BadgeBackgroundColor { get => (Color)GetValue(BadgeBackgroundColorProperty); set => SetValue(BadgeBackgroundColorProperty, value); }
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
    public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
    public float CornerRadius { get => (float)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    public double AdaptiveWidth { get => (double)GetValue(AdaptiveWidthProperty); set => SetValue(AdaptiveWidthProperty, value); }
    public double AdaptiveHeight { get => (double)GetValue(AdaptiveHeightProperty); set => SetValue(AdaptiveHeightProperty, value); }
    public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
    public BadgePosition BadgePosition { get => (BadgePosition)GetValue(BadgePositionProperty); set => SetValue(BadgePositionProperty, value); }

    /// <summary>
    /// The single cell that holds both the hosted view and the badge.
    /// </summary>
    readonly Grid root = new();
    readonly Border badge = new() { StrokeThickness = 1, Padding = new Thickness(3, 0) };

    public BadgeView()
    {
        // The font size is fixed at 11 and is not bindable, unlike the text's colour and
        // attributes.
        var label = new Label { FontSize = 11, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
        label.SetBinding(Label.TextProperty, new Binding(nameof(BadgeText), source: this));
        label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
        label.SetBinding(Label.FontAttributesProperty, new Binding(nameof(FontAttributes), source: this));
        badge.Content = label;
        badge.SetBinding(BackgroundColorProperty, new Binding(nameof(BadgeBackgroundColor), source: this));
        badge.SetBinding(Border.StrokeProperty, new Binding(nameof(BorderColor), source: this));
        badge.SetBinding(MinimumWidthRequestProperty, new Binding(nameof(AdaptiveWidth), source: this));
        badge.SetBinding(HeightRequestProperty, new Binding(nameof(AdaptiveHeight), source: this));
        badge.SetBinding(Border.StrokeShapeProperty, new Binding(nameof(CornerRadius), source: this,
            converter: new FuncConverter(r => new RoundRectangle { CornerRadius = new CornerRadius((float)r) })));
        // The badge hides for empty text or the exact text "0"; "00" or "10" still show it. For
        // null text, FuncConverter returns null without calling this lambda.
        badge.SetBinding(IsVisibleProperty, new Binding(nameof(BadgeText), source: this,
            converter: new FuncConverter(t => !string.IsNullOrEmpty((string)t) && (string)t != "0")));
        root.Children.Add(badge);
        // Applies the default TopRight placement now, because the BadgePosition callback only
        // fires when the value changes.
        PlaceBadge();
        Content = root;
    }

    /// <summary>
    /// Runs only when Control changes, so assigning the same view again does nothing.
    /// </summary>
    void SetControl(View old, View control)
    {
        if (old != null) root.Children.Remove(old);
        // Index 0 puts the control below the badge in the grid's drawing order.
        if (control != null) root.Children.Insert(0, control);
    }

    /// <summary>
    /// Aligns the badge to the chosen corner, then shifts it 8 units outward so it straddles the
    /// edge. For example, TopRight gives VerticalOptions Start and HorizontalOptions End, with
    /// TranslationY -8 and TranslationX +8.
    /// </summary>
    void PlaceBadge()
    {
        // Any position other than TopLeft or TopRight is treated as a bottom corner.
        var top = BadgePosition is BadgePosition.TopLeft or BadgePosition.TopRight;
        var right = BadgePosition is BadgePosition.TopRight or BadgePosition.BottomRight;
        badge.VerticalOptions = top ? LayoutOptions.Start : LayoutOptions.End;
        badge.HorizontalOptions = right ? LayoutOptions.End : LayoutOptions.Start;
        badge.TranslationY = top ? -8 : 8;
        badge.TranslationX = right ? 8 : -8;
    }

    /// <summary>
    /// Wraps a lambda as a one-way converter; a null value returns null without calling the lambda.
    /// </summary>
    sealed class FuncConverter(Func<object, object> convert) : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => value == null ? null : convert(value);
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }
}
