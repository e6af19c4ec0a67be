/*
 * Builds, in code, the view for one list entry: a rounded border holding a row with a font icon, a
 * wrapping label and a tinted arrow image. Every binding uses the path ".", so each part reads the
 * item itself rather than one of its properties. A tap passes that same item to
 * root.ShowPersonalSearchItem as the command parameter. A touch behavior gives brief press
 * feedback, and the border is exposed to screen readers with a hint built from the item.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace ObdeVio.Views;
public partial class MainPage : ContentPage
{
    private sealed partial class RecentSearchTemplate
    {
        /// <summary>
        /// Each call builds a new view tree, so every entry gets its own label and tap recognizer
        /// and never shares them with another entry.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var tapGesture = new TapGestureRecognizer();
            // The handler gets the tapped entry's item through CommandParameter, which the next
            // line binds to the whole item, so it needs no lookup to know which search was tapped.
            tapGesture.Tapped += root.ShowPersonalSearchItem;
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var searchText = new Label
            {
                TextColor = Colors.Black,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 16,
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            searchText.SetBinding(Label.TextProperty, new Binding("."));

            var recentSearchItem = new Border
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Padding = new Thickness(15, 10, 10, 10),
                StrokeShape = new RoundRectangle
                {
                    CornerRadius = new(10)
                },
                Behaviors = 
                {
                    new TouchBehavior
                    {
                        // On press the row scales from 1 to 0.98 in 35 ms, and it scales back in
                        // 70 ms, so the release takes twice as long as the press.
                        DefaultScale = 1,
                        PressedScale = 0.98,
                        DefaultAnimationDuration = 70,
                        PressedAnimationDuration = 35,
                        DefaultAnimationEasing = Easing.CubicOut,
                        PressedAnimationEasing = Easing.CubicIn,
                    }
                },
                GestureRecognizers = 
                { 
                    tapGesture
                },
                Content = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center,
                    Spacing = 15,
                    Children = 
                    {
                        new Image
                        {
                            HorizontalOptions = LayoutOptions.Start,
                            Source = new FontImageSource
                            {
                                Glyph = "\uF1DA",
                                FontFamily = "Fasolid900",
                                Color = Colors.Silver,
                                Size = 16
                            }
                        },
                        searchText,
                        new Image
                        {
                            Source = ImageSource.FromFile("arrow.png"),
                            WidthRequest = 12,
                            HorizontalOptions = LayoutOptions.End,
                            HeightRequest = 12,
                            Behaviors =
                            {
                                new IconTintColorBehavior
                                {
                                    TintColor = Color.FromArgb("#095793")
                                }
                            }
                        }
                    }
                }
            };
            AutomationProperties.SetIsInAccessibleTree(recentSearchItem, true);
            // The item fills {0} in the format, so an entry for "milk" gets a hint ending in
            // "milk".
            recentSearchItem.SetBinding(SemanticProperties.HintProperty, new Binding(".", stringFormat: "Πρόσφατη Αναζήτηση {0}"));

            return recentSearchItem;
        }
    }
}
