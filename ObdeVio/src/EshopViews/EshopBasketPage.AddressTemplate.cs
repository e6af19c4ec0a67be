/*
 * Builds a new control tree on every call: a border wraps a grid, which wraps a stack holding one
 * label. Nothing is shared between calls, so each templated item gets its own controls.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace ObdeVio.EshopViews;

public partial class EshopBasketPage : ContentPage
{
    private sealed class AddressTemplate
    {
        internal object LoadDataTemplate()
        {
            var addressLabel = new Label();
            var stack = new StackLayout();
            var grid = new Grid();
            var border = new Border();

            border.Padding = new Thickness(10.0);
            border.HorizontalOptions = LayoutOptions.FillAndExpand;
            border.VerticalOptions = LayoutOptions.FillAndExpand;
            stack.VerticalOptions = LayoutOptions.CenterAndExpand;

            // The path is resolved against the label's inherited BindingContext, so each bound
            // item must expose SAddress.
            addressLabel.SetBinding(Label.TextProperty, "SAddress");
            addressLabel.TextColor = Colors.Black;
            addressLabel.LineBreakMode = LineBreakMode.TailTruncation;
            addressLabel.FontSize = 16.0;
            addressLabel.HorizontalTextAlignment = TextAlignment.Start;
            // With tail truncation, text that does not fit in two lines is cut at the end of the
            // second line.
            addressLabel.MaxLines = 2;
            AutomationProperties.SetIsInAccessibleTree(addressLabel, true);

            stack.Children.Add(addressLabel);
            grid.Children.Add(stack);
            border.Content = grid;
            return border;
        }
    }
}
