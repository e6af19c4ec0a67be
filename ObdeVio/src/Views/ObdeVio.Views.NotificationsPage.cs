/*
 * Builds the notifications page in code, with a header, a notification list, an empty-state
 * animation and a loading animation, all bound to one view model.
 */
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using ObdeVio.Models;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using SkiaSharp.Extended.UI.Controls;
using SkiaSharp.Extended.UI.Controls.Converters;

namespace ObdeVio.Views {
    public partial class NotificationsPage : ContentPage {
        /// <summary>
        /// The list, empty and loading panels overlap in MainGrid, and their visibility bindings on
        /// IsBusy and Notifications.Count decide which one shows.
        /// </summary>
        private void InitializeComponent() {
            var viewModel = new NotificationViewModel();
            var intZero = new IntZeroConverter();
            var intToBool = new IntToBoolConverter();
            var esNot = new ESNotConverter();
            var borderGray = Color.FromArgb("#DDDDDD");
            var accentBlue = Color.FromArgb("#0065B8");

            Root = this;

            var resources = new ResourceDictionary();
            resources.Add("intZero", intZero);
            resources.Add("intToBool", intToBool);
            resources.Add("esNOT", esNot);
            Root.Resources = resources;

            Root.SetValue(global::Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, false);
            Root.BackgroundColor = Colors.WhiteSmoke;
            Shell.SetNavBarIsVisible(Root, false);
            Shell.SetTitleColor(Root, Colors.Black);
            Root.BindingContext = viewModel;

            var MainGrid = new Grid {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Colors.WhiteSmoke
            };

            HeaderMenu = new HeaderCard();
            HeaderMenu.SetValue(HeaderCard.TitleHeaderTextProperty, "Ειδοποιήσεις");
            HeaderMenu.ZIndex = 1;
            HeaderMenu.SetValue(HeaderCard.IsBackButtonVisibleProperty, true);
            HeaderMenu.OnBackPressedEvent += OnBackPressed;
            MainGrid.Children.Add(HeaderMenu);

            var grid = new Grid {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(10, 100, 10, 0),
                RowDefinitions = {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Star)
                }
            };
            grid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));

            var stackLayout1 = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(20)
            };
            Grid.SetRow(stackLayout1, 0);
            stackLayout1.SetBinding(VisualElement.IsVisibleProperty, new Binding("Notifications.Count", converter: intToBool));

            var button = new DXButton();
            button.SetValue(DXViewBase.BorderThicknessProperty, new Thickness(1));
            button.SetValue(DXViewBase.BorderColorProperty, borderGray);
            button.SetValue(DXViewBase.CornerRadiusProperty, new CornerRadius(30));
            button.SetValue(DXButtonBase.PressedScaleProperty, 0.98);
            button.SetValue(DXBorder.ContentProperty, "Μετατροπή σε Aναγνωσμένα");
            button.SetValue(DXContentPresenterBase.FontSizeProperty, 16d);
            button.Clicked += MarkAllAsRead;
            button.SetValue(DXButtonBase.AnimationDurationProperty, new System.TimeSpan(0));
            button.HorizontalOptions = LayoutOptions.StartAndExpand;
            button.SetValue(DXViewBase.PaddingProperty, new Thickness(20, 10));
            button.SetValue(DXButtonBase.PressedTextColorProperty, accentBlue);
            button.SetValue(DXButtonBase.DisabledTextColorProperty, accentBlue);
            button.VerticalOptions = LayoutOptions.CenterAndExpand;
            button.SetValue(DXContentPresenterBase.TextColorProperty, accentBlue);
            button.SetValue(DXButtonBase.PressedBorderColorProperty, borderGray);
            button.SetValue(DXButtonBase.DisabledBorderColorProperty, borderGray);
            button.BackgroundColor = Colors.White;
            button.SetValue(DXButtonBase.PressedBackgroundColorProperty, Colors.White);
            button.SetValue(DXButtonBase.DisabledBackgroundColorProperty, Colors.White);
            stackLayout1.Children.Add(button);

            var stackLayout = new StackLayout {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.StartAndExpand
            };

            var border = new Border {
                BackgroundColor = Colors.White,
                Stroke = new SolidColorBrush(borderGray),
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30) }
            };
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += DeleteAll;
            border.GestureRecognizers.Add(tapGestureRecognizer);

            var image = new Image {
                Aspect = Aspect.AspectFit,
                HeightRequest = 20,
                WidthRequest = 20,
                Margin = new Thickness(12),
                Source = new FontImageSource {
                    FontFamily = "FaLight300",
                    Glyph = "\uf014",
                    Color = Colors.Gray,
                    Size = 30
                }
            };
            border.Content = image;
            stackLayout.Children.Add(border);
            stackLayout1.Children.Add(stackLayout);
            grid.Children.Add(stackLayout1);

            var CollectionViewMain = new DXCollectionView {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Colors.WhiteSmoke
            };
            Grid.SetRow(CollectionViewMain, 1);
            CollectionViewMain.SetValue(DXCollectionView.SelectionModeProperty, global::Microsoft.Maui.Controls.SelectionMode.None);
            AutomationProperties.SetIsInAccessibleTree(CollectionViewMain, true);
            CollectionViewMain.SetValue(DXCollectionView.OrientationProperty, LayoutOrientation.Vertical);
            CollectionViewMain.SetBinding(DXCollectionView.ItemsSourceProperty, new Binding("Notifications"));
            CollectionViewMain.SetValue(DXCollectionView.ItemSpacingProperty, 10d);
            CollectionViewMain.SetValue(DXCollectionView.ItemTemplateProperty, new DataTemplate(() => {
                var titleLabel = new Label {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 16,
                    Margin = new Thickness(0, 0, 10, 0),
                    TextColor = Colors.Black
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));

                var textLabel = new Label {
                    FontSize = 12,
                    TextColor = Colors.Gray,
                    Margin = new Thickness(0, 5, 0, 0)
                };
                textLabel.SetBinding(Label.TextProperty, new Binding("Text"));

                var timeLabel = new Label {
                    FontSize = 10,
                    TextColor = Colors.Gray
                };
                timeLabel.SetBinding(Label.TextProperty, new Binding("DateText"));

                var labelLayout = new StackLayout();
                labelLayout.Children.Add(textLabel);
                labelLayout.Children.Add(timeLabel);

                var textLayout = new StackLayout();
                textLayout.Children.Add(titleLabel);
                textLayout.Children.Add(labelLayout);

                var bundleLabel = new Label {
                    FontSize = 12,
                    TextColor = Colors.Black,
                    HorizontalTextAlignment = TextAlignment.Center,
                    LineBreakMode = LineBreakMode.NoWrap
                };
                bundleLabel.SetBinding(Label.TextProperty, new Binding("BundleText"));
                Grid.SetRow(bundleLabel, 1);

                var bundleGrid = new Grid {
                    RowDefinitions = {
                        new RowDefinition(GridLength.Star),
                        new RowDefinition(GridLength.Star)
                    },
                    ColumnDefinitions = {
                        new ColumnDefinition(new GridLength(80))
                    },
                    Padding = new Thickness(8)
                };
                bundleGrid.Children.Add(new Label {
                    TextColor = Colors.Gray,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = "Σχετικά με:",
                    LineBreakMode = LineBreakMode.NoWrap
                });
                bundleGrid.Children.Add(bundleLabel);

                var bundleBorder = new Border {
                    Stroke = new SolidColorBrush(borderGray),
                    StrokeThickness = 1,
                    StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30) },
                    Content = bundleGrid
                };

                var dateLayout = new StackLayout {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Spacing = 4
                };
                dateLayout.Children.Add(bundleBorder);

                var imageAndDateLayout = new StackLayout {
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };
                imageAndDateLayout.Children.Add(dateLayout);

                var cardGrid = new Grid();
                cardGrid.Children.Add(textLayout);
                cardGrid.Children.Add(imageAndDateLayout);

                return new Frame {
                    CornerRadius = 10,
                    BackgroundColor = Colors.White,
                    BorderColor = borderGray,
                    HorizontalOptions = LayoutOptions.Fill,
                    Padding = new Thickness(20),
                    HasShadow = false,
                    MinimumHeightRequest = 200,
                    Content = cardGrid
                };
            }));
            grid.Children.Add(CollectionViewMain);
            MainGrid.Children.Add(grid);

            var emptyGrid = new Grid {
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions = {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                Margin = new Thickness(0, 100, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            emptyGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("Notifications.Count", converter: intZero));

            var label = new Label {
                VerticalOptions = LayoutOptions.StartAndExpand,
                Text = "Δεν υπάρχουν ειδοποιήσεις",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 18,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Colors.Black,
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.WordWrap
            };
            Grid.SetRow(label, 1);
            label.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
            emptyGrid.Children.Add(label);

            var emptyAnimation = new SKLottieView {
                BackgroundColor = Colors.Transparent,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = 350,
                WidthRequest = 350
            };
            emptyAnimation.SetValue(SKLottieView.SourceProperty, new SKLottieImageSourceConverter().ConvertFromInvariantString("nonotifications.json"));
            emptyAnimation.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
            emptyAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsBusy", converter: esNot));
            emptyGrid.Children.Add(emptyAnimation);
            MainGrid.Children.Add(emptyGrid);

            var loadingGrid = new Grid {
                Margin = new Thickness(0, 100, 0, 0)
            };
            loadingGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));

            var loadingAnimation = new SKLottieView {
                BackgroundColor = Colors.Transparent,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = 120,
                WidthRequest = 120
            };
            loadingAnimation.SetValue(SKLottieView.SourceProperty, new SKLottieImageSourceConverter().ConvertFromInvariantString("loadingscanning.json"));
            loadingAnimation.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
            loadingAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsBusy"));
            loadingGrid.Children.Add(loadingAnimation);
            MainGrid.Children.Add(loadingGrid);

            customDisplayAlert = new GlobalCustomDisplayAlert();
            Grid.SetRowSpan(customDisplayAlert, 3);
            MainGrid.Children.Add(customDisplayAlert);

            Root.Content = MainGrid;
        }
    }
}
