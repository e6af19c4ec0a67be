/*
 * Code-behind for the main page: a back action pops one Shell navigation level, and a tap on a
 * popular-search card passes the tapped item to the view model's PerformSearch.
 * CreatePopularSearchTemplate builds those cards in code, wiring each card's tap gesture to
 * PopularSearchTapped.
 */
using CommunityToolkit.Maui.Behaviors;
using DevExpress.Maui.Core;
using FFImageLoading.Maui;
using ObdeVio.Helpers;
using ObdeVio.Models;
using ObdeVio.Pages;
using ObdeVio.Srvcs;
using ObdeVio.ViewModels;
using Microsoft.Maui.Controls.Shapes;
using ZXing;
using ZXing.Net.Maui;
using static Microsoft.Maui.Primitives.Dimension;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
    MainViewModel db;

    public MainPage()
    {
        InitializeComponent();
    }

    private void Back_Clicked(object sender, EventArgs e)
    {
        // ".." is Shell's relative route to the previous page in the navigation stack.
        Shell.Current.GoToAsync("..");
    }

    private void PopularSearchTapped(object sender, TappedEventArgs e)
    {
        // The parameter is the gesture's CommandParameter, bound in the template to the card's
        // whole data item; an item that is not a string is read through its ItemDescr property.
        var selectedItemDescr = (e.Parameter as string)
            ?? (e.Parameter?.GetType().GetProperty("ItemDescr")?.GetValue(e.Parameter) as string);

        // If the page has no MainViewModel as its BindingContext, the tap does nothing.
        if (BindingContext is ViewModels.MainViewModel viewModel)
        {
            viewModel.PerformSearch(selectedItemDescr);
        }
    }

    private DataTemplate CreatePopularSearchTemplate()
    {
        // DataTemplate calls this factory once per displayed item, so each card gets its own
        // border, gesture and bindings, resolved against that item.
        return new DataTemplate(() =>
        {
            var border = new Border
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) }
            };
            AutomationProperties.SetIsInAccessibleTree(border, true);
            // Screen readers read the item's ItemDescr as the card's hint.
            border.SetBinding(SemanticProperties.HintProperty, "ItemDescr");

            // A press scales the card to 98% over 35 ms, and release returns it to 100% over 70
            // ms.
            border.Behaviors.Add(new TouchBehavior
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
            // "." binds the whole data item, not one of its properties.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            border.GestureRecognizers.Add(tapGesture);

            var stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10),
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var descrLabel = new Label
            {
                TextColor = Colors.Black,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 15,
                LineBreakMode = LineBreakMode.WordWrap
            };
            descrLabel.SetBinding(Label.TextProperty, "ItemDescr");
            stack.Children.Add(descrLabel);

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
            stack.Children.Add(arrowImage);

            border.Content = stack;
            return border;
        });
    }
}
