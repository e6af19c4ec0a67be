using ObdeVio.Converters;
using ObdeVio.Views;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Behaviors;
using FFImageLoading.Maui;
using Mopups.Services;
using ObdeVio.Models;
using Microsoft.Maui.ApplicationModel;
using System.Text.Json;
using Microsoft.Maui.Graphics;
#if ANDROID
#endif
namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
	private DataTemplate CreateMoreMenuItemTemplate()
	{
		return new DataTemplate(() =>
		{
			var layout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Start,
				Spacing = 3
			};
			layout.SetBinding(SemanticProperties.HintProperty, "Title");
			layout.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);

			layout.Behaviors.Add(new TouchBehavior
			{
				DefaultScale = 1,
				PressedScale = 0.98,
				PressedOpacity = 0.7,
				DefaultOpacity = 1,
				DefaultAnimationEasing = Easing.CubicOut,
				PressedAnimationEasing = Easing.CubicIn
			});

			var tap = new TapGestureRecognizer();
			tap.Tapped += MoreMenuItemTapped;
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
			layout.GestureRecognizers.Add(tap);

			var image = new Image
			{
				HeightRequest = 70
			};
			image.SetBinding(Image.SourceProperty, "MainImageSource");
			layout.Children.Add(image);

			var label = new Label
			{
				TextColor = Colors.Black,
				FontSize = 13,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				LineBreakMode = LineBreakMode.TailTruncation,
				HorizontalTextAlignment = TextAlignment.Center
			};
			label.SetBinding(Label.TextProperty, "Title");
			layout.Children.Add(label);

			return layout;
		});
	}
}
