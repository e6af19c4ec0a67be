/*
 * Builds the row template for the health news list: a rounded, tappable card with a 100-unit
 * square photo on the left and, on the right, the date, the headline and a fixed read-more caption
 * stacked vertically. The delegate creates fresh controls for each row it is asked for, and
 * CreateHealthNewsItemView calls this method and takes its content once per row. A tap passes the
 * whole row item to HealthNewTapped, which opens that article's page.
 */
using DevExpress.Maui.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using ObdeVio.ViewModels;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Layouts;
using FFImageLoading.Maui;
using System.Net.Http.Headers;
using System.Net.Http;
using Newtonsoft.Json;
using Microsoft.Maui.Graphics.Text;
using System.Text.Json;
using Microsoft.Maui.Devices.Sensors;
using System.IO.IsolatedStorage;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using Firebase;
using System.Text.Encodings.Web;

namespace ObdeVio.LorvitixViews;

public partial class LiveBetterNewsPage : ContentPage
{
	private DataTemplate CreateNewsItemTemplate()
	{
		return new DataTemplate(() =>
		{
			var newsTapped = new TapGestureRecognizer();
			// Binding to "." makes the tapped row's item the parameter; OpenArticle casts it to
			// NewsItem and reads its Id.
			newsTapped.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
			newsTapped.Tapped += HealthNewTapped;

			// Pressed rows shrink to 96%, and because the default background matches the card's,
			// only a press changes the colour.
			var touchBehavior = new TouchBehavior
			{
				DefaultBackgroundColor = Color.FromArgb("#F4F1EF"),
				DefaultScale = 1,
				PressedScale = 0.96,
				DefaultAnimationEasing = Easing.CubicOut,
				PressedAnimationEasing = Easing.CubicIn,
				DefaultAnimationDuration = 100,
				PressedAnimationDuration = 30
			};
			((Microsoft.Maui.Controls.Internals.IDynamicResourceHandler)touchBehavior)
				.SetDynamicResource(TouchBehavior.PressedBackgroundColorProperty, "DravolioThemeColorOpacity");

			// The 10-unit side margins keep cards off the screen edges; zero padding leaves the
			// inner spacing to the grid.
			var newsBorder = new Border
			{
				Padding = new Thickness(0),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = Color.FromArgb("#F4F1EF"),
				Margin = new Thickness(10, 0, 10, 0),
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(13) }
			};
			newsBorder.GestureRecognizers.Add(newsTapped);
			newsBorder.Behaviors.Add(touchBehavior);

			// Column 0 is fixed at 100 units for the photo and column 1 takes the rest; the single
			// Auto row grows to the taller of the two.
			var newsGrid = new Grid
			{
				Padding = new Thickness(10),
				ColumnSpacing = 20,
				ColumnDefinitions =
				{
					new ColumnDefinition(new GridLength(100)),
					new ColumnDefinition(GridLength.Star)
				},
				RowDefinitions =
				{
					new RowDefinition(GridLength.Auto)
				}
			};

			// A transparent stroke leaves only the rounded clip shape around the photo.
			var imageBorder = new Border
			{
				Padding = new Thickness(0),
				BackgroundColor = Color.FromArgb("#F4F1EF"),
				Stroke = Brush.Transparent,
				WidthRequest = 100,
				HeightRequest = 100,
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(13) }
			};
			Grid.SetColumn(imageBorder, 0);

			// AspectFill covers the whole square and crops whatever overflows; with no cache, the
			// placeholder shows each time a row loads the photo.
			var newsImage = new CachedImage
			{
				LoadingPlaceholder = "bririlor25g.png",
				CacheType = FFImageLoading.Cache.CacheType.None,
				DownsampleToViewSize = true,
				Aspect = Aspect.AspectFill,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			newsImage.SetBinding(CachedImage.SourceProperty, "PhotoData");
			imageBorder.Content = newsImage;
			newsGrid.Children.Add(imageBorder);

			var textStack = new StackLayout
			{
				Spacing = 5,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical
			};
			Grid.SetColumn(textStack, 1);
			Grid.SetRow(textStack, 0);

			var dateLabel = new Label
			{
				FontSize = 12,
				TextColor = Colors.Black,
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.StartAndExpand
			};
			dateLabel.SetBinding(Label.TextProperty, "Insertdate");
			Grid.SetColumn(dateLabel, 1);
			textStack.Children.Add(dateLabel);

			var headerLabel = new Label
			{
				VerticalOptions = LayoutOptions.Start,
				TextColor = Colors.Black,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			headerLabel.SetBinding(Label.TextProperty, "NewsHeader");
			textStack.Children.Add(headerLabel);

			// EndAndExpand pushes the caption to the bottom right of the text column when the row
			// is taller than its text.
			var readMoreLabel = new Label
			{
				Text = "Διαβάστε Περισσότερα",
				TextColor = Colors.Gray,
				VerticalOptions = LayoutOptions.EndAndExpand,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				FontSize = 15
			};
			Grid.SetColumn(readMoreLabel, 1);
			textStack.Children.Add(readMoreLabel);

			newsGrid.Children.Add(textStack);
			newsBorder.Content = newsGrid;
			return newsBorder;
		});
	}
}
