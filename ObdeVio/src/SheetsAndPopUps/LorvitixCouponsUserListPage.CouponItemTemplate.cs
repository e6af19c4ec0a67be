/*
 * Builds, in code, the visual tree for one coupon row of the phone sheet's list, making a fresh
 * tree each time the list's DataTemplate asks for an item. LoadDataTemplate nests a content grid
 * (header, picture pair, details and quantity stepper) inside a card grid and lays a deleting
 * overlay over it. Every binding has no source, so each one reads from the row's coupon item. The
 * delete, minus and plus buttons pass that item as CommandParameter to handlers on root, the
 * owning page, which hand it to the view model. FindResource resolves converter keys from
 * parentValues first, then from root, then from the application.
 */
#nullable disable
using DevExpress.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace ObdeVio.SheetsAndPopUps;

public partial class LorvitixCouponsUserListPage : global::Plugin.Maui.BottomSheet.BottomSheet
{
	private sealed partial class CouponItemTemplate
	{
		/// <summary>
		/// This is the factory handed to DataTemplate, so it runs once for each realized row and
		/// builds every control fresh, which means rows share no views. root must already be set
		/// before the first call, because the buttons' Clicked handlers are taken from it.
		/// </summary>
		internal object LoadDataTemplate()
		{
			// The outer card holds the content grid and then the overlay; since the overlay is
			// added second, it is drawn above the content whenever it is visible.
			var card = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
			};

			// The Auto column sizes itself to the 100-wide picture, and the Star column gives the
			// details the rest of the width. Row 0 holds the header, and row 1 holds the picture
			// and the details.
			var content = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				ColumnDefinitions =
				{
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Star),
				},
				RowDefinitions =
				{
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
				},
				Padding = new Thickness(10),
			};

			// Header: separator, description and delete button
			var headerLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
			};
			// Row 0 puts the header above the picture and the details, and the column span carries
			// it across both columns.
			Grid.SetRow(headerLayout, 0);
			Grid.SetColumn(headerLayout, 0);
			Grid.SetColumnSpan(headerLayout, 3);

			// This 1-unit-high stack with a light grey background draws the dividing line between
			// rows, with 15 units of space below it.
			var separator = new StackLayout
			{
				HeightRequest = 1,
				BackgroundColor = Color.FromArgb("#DEDEDE"),
				Margin = new Thickness(0, 0, 0, 15),
			};
			headerLayout.Children.Add(separator);

			var titleLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
			};

			var descriptionLabel = new Label
			{
				FontSize = 16,
				TextColor = Colors.Black,
				LineHeight = 1.2,
				HorizontalOptions = LayoutOptions.FillAndExpand,
			};
			// No Source is given, so the path resolves on the row's BindingContext, which is the
			// coupon item. The description shows only while IfOkItemBool is true.
			descriptionLabel.SetBinding(Label.TextProperty, new Binding("CouponDescr"));
			descriptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfOkItemBool"));
			titleLayout.Children.Add(descriptionLabel);

			var deleteButton = new DXButton
			{
				BackgroundColor = Colors.Transparent,
				IconColor = Color.FromArgb("#CFCFCF"),
				Padding = new Thickness(10, 0, 10, 5),
				IconHeight = 27,
				IconWidth = 27,
				HorizontalOptions = LayoutOptions.End,
				IconPlacement = Dock.Right,
				DisabledBackgroundColor = Colors.Transparent,
				PressedBackgroundColor = Colors.Transparent,
			};
			// The path "." makes the whole coupon item the CommandParameter. DeleteCoupon casts it
			// back to CouponsNet and passes it to the view model's Delete.
			deleteButton.SetBinding(DXButtonBase.CommandParameterProperty, new Binding("."));
			// The handler lives on the page and is reached through root; if root were null, this
			// line would throw when the first row is built.
			deleteButton.Clicked += root.DeleteCoupon;
			// The icon is a glyph from the Faregular400 font family, drawn at size 30 and shown at
			// 27 by 27.
			deleteButton.Icon = new FontImageSource
			{
				Glyph = "\uF057",
				FontFamily = "Faregular400",
				Size = 30,
			};
			titleLayout.Children.Add(deleteButton);

			headerLayout.Children.Add(titleLayout);
			content.Children.Add(headerLayout);

			// Coupon picture, shown faded when the coupon is not valid
			var imageLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
			};
			// Row 1, column 0 places the picture to the left of the details.
			Grid.SetRow(imageLayout, 1);
			Grid.SetColumn(imageLayout, 0);

			// CacheType None keeps FFImageLoading from caching this picture, and
			// DownsampleToViewSize decodes it at the 100 by 100 view size instead of at full
			// resolution.
			var couponImage = new global::FFImageLoading.Maui.CachedImage
			{
				Aspect = Aspect.AspectFit,
				CacheType = global::FFImageLoading.Cache.CacheType.None,
				DownsampleToViewSize = true,
				HeightRequest = 100,
				WidthRequest = 100,
				FadeAnimationEnabled = false,
				LoadingPlaceholder = (ImageSource)new global::FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("bririlor25g.png"),
			};
			// The source comes from the item's PhotoString, and the placeholder file shows until
			// that image has loaded.
			couponImage.SetBinding(global::FFImageLoading.Maui.CachedImage.SourceProperty, new Binding("PhotoString"));
			couponImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfOkItemBool"));
			imageLayout.Children.Add(couponImage);

			// This is a second copy of the same picture at 40% opacity. Its visibility is
			// IfOkItemBool passed through the esNOT converter, so one flag decides which of the
			// two copies is on screen.
			var inactiveCouponImage = new global::FFImageLoading.Maui.CachedImage
			{
				Aspect = Aspect.AspectFit,
				LoadingPlaceholder = (ImageSource)new global::FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("bririlor25g.png"),
				HeightRequest = 100,
				Opacity = 0.4,
				WidthRequest = 100,
				FadeAnimationEnabled = false,
				CacheType = global::FFImageLoading.Cache.CacheType.None,
				DownsampleToViewSize = true,
			};
			inactiveCouponImage.SetBinding(global::FFImageLoading.Maui.CachedImage.SourceProperty, new Binding("PhotoString"));
			// FindResource returns null for a missing key, and casting null leaves the binding
			// with no converter.
			inactiveCouponImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfOkItemBool", converter: (IValueConverter)FindResource("esNOT")));
			imageLayout.Children.Add(inactiveCouponImage);

			content.Children.Add(imageLayout);

			// Details: value, status, discount and quantity stepper
			var detailsLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand,
				Orientation = StackOrientation.Vertical,
			};
			// Row 1, column 1 with a span of 2 lets the details fill the width to the right of the
			// picture.
			Grid.SetRow(detailsLayout, 1);
			Grid.SetColumn(detailsLayout, 1);
			Grid.SetColumnSpan(detailsLayout, 2);

			var infoLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
			};

			var valueLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Margin = new Thickness(0, 10, 0, 0),
			};
			// This row and each of its children use the same IfFromHistory binding through esNOT,
			// while the discount row further down binds IfFromHistory directly.
			valueLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfFromHistory", converter: (IValueConverter)FindResource("esNOT")));

			var valueCaptionLabel = new Label
			{
				Text = "Αξία:",
				FontSize = 17,
				TextColor = Color.FromArgb("#4C4C4C"),
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.Start,
				Padding = new Thickness(0, 0, 10, 0),
			};
			valueCaptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfFromHistory", converter: (IValueConverter)FindResource("esNOT")));
			valueLayout.Children.Add(valueCaptionLabel);

			var valueLabel = new Label
			{
				FontSize = 24,
				TextColor = Color.FromArgb("#4DB8DA"),
				HorizontalOptions = LayoutOptions.End,
				FontAttributes = FontAttributes.Bold,
				VerticalTextAlignment = TextAlignment.Start,
			};
			valueLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfFromHistory", converter: (IValueConverter)FindResource("esNOT")));
			// Discount feeds both this large value label and the discount label below it;
			// IfFromHistory decides which of the two is seen.
			valueLabel.SetBinding(Label.TextProperty, new Binding("Discount"));
			valueLayout.Children.Add(valueLabel);

			infoLayout.Children.Add(valueLayout);

			var statusLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Padding = new Thickness(0, 0, 0, 5),
				VerticalOptions = LayoutOptions.Start,
			};

			var statusLabel = new Label
			{
				FontSize = 15,
				TextColor = Color.FromArgb("#8B8B8B"),
				HorizontalOptions = LayoutOptions.End,
			};
			// The format "{0}" turns Ifok into text through its ToString, whatever type Ifok has.
			statusLabel.SetBinding(Label.TextProperty, new Binding("Ifok", stringFormat: "{0}"));
			statusLayout.Children.Add(statusLabel);

			infoLayout.Children.Add(statusLayout);

			var discountLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Center,
				Orientation = StackOrientation.Horizontal,
				Padding = new Thickness(0, 0, 0, 10),
			};
			Grid.SetColumnSpan(discountLayout, 2);

			var discountCaptionLabel = new Label
			{
				Text = "Αξία Έκπτωσης:",
				FontSize = 15,
				TextColor = Color.FromArgb("#4C4C4C"),
				VerticalTextAlignment = TextAlignment.Center,
			};
			discountCaptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfFromHistory"));
			discountLayout.Children.Add(discountCaptionLabel);

			var discountLabel = new Label
			{
				FontSize = 15,
				TextColor = Color.FromArgb("#ED1C24"),
			};
			discountLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfFromHistory"));
			discountLabel.SetBinding(Label.TextProperty, new Binding("Discount", stringFormat: "{0}"));
			discountLayout.Children.Add(discountLabel);

			infoLayout.Children.Add(discountLayout);
			detailsLayout.Children.Add(infoLayout);

			var quantityColumn = new StackLayout
			{
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.End,
			};
			Grid.SetRow(quantityColumn, 1);
			Grid.SetColumn(quantityColumn, 1);

			var quantityLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0, 0, 10, 0),
				Orientation = StackOrientation.Horizontal,
			};

			var minusButton = new DXButton
			{
				WidthRequest = 40,
				HeightRequest = 40,
				CornerRadius = new CornerRadius(8),
				Padding = new Thickness(9),
			};
			// Both stepper buttons take IsEnabled from Pressed through esNOT, so they turn on and
			// off together for each item.
			minusButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("Pressed", converter: (IValueConverter)FindResource("esNOT")));
			// As with delete, the item itself is the parameter. MinusClicked passes it to
			// ChangeQty with -1, and PlusClicked passes it with +1.
			minusButton.SetBinding(DXButtonBase.CommandParameterProperty, new Binding("."));
			minusButton.Clicked += root.MinusClicked;
			// This keeps the icon-only button in the accessibility tree, and the semantic hint
			// gives screen readers its fixed caption.
			AutomationProperties.SetIsInAccessibleTree(minusButton, true);
			SemanticProperties.SetHint(minusButton, "Μείωση Ποσότητας");
			minusButton.Icon = new FontImageSource
			{
				FontFamily = "FaSharp900",
				Glyph = "–",
				Color = Color.FromArgb("#5A5A5A"),
				Size = 19,
			};
			quantityLayout.Children.Add(minusButton);

			// The entry is read-only and disabled, so the quantity changes only through the two
			// buttons.
			var quantityEntry = new Entry
			{
				TextColor = Colors.Black,
				HorizontalTextAlignment = TextAlignment.Center,
				WidthRequest = 50,
				FontSize = 18,
				IsReadOnly = true,
				IsEnabled = false,
				VerticalOptions = LayoutOptions.CenterAndExpand,
			};
			// The format 0.## drops trailing zeros and keeps at most two decimals: 3 shows as "3",
			// 2.5 as "2.5", and 1.234 as "1.23".
			quantityEntry.SetBinding(Entry.TextProperty, new Binding("Qty", stringFormat: "{0:0.##}"));
			quantityLayout.Children.Add(quantityEntry);

			var plusButton = new DXButton
			{
				HeightRequest = 40,
				CornerRadius = new CornerRadius(8),
				Padding = new Thickness(9),
				WidthRequest = 40,
			};
			plusButton.SetBinding(DXButtonBase.CommandParameterProperty, new Binding("."));
			plusButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("Pressed", converter: (IValueConverter)FindResource("esNOT")));
			plusButton.Clicked += root.PlusClicked;
			AutomationProperties.SetIsInAccessibleTree(plusButton, true);
			SemanticProperties.SetHint(plusButton, "Αύξηση ποσότητας");
			plusButton.Icon = new FontImageSource
			{
				FontFamily = "Fasolid900",
				Glyph = "+",
				Size = 20,
				Color = Color.FromArgb("#5A5A5A"),
			};
			quantityLayout.Children.Add(plusButton);

			quantityColumn.Children.Add(quantityLayout);
			detailsLayout.Children.Add(quantityColumn);
			content.Children.Add(detailsLayout);
			card.Children.Add(content);

			// Overlay shown while the coupon is being deleted
			var deletingOverlay = new Grid
			{
				BackgroundColor = Color.FromArgb("#77FFFFFF"),
				InputTransparent = false,
			};
			// The overlay covers the whole card while IsDeleting is true. #77FFFFFF is white at
			// alpha 0x77 (about 47%), and InputTransparent false makes the overlay take the taps,
			// so the buttons under it can't be pressed during a delete.
			deletingOverlay.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDeleting"));

			var deletingAnimation = new global::SkiaSharp.Extended.UI.Controls.SKLottieView
			{
				// RepeatCount -1 loops the animation without end, and RepeatMode Restart starts
				// each loop from the first frame.
				RepeatCount = -1,
				RepeatMode = global::SkiaSharp.Extended.UI.Controls.SKLottieRepeatMode.Restart,
				Source = (global::SkiaSharp.Extended.UI.Controls.SKLottieImageSource)new global::SkiaSharp.Extended.UI.Controls.Converters.SKLottieImageSourceConverter().ConvertFromInvariantString("couponloading.json"),
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HeightRequest = 100,
			};
			deletingAnimation.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDeleting"));
			// The animation runs only while IsDeleting is true, which is the same flag that shows
			// it and its overlay.
			deletingAnimation.SetBinding(global::SkiaSharp.Extended.UI.Controls.SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsDeleting"));
			deletingOverlay.Children.Add(deletingAnimation);

			card.Children.Add(deletingOverlay);
			// The card is the template's root view; the list sets its BindingContext to the item,
			// and every control above inherits it.
			return card;
		}

		/// <summary>
		/// Looks up a key in the Resources of each VisualElement in parentValues, in order, then in
		/// root's Resources, then in the application's; the first hit wins, and null means the key
		/// was found nowhere. For example, with parentValues = { page }, esNOT comes from the
		/// page's Resources if it is defined there, and otherwise from
		/// Application.Current.Resources.
		/// </summary>
		private object FindResource(string key)
		{
			if (parentValues != null)
			{
				foreach (var parent in parentValues)
				{
					if (parent is VisualElement provider && provider.Resources.TryGetValue(key, out var value))
						return value;
				}
			}
			if (root.Resources.TryGetValue(key, out var rootValue))
				return rootValue;
			// Application.Current is checked for null before its dictionary is read.
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
				return appValue;
			return null;
		}
	}
}
