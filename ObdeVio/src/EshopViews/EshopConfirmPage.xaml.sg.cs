/*
 * Builds in code the element tree for one item of this page's list: a white card with rounded
 * corners, a photo on the left and up to five stacked text rows on the right. LoadDataTemplate
 * creates every element and binds it to properties of the item's binding context, such as
 * PhotoData, UserQty, ItemDescr, AnswerOk, IfMonthlyPack, CouponDiscount, SelectedChop and
 * PosPrice. Several rows are shown or hidden through converters that FindStaticResource fetches by
 * key, first from the elements in parentValues and then from the application resources. Those keys
 * must therefore resolve when an item is created, or creation throws.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;

namespace ObdeVio.EshopViews
{
    public partial class EshopConfirmPage : ContentPage
    {
        private sealed partial class ItemTemplate
        {
            /// <summary>
            /// Each call returns a new Border, so every list item gets its own element tree. The
            /// converter lookups run inside this method, so a missing resource key fails item
            /// creation itself.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // The transparent stroke and the round rectangle with a corner radius of 10 give
                // the card rounded corners with no visible outline.
                var border = new Border
                {
                    Stroke = Brush.Transparent,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(10.0) }
                };

                // Column 0 sizes to the photo and column 1 takes the rest of the width. The five
                // rows are Auto, so a row whose content is hidden takes no height, and a
                // RowSpacing of 0 keeps hidden rows from leaving gaps.
                var grid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition(GridLength.Auto),
                        new ColumnDefinition(GridLength.Star)
                    },
                    RowDefinitions =
                    {
                        new RowDefinition(GridLength.Auto),
                        new RowDefinition(GridLength.Auto),
                        new RowDefinition(GridLength.Auto),
                        new RowDefinition(GridLength.Auto),
                        new RowDefinition(GridLength.Auto)
                    },
                    RowSpacing = 0.0,
                    BackgroundColor = Colors.White,
                    Padding = new Thickness(10.0),
                    ColumnSpacing = 10.0
                };

                // Photo column
                var imageLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand
                };
                // Spanning all five rows keeps the photo beside every text row, and keeps its
                // height from stretching row 0 alone.
                Grid.SetRowSpan(imageLayout, 5);
                Grid.SetColumn(imageLayout, 0);

                // Tablets get 90, phones 50, and any other idiom gets -1, which MAUI treats as no
                // size request, so the image sizes itself there.
                double imageSize = DeviceInfo.Idiom == DeviceIdiom.Tablet ? 90.0
                    : DeviceInfo.Idiom == DeviceIdiom.Phone ? 50.0
                    : -1.0;

                var image = new FFImageLoading.Maui.CachedImage();
                // Like every binding in this template, this path resolves against the binding
                // context of the list item.
                image.SetBinding(FFImageLoading.Maui.CachedImage.SourceProperty, new Binding("PhotoData"));
                image.SetValue(FFImageLoading.Maui.CachedImage.AspectProperty, Aspect.AspectFill);
                image.SetValue(VisualElement.HeightRequestProperty, imageSize);
                image.SetValue(VisualElement.WidthRequestProperty, imageSize);
                image.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                image.SetValue(FFImageLoading.Maui.CachedImage.FadeAnimationEnabledProperty, false);
                // The placeholder image is shown while PhotoData loads. The library's converter
                // builds it from a file name.
                image.SetValue(FFImageLoading.Maui.CachedImage.LoadingPlaceholderProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("bririlor25g.png"));
                image.SetValue(FFImageLoading.Maui.CachedImage.DownsampleToViewSizeProperty, true);
                // With CacheType.None the library keeps no memory or disk copy, so each row that
                // is shown again loads from PhotoData anew. With fading disabled, the placeholder
                // is swapped for the photo at once.
                image.SetValue(FFImageLoading.Maui.CachedImage.CacheTypeProperty, FFImageLoading.Cache.CacheType.None);
                imageLayout.Children.Add(image);
                grid.Children.Add(imageLayout);

                // Quantity and description
                var headerLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Orientation = StackOrientation.Horizontal
                };
                Grid.SetRow(headerLayout, 0);
                Grid.SetColumn(headerLayout, 1);

                var quantityLayout = new StackLayout { HorizontalOptions = LayoutOptions.Start };
                AutomationProperties.SetIsInAccessibleTree(quantityLayout, true);
                // The format "0.###" rounds to at most three decimals and drops trailing zeros.
                // For example, 2.5 gives the hint "Ποσότητα 2.5".
                quantityLayout.SetBinding(SemanticProperties.HintProperty, new Binding("UserQty", stringFormat: "Ποσότητα {0:0.###}"));

                var quantityLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    FontSize = 15.0,
                    TextColor = Colors.Gray,
                    Padding = new Thickness(0, 0, 10, 0)
                };
                // For example, 3 shows as "3x" and 1.23456 as "1.235x".
                quantityLabel.SetBinding(Label.TextProperty, new Binding("UserQty", stringFormat: "{0:0.###}x"));
                quantityLayout.Children.Add(quantityLabel);
                headerLayout.Children.Add(quantityLayout);

                var descriptionLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Padding = new Thickness(0, 0, 0, 5.0)
                };
                AutomationProperties.SetIsInAccessibleTree(descriptionLayout, true);
                descriptionLayout.SetBinding(SemanticProperties.HintProperty, new Binding("ItemDescr"));

                // Tail truncation keeps a long description to one line ending in an ellipsis, so
                // it doesn't push the header taller.
                var descriptionLabel = new Label
                {
                    FontSize = 16.0,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    TextColor = Colors.Black
                };
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("ItemDescr"));
                descriptionLayout.Children.Add(descriptionLabel);
                headerLayout.Children.Add(descriptionLayout);
                grid.Children.Add(headerLayout);

                // Answer message
                var answerLayout = new StackLayout();
                Grid.SetRow(answerLayout, 1);
                Grid.SetColumn(answerLayout, 1);
                // Whether the answer row shows is decided by the converter stored under
                // "stringEmptyConv". The coupon row and the choice row use the same key.
                answerLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("AnswerOk", converter: (IValueConverter)FindStaticResource("stringEmptyConv")));

                var answerLabel = new Label
                {
                    TextColor = Colors.IndianRed,
                    FontSize = 14.0,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                answerLabel.SetBinding(Label.TextProperty, new Binding("AnswerOk"));
                AutomationProperties.SetIsInAccessibleTree(answerLabel, true);
                answerLabel.SetBinding(SemanticProperties.HintProperty, new Binding("AnswerOk"));
                answerLayout.Children.Add(answerLabel);
                grid.Children.Add(answerLayout);

                // Not available for store pickup
                var monthlyPackLayout = new StackLayout();
                // No converter is used here, so the IfMonthlyPack value itself becomes the
                // visibility flag.
                monthlyPackLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfMonthlyPack"));
                Grid.SetRow(monthlyPackLayout, 2);
                Grid.SetColumn(monthlyPackLayout, 1);

                // This text is fixed rather than bound, and the semantic hint below repeats the
                // same string.
                var monthlyPackLabel = new Label
                {
                    Text = "Δεν είναι διαθέσιμο για παραλαβή από το κατάστημα",
                    TextColor = new Color(0.10980392f, 0.45882353f, 0.7372549f, 1f),
                    FontSize = 14.0,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                AutomationProperties.SetIsInAccessibleTree(monthlyPackLabel, true);
                SemanticProperties.SetHint(monthlyPackLabel, "Δεν είναι διαθέσιμο για παραλαβή από το κατάστημα");
                monthlyPackLayout.Children.Add(monthlyPackLabel);
                grid.Children.Add(monthlyPackLayout);

                // Coupon discount
                var couponLayout = new StackLayout();
                Grid.SetRow(couponLayout, 3);
                Grid.SetColumn(couponLayout, 1);
                couponLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("CouponDiscount", converter: (IValueConverter)FindStaticResource("stringEmptyConv")));

                var couponLabel = new Label
                {
                    TextColor = new Color(0.10980392f, 0.45882353f, 0.7372549f, 1f),
                    FontSize = 16.0,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                couponLabel.SetBinding(Label.TextProperty, new Binding("CouponDiscount"));
                AutomationProperties.SetIsInAccessibleTree(couponLabel, true);
                couponLabel.SetBinding(SemanticProperties.HintProperty, new Binding("CouponDiscount"));
                couponLayout.Children.Add(couponLabel);
                grid.Children.Add(couponLayout);

                // Selected option
                var choiceLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(0, 10, 0, 0),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.Center
                };
                // The choice row and the price share row 4. The choice starts in column 1, while
                // the price covers both columns and aligns to the end.
                Grid.SetRow(choiceLayout, 4);
                Grid.SetColumn(choiceLayout, 1);
                Grid.SetColumnSpan(choiceLayout, 2);
                // If the converter hides the choice row, the price still shows in row 4, because
                // its visibility depends only on UserQty.
                choiceLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedChop", converter: (IValueConverter)FindStaticResource("stringEmptyConv")));

                var choiceLabel = new Label
                {
                    FontSize = 16.0,
                    Padding = new Thickness(0),
                    TextColor = new Color(0.22745098f, 0.5019608f, 0.6745098f, 1f),
                    FontAttributes = FontAttributes.None,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                choiceLabel.SetBinding(Label.TextProperty, new Binding("SelectedChop"));
                AutomationProperties.SetIsInAccessibleTree(choiceLabel, true);
                choiceLabel.SetBinding(SemanticProperties.HintProperty, new Binding("SelectedChop"));
                choiceLayout.Children.Add(choiceLabel);
                grid.Children.Add(choiceLayout);

                // Price
                var priceLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(0, 10, 5, 0),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.Center
                };
                // With no column set, the price sits in column 0 and spans both columns.
                // EndAndExpand then pushes it to the right edge of the card, next to the choice
                // text.
                Grid.SetRow(priceLayout, 4);
                Grid.SetColumnSpan(priceLayout, 2);
                // Visibility follows UserQty through the "decimalToBool" converter, not PosPrice,
                // so a price can be hidden even when PosPrice has a value.
                priceLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("UserQty", converter: (IValueConverter)FindStaticResource("decimalToBool")));

                var priceLabel = new Label
                {
                    FontSize = 19.0,
                    Padding = new Thickness(0),
                    TextColor = new Color(0.10980392f, 0.45882353f, 0.7372549f, 1f),
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };
                // For example, a PosPrice of 12.5 shows as "12.50€". The hint below adds the word
                // "Τιμή" in front of the same amount.
                priceLabel.SetBinding(Label.TextProperty, new Binding("PosPrice", stringFormat: "{0:0.00}€"));
                AutomationProperties.SetIsInAccessibleTree(priceLabel, true);
                priceLabel.SetBinding(SemanticProperties.HintProperty, new Binding("PosPrice", stringFormat: "Τιμή {0:0.00}€"));
                priceLayout.Children.Add(priceLabel);
                grid.Children.Add(priceLayout);

                // The grid becomes the card's content, and the Border is returned as the root of
                // the item's tree.
                border.Content = grid;
                return border;
            }

            /// <summary>
            /// Looks up a resource by key, first in the elements of parentValues and then in the
            /// application resources. It returns the first match it finds and throws when neither
            /// source has the key.
            /// </summary>
            private object FindStaticResource(string key)
            {
                if (parentValues != null)
                {
                    // Elements are checked in the order of parentValues, so the first one holding
                    // the key wins, even if a later element has the same key.
                    foreach (var parent in parentValues)
                    {
                        // Entries that are not VisualElements are skipped, since only those are
                        // checked for a Resources dictionary here.
                        if (parent is VisualElement provider
                            && provider.Resources.TryGetValue(key, out var value))
                        {
                            return value;
                        }
                    }
                }

                // When Application.Current is null, this step is skipped and the lookup falls
                // through to the exception.
                var application = Application.Current;
                if (application != null && application.Resources.TryGetValue(key, out var appValue))
                {
                    return appValue;
                }

                // Because this is called while LoadDataTemplate builds an item, the exception
                // stops that item from being created. The message names the key that wasn't found.
                throw new Microsoft.Maui.Controls.Xaml.XamlParseException($"StaticResource not found for key {key}");
            }
        }
    }
}
