/*
 * Builds the tablet popup's coupon row as a DataTemplate made in code. It uses the phone sheet's
 * layout, with pictures 140 wide and the delete icon docked at the top. Each call of the
 * template's factory builds a new tree: a content grid with the header, the picture pair, the
 * details and the quantity stepper, plus a deleting overlay on top. Bindings read the row's coupon
 * item, and the delete, minus and plus buttons pass that item to this page's handlers, which
 * forward it to the view model. GetNotConverter supplies the esNOT converter from the page or from
 * the application.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Mopups.Animations;
using Mopups.Interfaces;
using Mopups.Pages;
using Mopups.Services;
using ObdeVio.CustomControls;
using ObdeVio.ViewModels;
using SkiaSharp.Extended.UI.Controls;
using static System.Net.Mime.MediaTypeNames;
using Point = Microsoft.Maui.Graphics.Point;



namespace ObdeVio.SheetsAndPopUps;

public partial class LorvitixCouponsUserListPageTablet : PopupPage
{

	/// <summary>
	/// Looks in the page's Resources first, then reads the application's dictionary through its
	/// indexer. Unlike the phone's FindResource, a missing key is never turned into null here.
	/// </summary>
	private IValueConverter GetNotConverter()
	{
		if (Resources.TryGetValue("esNOT", out var value))
			return (IValueConverter)value;
		return (IValueConverter)Microsoft.Maui.Controls.Application.Current.Resources["esNOT"];
	}

	private DataTemplate CreateCouponItemTemplate()
	{
		// The lambda runs for each realized row, so the converter lookup and every control are
		// made again for each row and no views are shared.
		return new DataTemplate(() =>
		{
			var notConverter = GetNotConverter();

			var separator = new StackLayout
			{
				HeightRequest = 1,
				BackgroundColor = Color.FromArgb("#DEDEDE"),
				Margin = new Thickness(0, 0, 0, 15)
			};

			var descriptionLabel = new Label
			{
				FontSize = 16,
				TextColor = Colors.Black,
				LineHeight = 1.2,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			// The string-path overload of SetBinding is the same as a Binding with that path and
			// no source, so it reads from the row's coupon item.
			descriptionLabel.SetBinding(Label.TextProperty, "CouponDescr");
			descriptionLabel.SetBinding(VisualElement.IsVisibleProperty, "IfOkItemBool");

			var deleteButton = new DXButton
			{
				BackgroundColor = Colors.Transparent,
				IconColor = Color.FromArgb("#CFCFCF"),
				Padding = new Thickness(10, 0, 10, 5),
				IconHeight = 27,
				IconWidth = 27,
				HorizontalOptions = LayoutOptions.End,
				IconPlacement = Dock.Top,
				DisabledBackgroundColor = Colors.Transparent,
				PressedBackgroundColor = Colors.Transparent,
				Icon = new FontImageSource
				{
					Glyph = "\uF057",
					FontFamily = "Faregular400",
					Size = 30
				}
			};
			// The path "." makes the item itself the parameter, which DeleteCoupon casts to
			// CouponsNet. The handler is this page's own method, so no root reference is needed as
			// it is on the phone.
			deleteButton.SetBinding(DXButtonBase.CommandParameterProperty, ".");
			deleteButton.Clicked += DeleteCoupon;

			// The label's FillAndExpand pushes the End-aligned delete button to the right edge of
			// the row.
			var titleRow = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = { descriptionLabel, deleteButton }
			};

			var header = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Children = { separator, titleRow }
			};
			// The header goes in row 0, above the picture and the details.
			Grid.SetRow(header, 0);
			Grid.SetColumn(header, 0);
			Grid.SetColumnSpan(header, 3);

			// CacheType None stops caching, and DownsampleToViewSize decodes the picture at view
			// size. The string placeholder becomes a file ImageSource through MAUI's implicit
			// conversion from string.
			var couponImage = new CachedImage
			{
				Aspect = Aspect.AspectFit,
				CacheType = FFImageLoading.Cache.CacheType.None,
				DownsampleToViewSize = true,
				HeightRequest = 100,
				WidthRequest = 140,
				FadeAnimationEnabled = false,
				LoadingPlaceholder = "bririlor25g.png"
			};
			couponImage.SetBinding(CachedImage.SourceProperty, "PhotoString");
			couponImage.SetBinding(VisualElement.IsVisibleProperty, "IfOkItemBool");

			// This is the same picture at 40% opacity. Its visibility is IfOkItemBool passed
			// through esNOT, so one flag decides which copy shows.
			var fadedCouponImage = new CachedImage
			{
				Aspect = Aspect.AspectFit,
				LoadingPlaceholder = "bririlor25g.png",
				HeightRequest = 100,
				Opacity = 0.4,
				WidthRequest = 140,
				FadeAnimationEnabled = false,
				CacheType = FFImageLoading.Cache.CacheType.None,
				DownsampleToViewSize = true
			};
			fadedCouponImage.SetBinding(CachedImage.SourceProperty, "PhotoString");
			fadedCouponImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfOkItemBool", converter: notConverter));

			var imageStack = new StackLayout
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Children = { couponImage, fadedCouponImage }
			};
			Grid.SetRow(imageStack, 1);
			Grid.SetColumn(imageStack, 0);

			var valueCaptionLabel = new Label
			{
				Text = "Αξία:",
				FontSize = 17,
				TextColor = Color.FromArgb("#4C4C4C"),
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.Start,
				Padding = new Thickness(0, 0, 10, 0)
			};
			// The caption, the value and their row all bind IfFromHistory through esNOT, while the
			// discount row binds it directly, so the one flag switches between the two rows.
			valueCaptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfFromHistory", converter: notConverter));

			var valueLabel = new Label
			{
				FontSize = 24,
				TextColor = Color.FromArgb("#4DB8DA"),
				HorizontalOptions = LayoutOptions.End,
				FontAttributes = FontAttributes.Bold,
				VerticalTextAlignment = TextAlignment.Start
			};
			valueLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfFromHistory", converter: notConverter));
			// Discount appears twice: as the large value here and as the discount amount below.
			valueLabel.SetBinding(Label.TextProperty, "Discount");

			var valueRow = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Margin = new Thickness(0, 10, 0, 0),
				Children = { valueCaptionLabel, valueLabel }
			};
			valueRow.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfFromHistory", converter: notConverter));

			var statusLabel = new Label
			{
				FontSize = 15,
				TextColor = Color.FromArgb("#8B8B8B"),
				HorizontalOptions = LayoutOptions.End
			};
			// The format "{0}" turns Ifok into the status text through its ToString.
			statusLabel.SetBinding(Label.TextProperty, new Binding("Ifok", stringFormat: "{0}"));

			var statusRow = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Padding = new Thickness(0, 0, 0, 5),
				VerticalOptions = LayoutOptions.Start,
				Children = { statusLabel }
			};

			var discountCaptionLabel = new Label
			{
				Text = "Αξία Έκπτωσης:",
				FontSize = 15,
				TextColor = Color.FromArgb("#4C4C4C"),
				VerticalTextAlignment = TextAlignment.Center
			};
			discountCaptionLabel.SetBinding(VisualElement.IsVisibleProperty, "IfFromHistory");

			var discountLabel = new Label
			{
				FontSize = 15,
				TextColor = Color.FromArgb("#ED1C24")
			};
			discountLabel.SetBinding(VisualElement.IsVisibleProperty, "IfFromHistory");
			discountLabel.SetBinding(Label.TextProperty, new Binding("Discount", stringFormat: "{0}"));

			var discountRow = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Center,
				Orientation = StackOrientation.Horizontal,
				Padding = new Thickness(0, 0, 0, 10),
				Children = { discountCaptionLabel, discountLabel }
			};
			Grid.SetColumnSpan(discountRow, 2);

			var detailsStack = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Children = { valueRow, statusRow, discountRow }
			};

			var minusButton = new DXButton
			{
				WidthRequest = 40,
				HeightRequest = 40,
				CornerRadius = new CornerRadius(8),
				Padding = new Thickness(9),
				Icon = new FontImageSource
				{
					FontFamily = "FaSharp900",
					Glyph = "–",
					Color = Color.FromArgb("#5A5A5A"),
					Size = 19
				}
			};
			// Both stepper buttons take IsEnabled from Pressed through esNOT, so they turn on and
			// off together.
			minusButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("Pressed", converter: notConverter));
			// The item itself is the parameter: MinusClicked sends it to ChangeQty with -1, and
			// PlusClicked sends it with +1.
			minusButton.SetBinding(DXButtonBase.CommandParameterProperty, ".");
			minusButton.Clicked += MinusClicked;
			// This keeps the icon-only button in the accessibility tree, and the hint gives screen
			// readers its fixed caption.
			AutomationProperties.SetIsInAccessibleTree(minusButton, true);
			SemanticProperties.SetHint(minusButton, "Μείωση Ποσότητας");

			// The entry is read-only and disabled, so only the buttons change the quantity.
			var quantityEntry = new Entry
			{
				TextColor = Colors.Black,
				HorizontalTextAlignment = TextAlignment.Center,
				WidthRequest = 50,
				FontSize = 18,
				IsReadOnly = true,
				IsEnabled = false,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			// The format 0.## shows up to two decimals without trailing zeros: 4 shows as "4", 0.5
			// as "0.5", and 1.234 as "1.23".
			quantityEntry.SetBinding(Entry.TextProperty, new Binding("Qty", stringFormat: "{0:0.##}"));

			var plusButton = new DXButton
			{
				HeightRequest = 40,
				CornerRadius = new CornerRadius(8),
				Padding = new Thickness(9),
				WidthRequest = 40,
				Icon = new FontImageSource
				{
					FontFamily = "Fasolid900",
					Glyph = "+",
					Size = 20,
					Color = Color.FromArgb("#5A5A5A")
				}
			};
			plusButton.SetBinding(DXButtonBase.CommandParameterProperty, ".");
			plusButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("Pressed", converter: notConverter));
			plusButton.Clicked += PlusClicked;
			AutomationProperties.SetIsInAccessibleTree(plusButton, true);
			SemanticProperties.SetHint(plusButton, "Αύξηση ποσότητας");

			var quantityRow = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0, 0, 10, 0),
				Orientation = StackOrientation.Horizontal,
				Children = { minusButton, quantityEntry, plusButton }
			};

			var quantityStack = new StackLayout
			{
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.End,
				Children = { quantityRow }
			};
			Grid.SetRow(quantityStack, 1);
			Grid.SetColumn(quantityStack, 1);

			var rightColumn = new StackLayout
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand,
				Orientation = StackOrientation.Vertical,
				Children = { detailsStack, quantityStack }
			};
			// The right column takes row 1 from column 1 onward, beside the picture.
			Grid.SetRow(rightColumn, 1);
			Grid.SetColumn(rightColumn, 1);
			Grid.SetColumnSpan(rightColumn, 2);

			// The Auto column fits the 140-wide picture, and the Star column gives the rest of the
			// width to the details. Row 0 holds the header, and row 1 holds the body.
			var contentGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				ColumnDefinitions =
				{
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Star)
				},
				RowDefinitions =
				{
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto)
				},
				Padding = new Thickness(10),
				Children = { header, imageStack, rightColumn }
			};

			// The source is built directly from the file name. RepeatCount -1 loops the animation
			// without end, and IsAnimationEnabled follows IsDeleting, so the animation runs only
			// while it is shown.
			var loadingAnimation = new SKLottieView
			{
				RepeatCount = -1,
				RepeatMode = SKLottieRepeatMode.Restart,
				Source = new SKFileLottieImageSource { File = "couponloading.json" },
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HeightRequest = 100
			};
			loadingAnimation.SetBinding(VisualElement.IsVisibleProperty, "IsDeleting");
			loadingAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, "IsDeleting");

			// This is white at alpha 0x77 (about 47%) laid over the row. With InputTransparent
			// false it takes the taps, so the buttons underneath can't be pressed while IsDeleting
			// is true.
			var deletingOverlay = new Grid
			{
				BackgroundColor = Color.FromArgb("#77FFFFFF"),
				InputTransparent = false,
				Children = { loadingAnimation }
			};
			deletingOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsDeleting");

			// The overlay is added after the content grid, so it draws above the content in the
			// shared cell.
			var itemRoot = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = { contentGrid, deletingOverlay }
			};

			return itemRoot;
		});
	}

}
