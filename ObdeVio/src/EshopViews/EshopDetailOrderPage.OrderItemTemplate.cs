/*
 * Builds, in code, the card that shows one ordered item on the order detail page: a rounded border
 * around a vertical stack with the item's description and quantity on top and its bold euro price
 * below. Nothing is bound to a fixed source, so every label reads its value from the binding
 * context of the card it ends up in. Each call produces a new, independent view tree.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace ObdeVio.EshopViews;

public partial class EshopDetailOrderPage : ContentPage
{
    /// <summary>
    /// Holds only the card factory; it keeps no state, so one instance can build any number of
    /// cards.
    /// </summary>
    private sealed class OrderItemTemplate
    {
        /// <summary>
        /// Creates every view fresh on each call and returns the outer border, so no view is ever
        /// shared between two cards; a view can have only one parent. The tree is border, then
        /// content stack, then description stack and price stack.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var border = new Microsoft.Maui.Controls.Border();
            var cornerShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle();
            var descriptionStack = new Microsoft.Maui.Controls.StackLayout();
            var descriptionLabel = new Microsoft.Maui.Controls.Label();
            var quantityLabel = new Microsoft.Maui.Controls.Label();
            var priceStack = new Microsoft.Maui.Controls.StackLayout();
            var priceLabel = new Microsoft.Maui.Controls.Label();
            var contentStack = new Microsoft.Maui.Controls.StackLayout();

            border.SetValue(Microsoft.Maui.Controls.Border.PaddingProperty, new Microsoft.Maui.Thickness(10d));
            border.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.FillAndExpand);
            // A radius of 13 rounds the card's corners; the shape only takes effect once it is
            // assigned as the border's stroke shape on the next line.
            cornerShape.SetValue(Microsoft.Maui.Controls.Shapes.RoundRectangle.CornerRadiusProperty, new Microsoft.Maui.CornerRadius(13d));
            border.SetValue(Microsoft.Maui.Controls.Border.StrokeShapeProperty, cornerShape);
            // The 5-unit side margins come on top of the border's 10-unit padding, so text sits 15
            // units in from each side edge.
            contentStack.SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(5d, 0d, 5d, 0d));
            contentStack.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.StartAndExpand);
            descriptionStack.SetValue(Microsoft.Maui.Controls.Grid.RowProperty, 0);
            descriptionStack.SetValue(Microsoft.Maui.Controls.Grid.RowSpanProperty, 2);
            descriptionStack.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.FillAndExpand);
            descriptionStack.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
            descriptionStack.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
            descriptionStack.SetValue(Microsoft.Maui.Controls.StackLayout.OrientationProperty, Microsoft.Maui.Controls.StackOrientation.Vertical);
            // The property name is resolved by string at runtime, so a renamed or missing
            // ItemDescr is not caught at compile time. Word wrap lets a long description span
            // several lines, and the card grows taller instead of cutting the text off.
            descriptionLabel.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Microsoft.Maui.Controls.Binding("ItemDescr"));
            descriptionLabel.SetValue(Microsoft.Maui.Controls.Label.FontSizeProperty, 16d);
            descriptionLabel.SetValue(Microsoft.Maui.Controls.Label.TextColorProperty, Microsoft.Maui.Graphics.Colors.Black);
            descriptionLabel.SetValue(Microsoft.Maui.Controls.Label.LineBreakModeProperty, Microsoft.Maui.LineBreakMode.WordWrap);
            descriptionLabel.SetValue(Microsoft.Maui.Controls.Label.HorizontalTextAlignmentProperty, Microsoft.Maui.TextAlignment.Start);
            descriptionLabel.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.FillAndExpand);
            descriptionStack.Children.Add(descriptionLabel);
            // The value fills the {0} slot, so a Qty of 4 shows as "Τεμ: 4".
            quantityLabel.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Microsoft.Maui.Controls.Binding("Qty", stringFormat: "Τεμ: {0}"));
            quantityLabel.SetValue(Microsoft.Maui.Controls.Label.FontSizeProperty, 15d);
            quantityLabel.SetValue(Microsoft.Maui.Controls.Label.TextColorProperty, Microsoft.Maui.Graphics.Colors.Black);
            quantityLabel.SetValue(Microsoft.Maui.Controls.Label.LineBreakModeProperty, Microsoft.Maui.LineBreakMode.WordWrap);
            quantityLabel.SetValue(Microsoft.Maui.Controls.Label.HorizontalTextAlignmentProperty, Microsoft.Maui.TextAlignment.Start);
            quantityLabel.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.FillAndExpand);
            descriptionStack.Children.Add(quantityLabel);
            contentStack.Children.Add(descriptionStack);
            priceStack.SetValue(Microsoft.Maui.Controls.Grid.RowProperty, 1);
            priceStack.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
            priceStack.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.End);
            priceStack.SetValue(Microsoft.Maui.Controls.StackLayout.OrientationProperty, Microsoft.Maui.Controls.StackOrientation.Vertical);
            // The custom format keeps at most three decimals, rounds the rest and drops trailing
            // zeros: 1.23456 shows as 1.235€, 2.50 as 2.5€ and 3 as 3€.
            priceLabel.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Microsoft.Maui.Controls.Binding("PosPrice", stringFormat: "{0:0.###}€"));
            priceLabel.SetValue(Microsoft.Maui.Controls.Label.FontSizeProperty, 18d);
            priceLabel.SetValue(Microsoft.Maui.Controls.Label.FontAttributesProperty, Microsoft.Maui.Controls.FontAttributes.Bold);
            priceLabel.SetValue(Microsoft.Maui.Controls.Label.TextColorProperty, Microsoft.Maui.Graphics.Colors.Black);
            priceLabel.SetValue(Microsoft.Maui.Controls.Label.LineBreakModeProperty, Microsoft.Maui.LineBreakMode.WordWrap);
            // The price label fills the stack's width, so End alignment pushes the text to the
            // card's right edge.
            priceLabel.SetValue(Microsoft.Maui.Controls.Label.HorizontalTextAlignmentProperty, Microsoft.Maui.TextAlignment.End);
            priceStack.Children.Add(priceLabel);
            // The content stack lays out its children in the order added, so the price stack,
            // added second, always sits below the description and quantity.
            contentStack.Children.Add(priceStack);
            border.SetValue(Microsoft.Maui.Controls.Border.ContentProperty, contentStack);
            return border;
        }
    }
}
