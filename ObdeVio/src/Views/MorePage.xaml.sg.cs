/*
 * Builds, in code, the item template for the page's list of extra menu entries, one visual tree
 * per bound entry. Each tree is a styled border holding a three-column grid: an icon slot, a title
 * and a faint arrow. Two icon labels share the first column, and their visibility is bound to the
 * entry's IsLoggout value, one directly and one through the "esNOT" converter. A tap on the border
 * passes the bound entry to MoreMenuItemTapped while a touch behaviour animates the press. Styles
 * and converters come from LookupStaticResource.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Microsoft.Maui.Layouts;
using SkiaSharp.Extended.UI.Controls;
using Microsoft.Maui.Storage;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls.Maps;

#nullable disable
namespace ObdeVio.Views;

public partial class MorePage : global::Microsoft.Maui.Controls.ContentPage
{
    private global::Microsoft.Maui.Controls.DataTemplate CreateMoreMenuItemTemplate()
    {
        // The factory runs once for each entry the list realizes, so every entry gets its own
        // border, recognizer and behaviour instead of sharing them.
        return new global::Microsoft.Maui.Controls.DataTemplate(() =>
        {
            var itemBorder = new global::Microsoft.Maui.Controls.Border
            {
                // If no dictionary holds "MenuItemBorder", the lookup returns null and the border
                // has no style.
                Style = (global::Microsoft.Maui.Controls.Style)LookupStaticResource("MenuItemBorder"),
                Margin = new global::Microsoft.Maui.Thickness(0, 0, 0, 8),
                HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Fill
            };

            var itemTap = new global::Microsoft.Maui.Controls.TapGestureRecognizer();
            itemTap.Tapped += MoreMenuItemTapped;
            // Binding the parameter to "." passes the entry object itself, the border's binding
            // context, so the handler gets it from the tap event's Parameter.
            itemTap.SetBinding(global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandParameterProperty, ".");
            itemBorder.GestureRecognizers.Add(itemTap);

            // On press the border shrinks to 96% and fades to 85% opacity over 25 ms, then returns
            // over 35 ms.
            itemBorder.Behaviors.Add(new TouchBehavior
            {
                PressedScale = 0.96,
                PressedOpacity = 0.85,
                PressedAnimationDuration = 25,
                DefaultAnimationDuration = 35
            });

            var itemGrid = new global::Microsoft.Maui.Controls.Grid
            {
                // Padding is 20 left and right and 16 top and bottom. On a 400-wide border the
                // title column gets 400 − 40 − 30 icon − 18 arrow − 2 × 20 spacing = 272.
                Padding = new global::Microsoft.Maui.Thickness(20, 16),
                ColumnDefinitions =
                {
                    new global::Microsoft.Maui.Controls.ColumnDefinition(new global::Microsoft.Maui.GridLength(30)),
                    new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Star),
                    new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Auto)
                },
                ColumnSpacing = 20
            };

            // Icon shown while logged in, in the theme colour
            var themedIcon = new global::Microsoft.Maui.Controls.Label();
            themedIcon.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, "Icon");
            themedIcon.SetBinding(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, "FontFamily");
            global::Microsoft.Maui.Controls.Grid.SetColumn(themedIcon, 0);
            themedIcon.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center;
            // If "esNOT" is not found, the converter is null and visibility follows IsLoggout
            // unchanged, the same as the other icon.
            themedIcon.SetBinding(
                global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty,
                new global::Microsoft.Maui.Controls.Binding("IsLoggout", converter: (global::Microsoft.Maui.Controls.IValueConverter)LookupStaticResource("esNOT")));
            themedIcon.FontSize = 22;
            // Unlike the static lookups, this dynamic resource repaints the icon if ThemeColor is
            // replaced while the page is shown.
            themedIcon.SetDynamicResource(global::Microsoft.Maui.Controls.Label.TextColorProperty, "ThemeColor");
            itemGrid.Children.Add(themedIcon);

            // Icon shown while logged out, in the item's own colour
            var itemColorIcon = new global::Microsoft.Maui.Controls.Label();
            // Both icons bind the same Icon glyph and FontFamily, so they differ only in colour
            // and visibility.
            global::Microsoft.Maui.Controls.Grid.SetColumn(itemColorIcon, 0);
            itemColorIcon.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center;
            itemColorIcon.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, "IsLoggout");
            itemColorIcon.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, "Icon");
            itemColorIcon.SetBinding(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, "FontFamily");
            itemColorIcon.FontSize = 22;
            itemColorIcon.SetBinding(global::Microsoft.Maui.Controls.Label.TextColorProperty, "ImageColor.ActiveColor");
            itemGrid.Children.Add(itemColorIcon);

            var titleLabel = new global::Microsoft.Maui.Controls.Label();
            global::Microsoft.Maui.Controls.Grid.SetColumn(titleLabel, 1);
            titleLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, "Title");
            titleLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextColorProperty, "TextColorItem");
            titleLabel.FontSize = 18;
            titleLabel.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center;
            itemGrid.Children.Add(titleLabel);

            var arrowImage = new global::Microsoft.Maui.Controls.Image
            {
                Source = global::Microsoft.Maui.Controls.ImageSource.FromFile("arrow.png"),
                WidthRequest = 18,
                HeightRequest = 18,
                VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center,
                Opacity = 0.3
            };
            global::Microsoft.Maui.Controls.Grid.SetColumn(arrowImage, 2);
            // The tint recolours the arrow black, and the 0.3 opacity then makes it a light grey.
            arrowImage.Behaviors.Add(new IconTintColorBehavior
            {
                TintColor = global::Microsoft.Maui.Graphics.Colors.Black
            });
            itemGrid.Children.Add(arrowImage);

            itemBorder.Content = itemGrid;
            return itemBorder;
        });
    }

    private object LookupStaticResource(string key)
    {
        // Page resources are searched first, so a page key hides an application key with the same
        // name.
        if (Resources.TryGetValue(key, out var value))
            return value;
        // After a failed page lookup, value is already null. If Application.Current is also null,
        // that null is returned, and callers cast it without a check.
        global::Microsoft.Maui.Controls.Application.Current?.Resources.TryGetValue(key, out value);
        return value;
    }
}
