/*
 * Builds in code the template for each carousel card: a grid holding a rounded border around a
 * cached image, with a translucent loading overlay stacked above it. Every visual binds to the
 * item's ItemTitle, ItemLink and CarouselLoading fields, so the template only works on items that
 * expose them.
 */
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Layouts;
using SkiaSharp.Extended.UI.Controls;
using System.Net.Http.Json;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
	private DataTemplate CreateCarouselItemTemplate()
	{
		// The factory runs for each card the carousel creates, so every card gets its own views
		// and its own tap handler.
		return new DataTemplate(() =>
		{
			var itemGrid = new Grid
			{
				Margin = new Thickness(5, 0, 5, 0)
			};

			var tapGesture = new TapGestureRecognizer();
			tapGesture.Tapped += CarouselItemTapped;
			// Binding to "." passes the whole item as the gesture's parameter, so the handler
			// knows which card was tapped.
			tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
			itemGrid.GestureRecognizers.Add(tapGesture);

			var cardBorder = new Border
			{
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) }
			};

			var cardImage = new CachedImage
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Aspect = Aspect.Fill,
				HeightRequest = new OnIdiom<double> { Phone = 160, Tablet = 230 },
				FadeAnimationEnabled = false,
				LoadingPlaceholder = ImageSource.FromFile("bririlor25g.png"),
				DownsampleToViewSize = true
			};
			AutomationProperties.SetIsInAccessibleTree(cardImage, true);
			// Screen readers announce the item's title as the card's hint.
			cardImage.SetBinding(SemanticProperties.HintProperty, "ItemTitle");
			cardImage.SetBinding(CachedImage.SourceProperty, "ItemLink");

			cardBorder.Content = cardImage;
			itemGrid.Children.Add(cardBorder);

			// Added after the border, so it draws on top; alpha 0.6 lets the image show faintly
			// through.
			var loadingOverlay = new Grid
			{
				BackgroundColor = new Color(1f, 1f, 1f, 0.6f)
			};
			loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "CarouselLoading");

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
			// RepeatCount -1 with Restart loops the animation, but it only runs while
			// CarouselLoading is true.
			loadingAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, "CarouselLoading");

			loadingOverlay.Children.Add(loadingAnimation);
			itemGrid.Children.Add(loadingOverlay);

			return itemGrid;
		});
	}
}
