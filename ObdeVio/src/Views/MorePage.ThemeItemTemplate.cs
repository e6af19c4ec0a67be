/*
 * Builds the theme list's item template in code. Each item is a stack with two round 50×50 buttons
 * for the same theme item, and its Selected value decides which one is visible. Both buttons take
 * their colours and command parameter from the bound item, share one click handler, and paint a
 * two-colour diagonal gradient.
 */
using DevExpress.Maui.Core;
using ObdeVio.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace ObdeVio.Views;

public partial class MorePage : Microsoft.Maui.Controls.ContentPage
{
    /// <summary>
    /// Each read of this property makes a new DataTemplate, and CreateThemeItem runs once per
    /// rendered item.
    /// </summary>
    public DataTemplate ThemeItemTemplate => new DataTemplate(CreateThemeItem);

    private object CreateThemeItem()
    {
        var layout = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        // Shown while the theme is not the selected one.
        layout.Children.Add(CreateThemeButton(Colors.Transparent, null, new Binding("Selected", converter: FindConverter("esNOT"))));

        // Shown with a thick border while the theme is the selected one.
        layout.Children.Add(CreateThemeButton(Colors.Black, new Thickness(3), new Binding("Selected")));

        return layout;
    }

    /// <summary>
    /// A null borderThickness keeps the button's default thickness.
    /// </summary>
    private DXButton CreateThemeButton(Color borderColor, Thickness? borderThickness, BindingBase visibleBinding)
    {
        var button = new DXButton
        {
            HeightRequest = 50,
            BorderColor = borderColor,
            WidthRequest = 50
        };

        button.SetBinding(DXContentPresenter.IconColorProperty, "ThemeColor");
        button.SetBinding(DXButtonBase.PressedBackgroundColorProperty, "ThemeDravolioColor");
        button.SetBinding(VisualElement.BackgroundColorProperty, "ThemeDravolioColor");
        // "." binds the whole theme item, so the handler receives the item itself.
        button.SetBinding(DXButtonBase.CommandParameterProperty, ".");
        button.Clicked += SelectedTheme;

        if (borderThickness.HasValue)
        {
            button.BorderThickness = borderThickness.Value;
        }

        button.SetBinding(VisualElement.IsVisibleProperty, visibleBinding);

        // StartPoint stays at its default (0,0), so the gradient runs corner to corner.
        var brush = new LinearGradientBrush { EndPoint = new Point(1, 1) };

        var firstStop = new GradientStop { Offset = 0.5f };
        firstStop.SetBinding(GradientStop.ColorProperty, "ThemeDravolioColor");
        brush.GradientStops.Add(firstStop);

        // Both stops sit at offset 0.5, which gives a hard edge instead of a fade: ThemeDravolioColor
        // fills the top-left half and ThemeColor fills the bottom-right half.
        var secondStop = new GradientStop { Offset = 0.5f };
        secondStop.SetBinding(GradientStop.ColorProperty, "ThemeColor");
        brush.GradientStops.Add(secondStop);

        button.Background = brush;

        return button;
    }

    private IValueConverter FindConverter(string key)
    {
        // Page resources are searched before application resources. A null Application.Current
        // counts as not found, and a value that is not a converter also comes back null.
        if (Resources.TryGetValue(key, out var value) || (Application.Current?.Resources.TryGetValue(key, out value) ?? false))
        {
            return value as IValueConverter;
        }

        return null;
    }
}
