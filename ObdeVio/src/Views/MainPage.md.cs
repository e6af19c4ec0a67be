/*
 * Builds the item template for category search results. Each item becomes a rounded, tappable card
 * whose label and accessibility hint both bind to the item's ItemDescr. Pressing the card shrinks
 * it briefly, and a tap hands the item itself to CategorySearchTapped through the gesture's
 * CommandParameter.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace ObdeVio.Views;

public partial class MainPage
{
    private DataTemplate CreateCategorySearchItemTemplate()
    {
        // The factory runs once for each realized item, so every card gets its own border,
        // behavior and tap recognizer.
        return new DataTemplate(() =>
        {
            var border = new Border
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) }
            };
            // The border is placed in the accessibility tree so screen readers announce the whole
            // card as one element, using the description as its hint.
            AutomationProperties.SetIsInAccessibleTree(border, true);
            border.SetBinding(SemanticProperties.HintProperty, new Binding("ItemDescr"));

            // On press the card scales to 98% over 35 ms, easing in, then returns to full size
            // over 70 ms, easing out. A card 300 units wide dips to 294.
            border.Behaviors.Add(new TouchBehavior
            {
                DefaultScale = 1,
                PressedScale = 0.98,
                DefaultAnimationDuration = 70,
                PressedAnimationDuration = 35,
                DefaultAnimationEasing = Easing.CubicOut,
                PressedAnimationEasing = Easing.CubicIn
            });

            var tap = new TapGestureRecognizer();
            tap.Tapped += CategorySearchTapped;
            // Binding to "." passes the whole bound item rather than one of its properties.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            border.GestureRecognizers.Add(tap);

            var stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10
            };

            var label = new Label
            {
                TextColor = Colors.Black,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 15,
                LineBreakMode = LineBreakMode.WordWrap
            };
            // Word wrap shows long descriptions on several lines, and FillAndExpand gives the
            // label the width the arrow leaves free.
            label.SetBinding(Label.TextProperty, new Binding("ItemDescr"));
            stack.Children.Add(label);

            // The arrow is an icon-font glyph in light grey, kept at the end of the row.
            var arrow = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = new FontImageSource
                {
                    Glyph = "〉",
                    FontFamily = "Fasolid900",
                    Color = new Color(0.8f, 0.8f, 0.8f, 1f),
                    Size = 15
                }
            };
            Grid.SetRowSpan(arrow, 2);
            Grid.SetColumn(arrow, 1);
            stack.Children.Add(arrow);

            border.Content = stack;
            return border;
        });
    }
}
