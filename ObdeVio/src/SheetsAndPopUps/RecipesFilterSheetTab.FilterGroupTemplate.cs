/*
 * Builds the item template for filter groups in the recipes filter popup: each item becomes a
 * rounded, theme-colored card that shows the group's name, shrinks slightly while pressed, and
 * passes taps to FilterTapped along with the item itself.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Mopups.Pages;

namespace ObdeVio.SheetsAndPopUps
{
    public partial class RecipesFilterSheetTab : PopupPage
    {
        private DataTemplate CreateFilterGroupTemplate()
        {
            // The factory runs for each item the list creates, so every card gets its own border,
            // behavior and tap recognizer.
            return new DataTemplate(() =>
            {
                var border = new Border
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(10.0),
                    StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(13.0) }
                };
                // A dynamic resource keeps the background in step with the theme resource if it
                // changes at runtime.
                border.SetDynamicResource(VisualElement.BackgroundColorProperty, "DravolioThemeColor");

                var touchBehavior = new TouchBehavior
                {
                    PressedScale = 0.98,
                    DefaultScale = 1.0,
                    DefaultAnimationDuration = 30,
                    PressedAnimationDuration = 50
                };
                // Going through this interface lets the behavior's colors follow the same theme
                // key.
                IDynamicResourceHandler touchResources = touchBehavior;
                touchResources.SetDynamicResource(TouchBehavior.DefaultBackgroundColorProperty, "ThemeColor");
                touchResources.SetDynamicResource(TouchBehavior.PressedBackgroundColorProperty, "ThemeColor");
                border.Behaviors.Add(touchBehavior);

                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += FilterTapped;
                // The "." path binds the whole data item, so FilterTapped can read which group was
                // tapped.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                border.GestureRecognizers.Add(tapGestureRecognizer);

                var groupLabel = new Label
                {
                    TextColor = Colors.White,
                    FontSize = 20.0
                };
                // Items must expose a GroupName property, or the label stays empty.
                groupLabel.SetBinding(Label.TextProperty, "GroupName");
                border.Content = groupLabel;

                return border;
            });
        }
    }
}
