/*
 * Builds one search-result card for a data template: a rounded Border holding a two-column Grid,
 * with the photo on the left and, on the right, the description plus two price areas, of which
 * only one should show. Every visible value comes from bindings against the item set as the card's
 * BindingContext (ItemDescr, PhotoData, StartPrice, PosPrice, HasDiscount), so the same tree can
 * display whichever item the list assigns. Taps go to root.ShowSearchedItem, with the item itself
 * as the command parameter.
 */
using CommunityToolkit.Maui.Behaviors;
using FFImageLoading.Cache;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.EshopViews;

public partial class ItemsListPage
{
	private sealed partial class ItemCardTemplate
	{
		/// <summary>
		/// Each call builds a fresh view tree; the only object shared between cards is the
		/// converter taken from resources.
		/// </summary>
		internal object LoadDataTemplate()
		{
			var card = new Border
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) },
			};
			// The card is kept in the accessibility tree, and its description doubles as the
			// semantic hint.
			card.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
			card.SetBinding(SemanticProperties.HintProperty, new Binding("ItemDescr"));

			// Pressing shrinks the card to 98% over 35 ms, and releasing restores full size over
			// 70 ms.
			card.Behaviors.Add(new TouchBehavior
			{
				DefaultScale = 1,
				PressedScale = 0.98,
				DefaultAnimationDuration = 70,
				PressedAnimationDuration = 35,
				DefaultAnimationEasing = Easing.CubicOut,
				PressedAnimationEasing = Easing.CubicIn,
			});

			var tap = new TapGestureRecognizer();
			tap.Tapped += root.ShowSearchedItem;
			// Binding "." passes the whole bound item as CommandParameter, so the shared handler
			// can tell which card was tapped.
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			card.GestureRecognizers.Add(tap);

			var grid = new Grid
			{
				RowSpacing = 5,
				ColumnDefinitions = new ColumnDefinitionCollection(
					new ColumnDefinition(new GridLength(80)),
					new ColumnDefinition(GridLength.Star)),
				RowDefinitions = new RowDefinitionCollection(
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto)),
				Padding = new Thickness(10),
			};

			// CacheType None keeps photos out of the FFImageLoading caches, and
			// DownsampleToViewSize decodes them near the view size, here the 80-unit column,
			// instead of at full resolution.
			var photo = new CachedImage
			{
				Aspect = Aspect.AspectFit,
				Margin = new Thickness(0, 0, 10, 0),
				BackgroundColor = Colors.White,
				VerticalOptions = LayoutOptions.StartAndExpand,
				CacheType = CacheType.None,
				DownsampleToViewSize = true,
				FadeAnimationEnabled = false,
			};
			Grid.SetRow(photo, 0);
			Grid.SetColumn(photo, 0);
			photo.SetBinding(CachedImage.SourceProperty, new Binding("PhotoData"));
			grid.Children.Add(photo);

			var details = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
			};
			Grid.SetRow(details, 0);
			Grid.SetColumn(details, 1);

			var description = new Label
			{
				TextColor = Colors.Black,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0, 0, 10, 0),
				FontSize = 15,
				LineBreakMode = LineBreakMode.TailTruncation,
			};
			description.SetBinding(Label.TextProperty, new Binding("ItemDescr"));
			details.Children.Add(description);

			// The page's own resources are checked first, then the application's. If neither has
			// esNOT, the application indexer throws, and a value that is not an IValueConverter
			// fails the cast.
			var notConverter = (IValueConverter)(root.Resources.TryGetValue("esNOT", out var pageResource)
				? pageResource
				: Application.Current.Resources["esNOT"]);

			var regularPriceArea = new StackLayout
			{
				HorizontalOptions = LayoutOptions.Start,
				Padding = new Thickness(0, 5, 0, 0),
			};
			// HasDiscount goes through esNOT here but is bound directly on the discount area, so
			// the two areas alternate only while esNOT inverts a boolean.
			regularPriceArea.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDiscount", converter: notConverter));

			var regularPriceRow = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 10,
				Padding = new Thickness(0, 0, 0, 4),
			};

			var regularPrice = new Label
			{
				TextColor = Colors.Black,
				FontSize = 18,
				HorizontalTextAlignment = TextAlignment.Center,
				FontAttributes = FontAttributes.Bold,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Center,
			};
			// The format always shows two decimals, so 3.5 renders as "3.50€", with the separator
			// taken from the current culture.
			regularPrice.SetBinding(Label.TextProperty, new Binding("StartPrice", stringFormat: "{0:0.00}€"));
			regularPriceRow.Children.Add(regularPrice);
			regularPriceArea.Children.Add(regularPriceRow);
			details.Children.Add(regularPriceArea);

			var discountArea = new StackLayout
			{
				Padding = new Thickness(0, 5, 0, 0),
				Orientation = StackOrientation.Horizontal,
				Spacing = 10,
			};
			discountArea.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDiscount"));

			var oldPrice = new Label
			{
				TextColor = Color.FromArgb("#8C939B"),
				FontSize = 18,
				TextDecorations = TextDecorations.Strikethrough,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center,
			};
			// The same StartPrice is shown again, struck through as the old price beside PosPrice.
			oldPrice.SetBinding(Label.TextProperty, new Binding("StartPrice", stringFormat: "{0:0.00}€"));
			discountArea.Children.Add(oldPrice);

			var offerPrice = new Label
			{
				TextColor = Color.FromArgb("#CC0100"),
				FontAttributes = FontAttributes.Bold,
				HorizontalOptions = LayoutOptions.Start,
				FontSize = 18,
				VerticalOptions = LayoutOptions.Center,
			};
			offerPrice.SetBinding(Label.TextProperty, new Binding("PosPrice", stringFormat: "{0:0.00}€"));
			discountArea.Children.Add(offerPrice);

			details.Children.Add(discountArea);
			grid.Children.Add(details);

			var arrow = new Image
			{
				Margin = new Thickness(10, 10, 0, 0),
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Start,
				Source = new FontImageSource
				{
					Glyph = "〉",
					FontFamily = "Fasolid900",
					Color = Color.FromArgb("#308ACF"),
					Size = 16,
				},
			};
			// The arrow shares column 1 with the details stack but spans both rows, so End/Start
			// alignment pins it to the top-right corner over that stack.
			Grid.SetRowSpan(arrow, 2);
			Grid.SetColumn(arrow, 1);
			grid.Children.Add(arrow);

			card.Content = grid;
			return card;
		}
	}
}
