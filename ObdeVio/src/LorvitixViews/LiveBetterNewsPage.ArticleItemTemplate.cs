/*
 * Builds the row template for the news list, in which each row sets a bound date label and a bound
 * headline label side by side in a horizontal stack. The delegate builds new labels each time the
 * template is instantiated, so rows never share controls.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace ObdeVio.LorvitixViews
{
    public partial class LiveBetterNewsPage : ContentPage
    {
        private static DataTemplate CreateArticleItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var dateLabel = new Label
                {
                    TextColor = Colors.Gray,
                    HorizontalOptions = LayoutOptions.Start,
                    FontSize = 15d
                };
                // The path is a string resolved against each item's binding context, so a
                // misspelled or missing property leaves the label empty instead of failing to
                // compile.
                dateLabel.SetBinding(Label.TextProperty, "Insertdate");

                // The headline takes whatever width remains after the date and the 10-unit gap.
                var headerLabel = new Label
                {
                    TextColor = Colors.Black,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    FontSize = 16d,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                headerLabel.SetBinding(Label.TextProperty, "NewsHeader");

                var layout = new StackLayout
                {
                    Spacing = 10d,
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // The order of adding sets the left-to-right order, so the date comes before the
                // headline.
                layout.Children.Add(dateLabel);
                layout.Children.Add(headerLabel);
                return layout;
            });
        }
    }
}
