/*
 * Builds one ingredient card: a rounded light-grey box with the bound Description centred above a
 * row holding the bound UnitNumber and Unit. The device idiom picks the card's width. The card is
 * returned as a plain object, and its bindings resolve against whatever BindingContext the card is
 * later given.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;

namespace ObdeVio.Views
{
    public partial class RecipePreviewPage : ContentPage
    {
        /// <summary>
        /// Every call creates a fresh view tree, so no two cards share the same Border or Label
        /// instances.
        /// </summary>
        private static object LoadIngredientTemplate()
        {
            var border = new Border
            {
                HeightRequest = 60,
                BackgroundColor = Colors.WhiteSmoke
            };

            // Only phones and tablets get a fixed width. Other idioms leave WidthRequest unset, so
            // the surrounding layout sizes the card.
            var idiom = DeviceInfo.Idiom;
            if (idiom == DeviceIdiom.Phone)
                border.WidthRequest = 100;
            else if (idiom == DeviceIdiom.Tablet)
                border.WidthRequest = 140;

            border.Padding = new Thickness(5);
            border.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(5) };

            var contentStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 5
            };

            var descriptionLabel = new Label
            {
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Colors.Black
            };
            // Binding paths are resolved on the card's BindingContext; if the property is missing,
            // the label shows no text.
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
            contentStack.Children.Add(descriptionLabel);

            var quantityStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            var unitNumberLabel = new Label
            {
                TextColor = new Color(0.36862746f, 0.36862746f, 0.36862746f, 1f),
                FontSize = 15,
                FontAttributes = FontAttributes.Bold
            };
            unitNumberLabel.SetBinding(Label.TextProperty, new Binding("UnitNumber"));
            quantityStack.Children.Add(unitNumberLabel);

            // The 5-unit left margin keeps the unit from touching the number.
            var unitLabel = new Label
            {
                Margin = new Thickness(5, 0, 0, 0),
                TextColor = Colors.Gray
            };
            unitLabel.SetBinding(Label.TextProperty, new Binding("Unit"));
            quantityStack.Children.Add(unitLabel);

            // The order of the adds decides the stacking, so the quantity row sits under the
            // description.
            contentStack.Children.Add(quantityStack);
            border.Content = contentStack;
            return border;
        }
    }
}
