/*
 * Builds, in code, the card template for popular-search
 * items. Each card is a rounded border around a horizontal row holding a wrapping description
 * label and a grey arrow glyph. A touch behavior shrinks the card while it is pressed. A tap
 * gesture raises PopularSearchTapped, with the bound item as the command parameter.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        private DataTemplate CreatePopularSearchTemplate()
        {
            // The factory runs once for every card it realizes, so each card gets its own border,
            // behavior, gesture recognizer and handler subscription.
            return new DataTemplate(() =>
            {
                var itemBorder = new Border
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) }
                };
                AutomationProperties.SetIsInAccessibleTree(itemBorder, true);
                // Screen readers get ItemDescr as the hint, which is the same text the label
                // shows.
                itemBorder.SetBinding(SemanticProperties.HintProperty, "ItemDescr");

                // While pressed, the card scales to 0.98 over 35 ms, so a 300-wide card shrinks to
                // 294. On release it returns to 1 over 70 ms.
                itemBorder.Behaviors.Add(new TouchBehavior
                {
                    DefaultScale = 1,
                    PressedScale = 0.98,
                    DefaultAnimationDuration = 70,
                    PressedAnimationDuration = 35,
                    DefaultAnimationEasing = Easing.CubicOut,
                    PressedAnimationEasing = Easing.CubicIn
                });

                var tapGesture = new TapGestureRecognizer();
                tapGesture.Tapped += PopularSearchTapped;
                // The "." path binds the whole item rather than one property, so the handler
                // receives the complete search item.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                itemBorder.GestureRecognizers.Add(tapGesture);

                var contentStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(10),
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var descriptionLabel = new Label
                {
                    TextColor = Colors.Black,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    FontSize = 15,
                    LineBreakMode = LineBreakMode.WordWrap
                };
                descriptionLabel.SetBinding(Label.TextProperty, "ItemDescr");
                contentStack.Children.Add(descriptionLabel);

                var arrowImage = new Image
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
                Grid.SetRowSpan(arrowImage, 2);
                Grid.SetColumn(arrowImage, 1);
                // The arrow is added after the label, so it sits at the trailing end of the row.
                contentStack.Children.Add(arrowImage);

                itemBorder.Content = contentStack;
                return itemBorder;
            });
        }
    }
}
