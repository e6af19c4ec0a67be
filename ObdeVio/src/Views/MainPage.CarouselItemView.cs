/*
 * Builds the view for one carousel card in code: a rounded image clipped by a border, with a
 * translucent loading layer stacked above it in the same grid. Every binding resolves against the
 * BindingContext the grid inherits, so one built view serves any item. Taps forward that context
 * to CarouselItemTapped.
 */
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Shapes;
using SkiaSharp.Extended.UI.Controls;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace ObdeVio.Views;

/// <summary>
/// Main page of the application containing various features and content areas.
/// </summary>
public partial class MainPage : ContentPage
{
    /// <summary>
    /// Builds one carousel item: a rounded image card with a loading overlay.
    /// </summary>
    private View CreateCarouselItemView()
    {
        var itemGrid = new Grid
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(5, 0, 5, 0)
        };

        var tapGesture = new TapGestureRecognizer();
        tapGesture.Tapped += CarouselItemTapped;
        // Binding to "." makes the command parameter the item's whole BindingContext, so the tap
        // handler gets the item rather than a single property of it.
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        itemGrid.GestureRecognizers.Add(tapGesture);

        var image = new CachedImage
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            FadeAnimationEnabled = false,
            LoadingPlaceholder = Microsoft.Maui.Controls.ImageSource.FromFile("bririlor25g.png"),
            Aspect = Aspect.Fill,
            DownsampleToViewSize = true
        };
        image.SetBinding(CachedImage.SourceProperty, "ItemLinkS");
        // Only phones and tablets get a fixed height. Other idioms have no HeightRequest and are
        // sized by the layout alone.
        if (DeviceInfo.Idiom == DeviceIdiom.Phone)
            image.HeightRequest = 280;
        else if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
            image.HeightRequest = 250;

        // The RoundRectangle stroke shape clips the image to 10-unit corners.
        var imageBorder = new Border
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) },
            Content = image
        };
        itemGrid.Children.Add(imageBorder);

        var loadingGrid = new Grid
        {
            BackgroundColor = new Color(1f, 1f, 1f, 0.6f)
        };
        loadingGrid.SetBinding(VisualElement.IsVisibleProperty, "CarouselLoading");

        // A RepeatCount of -1 with Restart loops the animation from its start with no limit while
        // it is enabled.
        var loadingAnimation = new SKLottieView
        {
            RepeatCount = -1,
            WidthRequest = 150,
            RepeatMode = SKLottieRepeatMode.Restart,
            BackgroundColor = Colors.Transparent,
            Source = new SKFileLottieImageSource { File = "loadingscanning.json" },
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HeightRequest = 120
        };
        loadingAnimation.SetBinding(VisualElement.IsVisibleProperty, "CarouselLoading");
        // Binding IsAnimationEnabled to the same flag stops the animation while it is hidden.
        loadingAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, "CarouselLoading");
        loadingGrid.Children.Add(loadingAnimation);

        // Added after the border in the same cell, so the overlay draws on top of the image.
        itemGrid.Children.Add(loadingGrid);

        return itemGrid;
    }
}
