/*
 * Builds, in code, the view tree for one coupon entry in a list: a white rounded card showing a
 * photo, a dashed separator and a details column, with a condition label, two selection-marker
 * layouts and two round notches overlaid in one grid. LoadDataTemplate creates and returns a fresh
 * tree on each call, and each control takes its data through bindings on the item's properties.
 * Taps are routed to the SeeInfoCoupon and CouponSelected handlers on root, with the bound item as
 * the parameter. FindResource looks a key up first in the parentValues entries and then in the
 * application resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace ObdeVio.LorvitixViews
{
	public partial class LorvitixCouponsPage : ContentPage
	{
		private sealed partial class CouponItemTemplateLoader
		{
			/// <summary>
			/// Returns a new root StackLayout on each call, so no control is shared between list
			/// items; the caller supplies the BindingContext that all the path bindings below
			/// resolve against.
			/// </summary>
			internal object LoadDataTemplate()
			{
				var itemLayout = new StackLayout
				{
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
				};
				// Gives each generated tree its own name scope, so element names registered inside
				// one item cannot collide with those of another item.
				Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(itemLayout, new Microsoft.Maui.Controls.Internals.NameScope());
				var infoTap = new TapGestureRecognizer();
				infoTap.Tapped += root.SeeInfoCoupon;
				// Binding the parameter to "." passes the whole item object to SeeInfoCoupon, so
				// the handler can read it from the tap event arguments instead of looking it up by
				// index.
				infoTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
				itemLayout.GestureRecognizers.Add(infoTap);

				// No row or column definitions are declared, so every child added to this grid
				// sits in the same single cell and they are layered in the order they are added,
				// later ones on top.
				var itemGrid = new Grid
				{
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
				};

				var cardHost = new StackLayout
				{
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand,
				};

				var cardBorder = new Border
				{
					InputTransparent = false,
					BackgroundColor = Colors.White,
					HeightRequest = new OnIdiom<double> { Phone = 170, Tablet = 180 },
					StrokeThickness = 1,
					StrokeShape = new RoundRectangle
					{
						CornerRadius = new CornerRadius(15),
					},
				};
				// The card's outline brush comes from the item's IsSelected value, the same path
				// the two notches use, so all three outlines change together.
				cardBorder.SetBinding(Border.StrokeProperty, "IsSelected");

				var cardRow = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.FillAndExpand,
				};

				var photoColumn = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					Padding = new OnIdiom<Thickness> { Phone = new Thickness(5, 0, 5, 0), Tablet = new Thickness(5, 0, 25, 0) },
					VerticalOptions = LayoutOptions.CenterAndExpand,
				};

				var photo = new FFImageLoading.Maui.CachedImage
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					Margin = new OnIdiom<Thickness> { Phone = new Thickness(8, 0, 0, 0), Tablet = new Thickness(25, 0, 0, 0) },
					DownsampleToViewSize = true,
					WidthRequest = new OnIdiom<double> { Phone = 80, Tablet = 120 },
					HeightRequest = new OnIdiom<double> { Phone = 85, Tablet = 130 },
					Aspect = Aspect.AspectFill,
					VerticalOptions = LayoutOptions.Center,
					FadeAnimationEnabled = false,
				};
				photo.SetBinding(FFImageLoading.Maui.CachedImage.SourceProperty, "PhotoID");
				// CacheType None keeps the downloaded photo out of the image cache, so the source
				// is fetched again each time the view is bound.
				photo.SetValue(FFImageLoading.Maui.CachedImage.CacheTypeProperty, FFImageLoading.Cache.CacheType.None);
				photo.SetValue(FFImageLoading.Maui.CachedImage.LoadingPlaceholderProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("bririlor25g.png"));
				photoColumn.Children.Add(photo);
				cardRow.Children.Add(photoColumn);

				var separatorColumn = new StackLayout
				{
					HorizontalOptions = LayoutOptions.Start,
					VerticalOptions = LayoutOptions.FillAndExpand,
				};
				var separator = new Image
				{
					Source = ImageSource.FromFile("dashedline"),
					VerticalOptions = LayoutOptions.FillAndExpand,
				};
				// The tint behavior recolours the separator image's pixels to the given grey, so
				// the shape comes from the file and the colour from this setting.
				separator.Behaviors.Add(new CommunityToolkit.Maui.Behaviors.IconTintColorBehavior
				{
					TintColor = new Color(0.8666667f, 0.8666667f, 0.8666667f, 1f),
				});
				separatorColumn.Children.Add(separator);
				cardRow.Children.Add(separatorColumn);

				var detailsColumn = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					Padding = new OnIdiom<Thickness> { Phone = new Thickness(10, 0, 0, 0), Tablet = new Thickness(30, 0, 0, 10) },
					VerticalOptions = LayoutOptions.FillAndExpand,
					Margin = new Thickness(0, 0, 20, 0),
				};

				// WidthRequest 190 with MaxLines 2 and tail truncation keeps long descriptions to
				// two lines ending in an ellipsis, so the card height stays fixed.
				var descriptionLabel = new Label
				{
					InputTransparent = false,
					VerticalOptions = LayoutOptions.StartAndExpand,
					TextColor = Colors.Black,
					FontSize = 16,
					LineHeight = 1.1,
					WidthRequest = 190,
					HeightRequest = 45,
					MaxLines = 2,
					LineBreakMode = LineBreakMode.TailTruncation,
					Margin = new Thickness(0, 10, 15, 5),
					HorizontalOptions = LayoutOptions.StartAndExpand,
				};
				descriptionLabel.SetBinding(Label.TextProperty, "CouponDescr");
				detailsColumn.Children.Add(descriptionLabel);

				// Only this span is bound; the fixed grey prefix span added next is static, so the
				// label reads as the prefix followed by the CountPerCustomer value in bold.
				var countSpan = new Span
				{
					TextColor = new Color(0.3019608f, 0.72156864f, 0.85490197f, 1f),
					FontSize = 18,
					FontAttributes = FontAttributes.Bold,
				};
				countSpan.SetBinding(Span.TextProperty, "CountPerCustomer");
				var countText = new FormattedString();
				countText.Spans.Add(new Span
				{
					Text = "Κουπόνια: ",
					TextColor = Colors.Gray,
					FontSize = 14,
				});
				countText.Spans.Add(countSpan);
				var countLabel = new Label
				{
					LineBreakMode = LineBreakMode.WordWrap,
					HorizontalOptions = LayoutOptions.Start,
					TextColor = new Color(0.3019608f, 0.72156864f, 0.85490197f, 1f),
					FontAttributes = FontAttributes.Bold,
					FormattedText = countText,
				};
				detailsColumn.Children.Add(countLabel);

				var discountLayout = new StackLayout
				{
					Margin = new Thickness(0, 4, 0, 0),
				};
				var discountLabel = new Label
				{
					FontSize = 26,
					TextColor = new Color(0.3019608f, 0.72156864f, 0.85490197f, 1f),
					FontAttributes = FontAttributes.Bold,
					HorizontalOptions = LayoutOptions.Start,
					InputTransparent = false,
				};
				// The string format prefixes the bound value with a minus sign; a Discount of 15
				// is shown as "-15".
				discountLabel.SetBinding(Label.TextProperty, "Discount", stringFormat: "-{0}");
				discountLayout.Children.Add(discountLabel);
				detailsColumn.Children.Add(discountLayout);

				var validityLayout = new StackLayout
				{
					VerticalOptions = LayoutOptions.CenterAndExpand,
				};
				var validityBorder = new Border
				{
					BackgroundColor = Colors.WhiteSmoke,
					Padding = new Thickness(2),
					VerticalOptions = LayoutOptions.EndAndExpand,
					HorizontalOptions = LayoutOptions.StartAndExpand,
					StrokeShape = new RoundRectangle
					{
						CornerRadius = new CornerRadius(20),
					},
				};
				var validityRow = new StackLayout
				{
					Spacing = 5,
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness(5, 0, 5, 2),
				};
				var clockIcon = new Image
				{
					Source = new FontImageSource
					{
						FontFamily = "Fasolid900",
						Size = 14,
						Color = new Color(0f, 0f, 0f, 0.33333334f),
						Glyph = "\uF1DA",
					},
				};
				validityRow.Children.Add(clockIcon);

				// ToDate is bound into the second span, after the fixed black text span, and is
				// shown in whatever string form the bound value yields.
				var toDateSpan = new Span
				{
					TextColor = new Color(0.08627451f, 0.33333334f, 0.5254902f, 1f),
				};
				toDateSpan.SetBinding(Span.TextProperty, "ToDate");
				var validityText = new FormattedString();
				validityText.Spans.Add(new Span
				{
					Text = "Ισχύει έως ",
					TextColor = Colors.Black,
				});
				validityText.Spans.Add(toDateSpan);
				var validityLabel = new Label
				{
					FontSize = 13,
					HorizontalTextAlignment = TextAlignment.Start,
					Padding = new Thickness(6, 0, 5, 0),
					VerticalOptions = LayoutOptions.FillAndExpand,
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalOptions = LayoutOptions.StartAndExpand,
					FormattedText = validityText,
				};
				validityRow.Children.Add(validityLabel);
				validityBorder.Content = validityRow;
				validityLayout.Children.Add(validityBorder);
				detailsColumn.Children.Add(validityLayout);
				cardRow.Children.Add(detailsColumn);
				cardBorder.Content = cardRow;
				cardHost.Children.Add(cardBorder);
				itemGrid.Children.Add(cardHost);

				// Added after the card, so it is drawn over the card's top-left area, inset by its
				// padding of 25 left and 15 top.
				var conditionLabel = new Label
				{
					TextColor = Colors.Black,
					Padding = new Thickness(25, 15, 10, 0),
					FontSize = 10,
				};
				conditionLabel.SetBinding(Label.TextProperty, "Condition");
				itemGrid.Children.Add(conditionLabel);

				var unselectedLayout = new StackLayout
				{
					VerticalOptions = LayoutOptions.Start,
					HorizontalOptions = LayoutOptions.End,
					Padding = new Thickness(20, 5, 5, 20),
				};
				Grid.SetColumnSpan(unselectedLayout, 2);
				Grid.SetRow(unselectedLayout, 0);
				// Visibility comes from Selected through the converter found under "esNOT". If
				// FindResource returns null, the cast yields null and the binding runs without a
				// converter; if the resource is not an IValueConverter, the cast throws.
				unselectedLayout.SetBinding(VisualElement.IsVisibleProperty, "Selected", converter: (IValueConverter)FindResource("esNOT"));
				var unselectedTap = new TapGestureRecognizer();
				// The unselected and selected layouts both route to CouponSelected with the item
				// as parameter, so the handler sees the same input whichever marker is showing.
				unselectedTap.Tapped += root.CouponSelected;
				unselectedTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
				unselectedLayout.GestureRecognizers.Add(unselectedTap);
				var unselectedIcon = new Image
				{
					HorizontalOptions = LayoutOptions.EndAndExpand,
					HeightRequest = 22,
					WidthRequest = 22,
					Aspect = Aspect.AspectFill,
					Margin = new Thickness(10),
					Source = new FontImageSource
					{
						FontFamily = "FaLight300",
						Color = new Color(0.3019608f, 0.72156864f, 0.85490197f, 1f),
						Size = 22,
						Glyph = "●",
					},
				};
				unselectedLayout.Children.Add(unselectedIcon);
				itemGrid.Children.Add(unselectedLayout);

				var selectedLayout = new StackLayout
				{
					VerticalOptions = LayoutOptions.Start,
					HorizontalOptions = LayoutOptions.End,
					Padding = new Thickness(20, 5, 5, 20),
				};
				Grid.SetColumnSpan(selectedLayout, 2);
				Grid.SetRow(selectedLayout, 0);
				// Bound to Selected directly, with no converter, whereas the layout above binds
				// the same path through the converter.
				selectedLayout.SetBinding(VisualElement.IsVisibleProperty, "Selected");
				var selectedTap = new TapGestureRecognizer();
				selectedTap.Tapped += root.CouponSelected;
				selectedTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
				selectedLayout.GestureRecognizers.Add(selectedTap);
				var selectedIcon = new Image
				{
					HorizontalOptions = LayoutOptions.EndAndExpand,
					VerticalOptions = LayoutOptions.StartAndExpand,
					Aspect = Aspect.AspectFill,
					HeightRequest = 22,
					WidthRequest = 22,
					Margin = new Thickness(10),
					Source = new FontImageSource
					{
						FontFamily = "FaLight300",
						Color = new Color(0.08627451f, 0.33333334f, 0.5254902f, 0.53333336f),
						Size = 22,
						Glyph = "\uF058",
					},
				};
				Grid.SetRow(selectedIcon, 0);
				Grid.SetColumnSpan(selectedIcon, 2);
				selectedLayout.Children.Add(selectedIcon);
				itemGrid.Children.Add(selectedLayout);

				// Notches are added last, so they are drawn above the card; InputTransparent lets
				// taps pass through them. TranslationX of -10 moves this 30-wide circle 10 units
				// left, so it straddles the card's left edge.
				var leftNotch = new Ellipse
				{
					InputTransparent = true,
					HorizontalOptions = LayoutOptions.Start,
					Fill = Brush.WhiteSmoke,
					TranslationX = -10,
					StrokeThickness = 2,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HeightRequest = 30,
					WidthRequest = 30,
					Clip = new RectangleGeometry
					{
						Rect = new Rect(0, 0, 30, 30),
					},
				};
				leftNotch.SetBinding(Shape.StrokeProperty, "IsSelected");
				itemGrid.Children.Add(leftNotch);

				// Mirror of the left notch: TranslationX of 10 pushes it 10 units past the right
				// edge, and its stroke is bound to IsSelected like the card border.
				var rightNotch = new Ellipse
				{
					InputTransparent = true,
					HorizontalOptions = LayoutOptions.End,
					Fill = Brush.WhiteSmoke,
					TranslationX = 10,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HeightRequest = 30,
					WidthRequest = 30,
					StrokeThickness = 2,
					Clip = new RectangleGeometry
					{
						Rect = new Rect(0, 0, 30, 30),
					},
				};
				rightNotch.SetBinding(Shape.StrokeProperty, "IsSelected");
				itemGrid.Children.Add(rightNotch);

				itemLayout.Children.Add(itemGrid);
				return itemLayout;
			}

			/// <summary>
			/// Returns the first match for key, searching parentValues in order and then
			/// Application.Current.Resources, or null when no dictionary holds it.
			/// </summary>
			private object FindResource(string key)
			{
				// When parentValues is null the search goes straight to the application resources.
				if (parentValues != null)
				{
					foreach (var value in parentValues)
					{
						// An entry counts only if it is a ResourceDictionary itself or a
						// VisualElement whose Resources are then searched; entries of any other
						// type are skipped.
						var resources = value as ResourceDictionary ?? (value as VisualElement)?.Resources;
						if (resources != null && resources.TryGetValue(key, out var resource))
							return resource;
					}
				}
				// The application-level lookup runs only after every parent entry has missed, so a
				// key defined closer to the item takes precedence over one with the same name at
				// application level.
				if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appResource))
					return appResource;
				return null;
			}
		}
	}
}
