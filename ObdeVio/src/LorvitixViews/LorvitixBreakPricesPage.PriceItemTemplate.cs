/*
 * Builds the item template for the PriceView bindable layout, turning each bound item into a
 * rounded, tappable card. The card has an image column and a details column. Each control binds to
 * a property of the item, such as PhotoData, Discount, StartPrice, PosPrice or ItemDescr. Flags on
 * the item (IfDiscount, LongDiscount, HasDiscount) and converters taken from the page Resources
 * decide which price and badge sections are visible. A tap on a card reaches ItemTapped with the
 * item itself as the parameter.
 */
using FFImageLoading.Maui;
using ObdeVio.Helpers;
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.LorvitixViews;

public partial class LorvitixBreakPricesPage : ContentPage
{
	public void LoadDataTemplate()
	{
		// The factory lambda runs once for every item PriceView creates, so each card gets its own
		// control tree. The card inherits the item as BindingContext, which is what all the
		// relative bindings below resolve against. The Resources lookups inside it also run per
		// card, so the "stringEmpty" and "esNOT" keys must be present whenever items are
		// generated.
		BindableLayout.SetItemTemplate(PriceView, new DataTemplate(() =>
		{
			Border border = new()
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				StrokeShape = new RoundRectangle { CornerRadius = 20 },
			};

			TapGestureRecognizer tapGesture = new();
			// The "." path binds CommandParameter to the whole item rather than one property, so
			// ItemTapped can read the tapped item from the event's Parameter.
			tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			// The handler is attached to a fresh recognizer in each generated card, so every card
			// raises the same page-level ItemTapped.
			tapGesture.Tapped += ItemTapped;
			border.GestureRecognizers.Add(tapGesture);

			// Column 0 is sized to the image (Auto) and column 1 takes the remaining width (Star).
			// Both the image grid and the details stack sit in row 0.
			Grid header_grid = new()
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				ColumnSpacing = 8,
				RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star)),
				ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star)),

				RowSpacing = 6,
				Padding = 20,
				BackgroundColor = Colors.White,
			};

			// This grid has no row or column definitions, so its children stack in the same cell
			// and later children draw on top of earlier ones.
			Grid imageGrid = new();
			Grid.SetRow(imageGrid, 0);
			Grid.SetColumn(imageGrid, 0);

			CachedImage cachedImage = new()
			{
				Aspect = Aspect.AspectFit,
				WidthRequest = Devicee<int>.Is(140, 140, 140),
				HeightRequest = Devicee<int>.Is(140, 140, 140),
				BackgroundColor = Colors.Transparent,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Margin = new Thickness(0, 0, 5, 0),
			};

			// The photo comes from the item's PhotoData. Until it loads, the bundled placeholder
			// image is shown.
			cachedImage.SetBinding(CachedImage.SourceProperty, new Binding("PhotoData"));
			cachedImage.LoadingPlaceholder = (ImageSource)new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("bririlor25g.png");
			cachedImage.FadeAnimationEnabled = true;
			// Images already in the cache appear immediately without the fade.
			// DownsampleToViewSize decodes the bitmap at the requested 140 size instead of full
			// resolution.
			cachedImage.FadeAnimationForCachedImages = false;
			cachedImage.DownsampleToViewSize = true;

			imageGrid.Children.Add(cachedImage);

			Image masterimage = new()
			{
				Source = ImageSource.FromFile("mth.png"),
				Aspect = Aspect.AspectFit,
				HeightRequest = 50,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand
			};

			// The overlay image is added after the photo, so it draws on top of it, anchored to
			// the top-left of the shared cell.
			imageGrid.Children.Add(masterimage);

			header_grid.Children.Add(imageGrid);


			StackLayout mainstack = new()
			{
				Spacing = 10,
			};
			// The details stack goes into the Star column, beside the image.
			Grid.SetRow(mainstack, 0);
			Grid.SetColumn(mainstack, 1);

			StackLayout stacklayout = new()
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.Fill,
				Padding = new Thickness(0, 2, 0, 10),
			};
			// The coupon row's visibility comes from the "stringEmpty" converter applied to
			// CouponDiscountKategory, not from a boolean on the item.
			stacklayout.SetBinding(IsVisibleProperty, new Binding("CouponDiscountKategory", converter: (IValueConverter)Resources["stringEmpty"]));

			StackLayout couponStackLayout = new()
			{
				BackgroundColor = new Color(219, 241, 248, 255),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal,
				Padding = 5,
			};

			Label __label = new()
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start,
				TextColor = new Color(98, 109, 112, 255),
				FontSize = 14,
				Text = "Τιμή με κουπόνι: ",
			};

			couponStackLayout.Children.Add(__label);

			Label _label = new()
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start,
				TextColor = Colors.Black,
				FontSize = 16,
				FontAttributes = FontAttributes.Bold,
			};

			// The format "{0:0.00}€" always shows two decimals. For example, an AmountWithCoupon
			// of 12.5 is shown as 12.50€.
			_label.SetBinding(Label.TextProperty, new Binding("AmountWithCoupon", stringFormat: "{0:0.00}€"));

			couponStackLayout.Children.Add(_label);

			stacklayout.Children.Add(couponStackLayout);

			StackLayout firstPriceStackLayout = new()
			{
				BackgroundColor = new Color(77, 184, 218, 255),
				HorizontalOptions = LayoutOptions.End,
			};

			Label firstPriceStackLayoutLabel = new()
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				TextColor = Colors.White,
				FontSize = 16,
				FontAttributes = FontAttributes.Bold,
				Padding = new Thickness(10, 5, 10, 5)
			};

			// This blue badge at the row's end shows CouponDiscount, formatted the same way as the
			// coupon amount beside it.
			firstPriceStackLayoutLabel.SetBinding(Label.TextProperty, new Binding("CouponDiscount", stringFormat: "{0:0.00}€"));

			firstPriceStackLayout.Children.Add(firstPriceStackLayoutLabel);

			stacklayout.Children.Add(firstPriceStackLayout);

			mainstack.Children.Add(stacklayout);

			Border longDiscountBorder = new()
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				BackgroundColor = new Color(204, 1, 0, 255),
				Stroke = Brush.Transparent,
				Padding = 5,
				VerticalOptions = LayoutOptions.StartAndExpand,
				StrokeShape = new RoundRectangle { CornerRadius = 15 },
			};
			// The badge appears only when LongDiscount is true and shows the Discount text. Its
			// font is 20 on tablets and 14 elsewhere.
			longDiscountBorder.SetBinding(IsVisibleProperty, new Binding("LongDiscount"));

			Label longDiscountLabel = new()
			{
				FontSize = DeviceInfo.Idiom == DeviceIdiom.Tablet ? 20 : 14,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				FontAttributes = FontAttributes.Bold,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				TextColor = Colors.White,
			};
			longDiscountLabel.SetBinding(Label.TextProperty, new Binding("Discount"));

			longDiscountBorder.Content = longDiscountLabel;

			mainstack.Children.Add(longDiscountBorder);

			Border lateOrderBorder = new()
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				BackgroundColor = new Color(59, 181, 181, 255),
				Margin = new Thickness(0, 0, 0, 5),
				Stroke = Brush.Transparent,
				Padding = 4,
				VerticalOptions = LayoutOptions.Start,
				StrokeShape = new RoundRectangle { CornerRadius = 15 },
			};
			// The same "stringEmpty" converter decides whether the LateOrder string is shown. The
			// label inside displays that same string as-is.
			lateOrderBorder.SetBinding(IsVisibleProperty, new Binding("LateOrder", converter: (IValueConverter)Resources["stringEmpty"]));

			Label lateOrderLabel = new()
			{
				FontSize = 13,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				FontAttributes = FontAttributes.Bold,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				TextColor = Colors.White,
			};
			lateOrderLabel.SetBinding(Label.TextProperty, new Binding("LateOrder"));

			lateOrderBorder.Content = lateOrderLabel;

			mainstack.Children.Add(lateOrderBorder);

			Border discountBorder = new()
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				BackgroundColor = new Color(204, 1, 0, 255),
				Stroke = Brush.Transparent,
				Padding = 8,
				VerticalOptions = LayoutOptions.StartAndExpand,
				Margin = new Thickness(4, 0, 0, 0),
				StrokeShape = new RoundRectangle { CornerRadius = 15 },
			};
			// The border is put into the accessibility tree so that assistive technology can find
			// the hint set below.
			AutomationProperties.SetIsInAccessibleTree(discountBorder, true);
			discountBorder.SetBinding(IsVisibleProperty, new Binding("IfDiscount"));
			// The hint is the Greek prefix followed by the item's Discount, so the offer is
			// announced even though the label's text is only the discount value.
			discountBorder.SetBinding(SemanticProperties.HintProperty, new Binding("Discount", stringFormat: "Τρέχει Προσφορά {0}"));

			Label discountLabel = new()
			{
				FontSize = 22,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				FontAttributes = FontAttributes.Bold,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				TextColor = Colors.White,
			};
			// This badge and the long-discount badge both show Discount. Which one appears depends
			// on IfDiscount versus LongDiscount.
			discountLabel.SetBinding(Label.TextProperty, new Binding("Discount"));

			discountBorder.Content = discountLabel;

			mainstack.Children.Add(discountBorder);

			Label descriptionLabel = new()
			{
				FontSize = 18,
				TextColor = Colors.Black,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
			};
			descriptionLabel.SetBinding(Label.TextProperty, new Binding("ItemDescr"));
			Grid.SetRow(descriptionLabel, 0);

			mainstack.Children.Add(descriptionLabel);

			StackLayout hasDiscountStackLayout = new()
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
			};

			// The whole discounted-price block is shown only when HasDiscount is true. Inside it,
			// separate flags pick the rows.
			hasDiscountStackLayout.SetBinding(IsVisibleProperty, new Binding("HasDiscount"));

			StackLayout dateStackLayout = new()
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 10,
				Padding = new Thickness(0, 0, 0, 3),
			};

			// This row is shown when IfDiscount is true, and then only if HasDiscount has also
			// made the outer block visible.
			dateStackLayout.SetBinding(IsVisibleProperty, new Binding("IfDiscount"));

			Label dateLabel1 = new()
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start,
				TextColor = new Color(140, 147, 155, 255),
				FontSize = 25,
				TextDecorations = TextDecorations.Strikethrough,
			};

			// The original StartPrice is shown struck through in grey, next to the discounted
			// PosPrice in red.
			dateLabel1.SetBinding(Label.TextProperty, new Binding("StartPrice", stringFormat: "{0:0.00}€"));
			dateStackLayout.Children.Add(dateLabel1);

			Label dateLabel2 = new()
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start,
				FontSize = 25,
				TextColor = new Color(204, 1, 0, 255),
				FontAttributes = FontAttributes.Bold
			};

			dateLabel2.SetBinding(Label.TextProperty, new Binding("PosPrice", stringFormat: "{0:0.00}€"));

			dateStackLayout.Children.Add(dateLabel2);

			hasDiscountStackLayout.Children.Add(dateStackLayout);

			StackLayout longDiscountStackLayout = new()
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 10,
				Padding = new Thickness(0, 0, 0, 3),
			};

			// This row repeats the StartPrice/PosPrice pair under the LongDiscount flag. If both
			// IfDiscount and LongDiscount are true, the pair is shown twice.
			longDiscountStackLayout.SetBinding(IsVisibleProperty, new Binding("LongDiscount"));

			Label longDiscountLabel1 = new()
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start,
				TextColor = new Color(140, 147, 155, 255),
				FontSize = 25,
				TextDecorations = TextDecorations.Strikethrough,
			};

			longDiscountLabel1.SetBinding(Label.TextProperty, new Binding("StartPrice", stringFormat: "{0:0.00}€"));
			longDiscountStackLayout.Children.Add(longDiscountLabel1);

			Label longDiscountLabel2 = new()
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start,
				FontSize = 25,
				TextColor = new Color(204, 1, 0, 255),
				FontAttributes = FontAttributes.Bold
			};

			longDiscountLabel2.SetBinding(Label.TextProperty, new Binding("PosPrice", stringFormat: "{0:0.00}€"));
			longDiscountStackLayout.Children.Add(longDiscountLabel2);

			hasDiscountStackLayout.Children.Add(longDiscountStackLayout);

			mainstack.Children.Add(hasDiscountStackLayout);

			StackLayout dateStackLayou = new();

			// The plain-price block's visibility is the "esNOT" converter's result for
			// HasDiscount. The discounted block above binds HasDiscount directly.
			dateStackLayou.SetBinding(IsVisibleProperty, new Binding("HasDiscount", converter: (IValueConverter)Resources["esNOT"]));

			StackLayout priceStackLayout = new()
			{
				Orientation = StackOrientation.Horizontal,
				Padding = new Thickness(0, 0, 0, 4),
			};

			Label dateLabelr1 = new()
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				TextColor = Colors.Black,
				FontSize = 25,
				FontAttributes = FontAttributes.Bold
			};

			// This is the non-discounted display: StartPrice alone in bold black, with the same
			// two-decimal euro format.
			dateLabelr1.SetBinding(Label.TextProperty, new Binding("StartPrice", stringFormat: "{0:0.00}€"));
			priceStackLayout.Children.Add(dateLabelr1);

			dateStackLayou.Children.Add(priceStackLayout);

			mainstack.Children.Add(dateStackLayou);

			// The details stack is added after the image grid. Because the two sit in different
			// columns, they do not overlap.
			header_grid.Children.Add(mainstack);

			border.Content = header_grid;

			// The outer border is the root of each card. The tap recognizer and the rounded
			// 20-radius clip are applied at this level.
			return border;
		}

		));
	}
}
