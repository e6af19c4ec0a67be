/*
 * Builds the visual template used for each recipe step in the preview page: a tappable container
 * with a press animation, holding a horizontal row with the step's order number, its wrapping
 * description and a check box bound to its done state. Taps go to ExecutionTapped with the step
 * item as parameter, and the pressed scale depends on whether the device is a phone or a tablet.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;

namespace ObdeVio.Views;
/// <summary>
/// Represents a page for previewing recipes in the Eshop view.
/// </summary>
public partial class RecipePreviewPage : ContentPage
{
    private DataTemplate CreateRecipeStepTemplate()
    {
        // The factory lambda runs once for each templated item, so every item gets its own gesture
        // recognizer, touch behavior and controls rather than sharing instances.
        return new DataTemplate(() =>
        {
            var container = new StackLayout
            {
                Padding = new Thickness(0),
                BackgroundColor = Colors.Transparent
            };

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += ExecutionTapped;
            // Binding to "." passes the whole bound step item as the parameter, which lets
            // ExecutionTapped tell which step was tapped.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            container.GestureRecognizers.Add(tapGestureRecognizer);

            var touchBehavior = new TouchBehavior
            {
                PressedOpacity = 0.8,
                PressedAnimationDuration = 20,
                DefaultAnimationDuration = 30,
                DefaultAnimationEasing = Easing.SinOut,
                PressedAnimationEasing = Easing.SinIn,
                DefaultOpacity = 1.0,
                DefaultScale = 1.0
            };
            // Other idioms, such as desktop, leave PressedScale unset, so the press keeps only the
            // opacity change.
            if (DeviceInfo.Idiom == DeviceIdiom.Phone)
            {
                touchBehavior.PressedScale = .97;
            }
            else if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
            {
                touchBehavior.PressedScale = .99;
            }
            container.Behaviors.Add(touchBehavior);

            var row = new StackLayout
            {
                Spacing = 10,
                Orientation = StackOrientation.Horizontal
            };

            var orderLabel = new Label
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                FontSize = 16,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.FromArgb("#4495D3"),
                HorizontalOptions = LayoutOptions.Start,
                FontAttributes = FontAttributes.Bold
            };
            // The format string appends a period, so an Order of 3 is shown as "3.".
            orderLabel.SetBinding(Label.TextProperty, new Binding("Order", stringFormat: "{0}."));
            row.Children.Add(orderLabel);

            var descriptionLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.WordWrap,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                TextColor = Colors.Black,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 16
            };
            descriptionLabel.SetBinding(Label.TextProperty, "Description");
            row.Children.Add(descriptionLabel);

            var checkBox = new AlohaKit.Controls.CheckBox
            {
                StrokeThickness = 2,
                HorizontalOptions = LayoutOptions.End,
                UncheckedBrush = Brush.White
            };
            checkBox.SetBinding(AlohaKit.Controls.CheckBox.IsCheckedProperty, "IsDone");
            // Dynamic resources let the check box's fill and stroke follow runtime changes to the
            // ThemeColor resource.
            checkBox.SetDynamicResource(AlohaKit.Controls.CheckBox.CheckedBrushProperty, "ThemeColor");
            checkBox.SetDynamicResource(AlohaKit.Controls.CheckBox.StrokeProperty, "ThemeColor");
            row.Children.Add(checkBox);

            container.Children.Add(row);
            return container;
        });
    }
}
