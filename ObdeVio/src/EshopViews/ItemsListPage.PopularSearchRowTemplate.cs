/*
 * Builds in code the visual tree for one popular-search row and returns it for a data template. A
 * tap recognizer hands the row's bound item to the page's PopularSearchTapped handler. Inside, a
 * label bound to ItemDescr and a fixed arrow glyph sit side by side in a padded horizontal stack,
 * wrapped in a rounded border that also carries the accessibility hint and the press animation.
 * Each call creates a fresh tree, so no two rows share controls or recognizers.
 */
namespace ObdeVio.EshopViews
{
    using CommunityToolkit.Maui.Behaviors;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Shapes;
    using Microsoft.Maui.Graphics;

    public partial class ItemsListPage : ContentPage
    {
        private sealed partial class PopularSearchRowTemplate
        {
            /// <summary>
            /// The returned border becomes the row's root, so it inherits the row item as
            /// BindingContext and every binding below resolves against that item.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var tapGesture = new TapGestureRecognizer();
                tapGesture.Tapped += root.PopularSearchTapped;
                // The "." path binds the whole row item, so the Tapped event's parameter is the
                // search item itself rather than just its text.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                var label = new Label
                {
                    TextColor = Colors.Black,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    FontSize = 15d,
                    LineBreakMode = LineBreakMode.WordWrap
                };
                // Word wrap lets long search texts grow the row's height instead of being cut off.
                label.SetBinding(Label.TextProperty, new Binding("ItemDescr"));

                var arrow = new Image
                {
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Source = new FontImageSource
                    {
                        Glyph = "〉",
                        FontFamily = "Fasolid900",
                        Color = new Color(0.8f, 0.8f, 0.8f, 1f),
                        Size = 15d
                    }
                };
                Grid.SetRowSpan(arrow, 2);
                Grid.SetColumn(arrow, 1);

                var stack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(10d),
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                stack.Children.Add(label);
                stack.Children.Add(arrow);

                var border = new Border
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10d) },
                    Content = stack
                };
                // Putting the border in the accessibility tree makes the row one accessible
                // element, and the ItemDescr hint below is attached to it.
                border.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
                border.SetBinding(SemanticProperties.HintProperty, new Binding("ItemDescr"));
                // On press the row shrinks to 98% in 35 ms with CubicIn, then returns to full size
                // in 70 ms with CubicOut.
                border.Behaviors.Add(new TouchBehavior
                {
                    DefaultScale = 1d,
                    PressedScale = 0.98,
                    DefaultAnimationDuration = 70,
                    PressedAnimationDuration = 35,
                    DefaultAnimationEasing = Easing.CubicOut,
                    PressedAnimationEasing = Easing.CubicIn
                });
                // Attaching the recognizer to the border, not the label, makes taps on the padding
                // and the arrow count too.
                border.GestureRecognizers.Add(tapGesture);

                return border;
            }
        }
    }
}
