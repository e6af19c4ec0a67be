/*
 * Builds the item template for a list of selectable icons: each item becomes a round DevExpress
 * button that shows the item's Icon glyph, takes its colors and border from the item's bound
 * properties, and calls SelectIcon when clicked.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace ObdeVio.SheetsAndPopUps;

public partial class NewAddressBottomSheetTablet
{
    /// <summary>
    /// The factory runs for every item, so each item gets its own button and icon source, and
    /// SelectIcon is attached to each button.
    /// </summary>
    private DataTemplate LoadDataTemplate() => new DataTemplate(() =>
    {
        var iconSource = new FontImageSource();

        var button = new DXButton();
        button.SetValue(VisualElement.WidthRequestProperty, 50d);
        button.SetValue(VisualElement.HeightRequestProperty, 50d);
        // A radius of 50 is at least half of the 50-by-50 size, so the button is drawn as a full
        // circle.
        button.SetValue(DXViewBase.CornerRadiusProperty, new CornerRadius(50d));
        button.SetValue(DXContentPresenter.IconWidthProperty, 30d);
        button.SetValue(DXContentPresenter.IconHeightProperty, 30d);
        button.SetValue(DXButtonBase.UseRippleEffectProperty, false);
        button.SetValue(DXButtonBase.DisabledIconColorProperty, Colors.Black);
        button.SetBinding(DXContentPresenter.IconColorProperty, new Binding("IconSelectedColor"));
        button.SetValue(DXViewBase.BorderThicknessProperty, new Thickness(2d));
        button.SetValue(DXButtonBase.DisabledBorderColorProperty, Colors.Black);
        button.SetValue(DXButtonBase.DisabledBackgroundColorProperty, Colors.White);
        button.SetBinding(VisualElement.BackgroundColorProperty, new Binding("IconBackgroundColor"));
        button.SetValue(DXViewBase.PaddingProperty, new Thickness(10d));
        button.SetBinding(DXViewBase.BorderColorProperty, new Binding("IconSelectedBorder"));
        // Binding "." passes the whole item as the command parameter rather than one of its
        // properties.
        button.SetBinding(DXButtonBase.CommandParameterProperty, new Binding("."));
        button.Clicked += SelectIcon;

        iconSource.SetValue(FontImageSource.FontFamilyProperty, "Fasolid900");
        // The Icon string is drawn as a glyph in the Fasolid900 font.
        iconSource.SetBinding(FontImageSource.GlyphProperty, new Binding("Icon"));
        iconSource.SetValue(FontImageSource.SizeProperty, 30d);
        iconSource.SetValue(FontImageSource.ColorProperty, Colors.White);
        button.SetValue(DXContentPresenter.IconProperty, iconSource);

        return button;
    });
}
