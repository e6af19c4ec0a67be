// Stands in for the CommunityToolkit.Maui package (IconTintColorBehavior): tints the icon of the
// image it is attached to; a font icon takes the tint as its colour.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Behaviors;

public class IconTintColorBehavior : Behavior<View>
{
    public static readonly BindableProperty TintColorProperty = BindableProperty.Create(
        nameof(TintColor), typeof(Color), typeof(IconTintColorBehavior), null,
        propertyChanged: (b, _, _) => ((IconTintColorBehavior)b).Apply());

    View view;

    public Color TintColor
    {
        get => (Color)GetValue(TintColorProperty);
        set => SetValue(TintColorProperty, value);
    }

    protected override void OnAttachedTo(View bindable)
    {
        base.OnAttachedTo(bindable);
        view = bindable;
        Apply();
    }

    protected override void OnDetachingFrom(View bindable)
    {
        view = null;
        base.OnDetachingFrom(bindable);
    }

    void Apply()
    {
        var source = view switch { Image i => i.Source, ImageButton b => b.Source, _ => null };
        if (source is FontImageSource font && TintColor is not null)
            font.Color = TintColor;
    }
}
