/*
 * Builds the coupons page's visual tree in code inside one root grid: a header with back button,
 * coupon badge and search bar, a coupon collection view with a shimmer footer, a selection action
 * bar, an empty-state panel and a loading panel. The visibility of the list, action bar, empty
 * panel and loading panel comes from bindings to the view model that the page creates for itself.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Behaviors;
using DevExpress.Maui.CollectionView;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using SkiaSharp.Extended.UI.Controls;
using SkiaSharp.Extended.UI.Controls.Converters;
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews
{
    /// <summary>
    /// Represents a page for displaying electronic coupons.
    /// </summary>
    public partial class LorvitixCouponsPage : ContentPage
    {
        /// <summary>
        /// These attributes tell nullable analysis that the six named fields are set once this
        /// method returns.
        /// </summary>
        [MemberNotNull("badgeCoupons")]
        [MemberNotNull("SearchEntry")]
        [MemberNotNull("CouponsScrollView")]
        [MemberNotNull("AnimationLottieEmpty")]
        [MemberNotNull("IsEmptyLabel")]
        [MemberNotNull("customDisplayAlert")]
        private void InitializeComponent()
        {
            var lessZero = new DecimalLessZeroConverter();
            var esNot = new ESNotConverter();
            var intZero = new IntZeroConverter();
            var intToBool = new IntToBoolConverter();
            var stringEmptyConv = new StringEmptyConverter();
            var decimalZero = new DecimalToBoolConverter();

            var rootGrid = new Grid();
            var header = new HeaderCardWithControls();
            var headerContent = new StackLayout();
            var headerTopRow = new StackLayout();
            var backButton = new StackLayout();
            var backIcon = new Image();
            var myCouponsButton = new StackLayout();
            var myCouponsLabel = new Label();
            var badgeHolder = new StackLayout();
            var badgeIcon = new Image();
            var listGrid = new Grid();
            var collectionLayout = new StackLayout();
            var collectionHeader = new StackLayout();
            var categoryLabel = new Label();
            var couponItemTemplate = new DataTemplate();
            var footerShimmer = new DevExpress.Maui.Controls.ShimmerView();
            var shimmerContent = new StackLayout();
            var shimmerGrid = new Grid();
            var shimmerCardHolder = new StackLayout();
            var shimmerCard = new Border();
            var shimmerCardGrid = new Grid();
            var shimmerBox = new BoxView();
            var shimmerConditionLabel = new Label();
            var shimmerTopStack = new StackLayout();
            var shimmerNotchStack = new StackLayout();
            var leftNotch = new Ellipse();
            var rightNotch = new Ellipse();
            var actionsBar = new StackLayout();
            var insertButton = new Border();
            var insertLabel = new Label();
            var clearButton = new Border();
            var clearLabel = new Label();
            var emptyGrid = new Grid();
            var loadingGrid = new Grid();
            var loadingAnimation = new SKLottieView();

            badgeCoupons = new BadgeView();
            SearchEntry = new SearchBarControl();
            CouponsScrollView = new DXCollectionView();
            AnimationLottieEmpty = new SKLottieView();
            IsEmptyLabel = new Label();
            customDisplayAlert = new GlobalCustomDisplayAlert();

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            RegisterNamed(nameScope, "badgeCoupons", badgeCoupons);
            RegisterNamed(nameScope, "SearchEntry", SearchEntry);
            RegisterNamed(nameScope, "CouponsScrollView", CouponsScrollView);
            RegisterNamed(nameScope, "AnimationLottieEmpty", AnimationLottieEmpty);
            RegisterNamed(nameScope, "IsEmptyLabel", IsEmptyLabel);
            RegisterNamed(nameScope, "customDisplayAlert", customDisplayAlert);

            Title = "Ηλεκτρονικά Κουπόνια";
            SetValue(Shell.TitleColorProperty, Colors.Black);
            BackgroundColor = Colors.WhiteSmoke;
            SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, false);
            HideSoftInputOnTapped = true;
            SetValue(Shell.NavBarIsVisibleProperty, false);
            Resources.Add("lessZero", lessZero);
            Resources.Add("esNOT", esNot);
            Resources.Add("intZero", intZero);
            Resources.Add("intToBool", intToBool);
            Resources.Add("stringEmptyConv", stringEmptyConv);
            Resources.Add("decimalZero", decimalZero);
            BindingContext = new CouponsPageViewModel();

            rootGrid.VerticalOptions = LayoutOptions.FillAndExpand;
            rootGrid.HorizontalOptions = LayoutOptions.FillAndExpand;

            // Header
            header.ZIndex = 2;
            header.HeightRequest = new OnIdiom<double> { Phone = 190d, Tablet = 200d };
            header.SetValue(HeaderCardWithControls.IsBackButtonVisibleProperty, false);
            headerContent.HorizontalOptions = LayoutOptions.FillAndExpand;
            headerContent.Spacing = 10d;
            headerContent.Margin = new OnIdiom<Thickness> { Phone = new Thickness(20d, 72d, 20d, 0d), Tablet = new Thickness(20d, 70d, 20d, 0d) };
            headerTopRow.Orientation = StackOrientation.Horizontal;
            headerTopRow.HorizontalOptions = LayoutOptions.FillAndExpand;
            headerTopRow.Padding = new Thickness(0d, 0d, 8d, 0d);

            backButton.HorizontalOptions = LayoutOptions.StartAndExpand;
            backButton.Orientation = StackOrientation.Horizontal;
            backButton.Padding = new Thickness(0d, 0d, 30d, 0d);
            AutomationProperties.SetIsInAccessibleTree(backButton, true);
            SemanticProperties.SetHint(backButton, "Πίσω");
            var backTap = new TapGestureRecognizer();
            backTap.Tapped += OnBackPressed;
            backButton.GestureRecognizers.Add(backTap);
            backButton.Behaviors.Add(CreateTouchBehavior(0.9));
            backIcon.Aspect = Aspect.AspectFit;
            backIcon.HeightRequest = 25d;
            backIcon.HorizontalOptions = LayoutOptions.StartAndExpand;
            backIcon.Source = new FontImageSource
            {
                Glyph = "〈",
                Color = Colors.White,
                FontFamily = "Faregular400",
                Size = 22d
            };
            backButton.Children.Add(backIcon);
            headerTopRow.Children.Add(backButton);

            myCouponsButton.HorizontalOptions = LayoutOptions.End;
            myCouponsButton.Orientation = StackOrientation.Horizontal;
            var myCouponsTap = new TapGestureRecognizer();
            myCouponsTap.Tapped += ShowCustomerList;
            myCouponsButton.GestureRecognizers.Add(myCouponsTap);
            myCouponsButton.Behaviors.Add(CreateTouchBehavior(0.97));
            myCouponsLabel.Text = "Τα κουπόνια μου";
            myCouponsLabel.TextColor = Colors.White;
            myCouponsLabel.FontSize = 18d;
            myCouponsLabel.Margin = new Thickness(0d, 8d, 10d, 0d);
            myCouponsButton.Children.Add(myCouponsLabel);

            badgeHolder.HorizontalOptions = LayoutOptions.EndAndExpand;
            badgeCoupons.SetDynamicResource(BadgeView.BadgeBackgroundColorProperty, "ThemeColor");
            badgeCoupons.SetValue(BadgeView.TextColorProperty, Colors.White);
            badgeCoupons.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, new Thickness(5d, 5d, 10d, 5d));
            badgeCoupons.SetValue(BadgeView.BorderColorProperty, Colors.Transparent);
            badgeCoupons.SetValue(BadgeView.CornerRadiusProperty, 25f);
            badgeCoupons.SetValue(BadgeView.AdaptiveWidthProperty, 23d);
            badgeCoupons.SetValue(BadgeView.AdaptiveHeightProperty, 23d);
            badgeCoupons.SetValue(BadgeView.FontAttributesProperty, FontAttributes.Bold);
            badgeCoupons.SetValue(BadgeView.BadgePositionProperty, BadgePosition.TopRight);
            badgeIcon.Aspect = Aspect.AspectFit;
            badgeIcon.Source = new FontImageSource
            {
                FontFamily = "Faregular400",
                Glyph = "\uE63E",
                Color = Colors.White,
                Size = 26d
            };
            badgeCoupons.SetValue(BadgeView.ControlProperty, badgeIcon);
            badgeHolder.Children.Add(badgeCoupons);
            myCouponsButton.Children.Add(badgeHolder);
            headerTopRow.Children.Add(myCouponsButton);
            headerContent.Children.Add(headerTopRow);

            SearchEntry.SetValue(SearchBarControl.PlaceholderProperty, "Αναζήτηση κουπονιών ...");
            SearchEntry.Margin = new Thickness(0d);
            SearchEntry.SetValue(Border.PaddingProperty, new Thickness(0d));
            SearchEntry.Completed += OnSearch;
            SearchEntry.BarcodeTapped += BarcodeTapped;
            SearchEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            SearchEntry.SetValue(SearchBarControl.TappedEnabledProperty, true);
            headerContent.Children.Add(SearchEntry);
            header.SetValue(HeaderCardWithControls.CustomContentProperty, headerContent);
            rootGrid.Children.Add(header);

            // Coupon list
            listGrid.Padding = new Thickness(0d);
            listGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
            listGrid.RowSpacing = 10d;
            listGrid.VerticalOptions = LayoutOptions.StartAndExpand;
            listGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
            listGrid.ZIndex = 0;
            collectionLayout.VerticalOptions = LayoutOptions.CenterAndExpand;
            collectionLayout.HorizontalOptions = LayoutOptions.FillAndExpand;

            CouponsScrollView.SetBinding(DXCollectionView.ItemsSourceProperty, new Binding("CouponList"));
            CouponsScrollView.HorizontalOptions = LayoutOptions.FillAndExpand;
            CouponsScrollView.Margin = new OnIdiom<Thickness> { Phone = new Thickness(10d, 170d, 10d, 10d), Tablet = new Thickness(10d, 200d, 10d, 10d) };
            CouponsScrollView.Scrolled += DXCollectionView_Scrolled;
            AutomationProperties.SetIsInAccessibleTree(CouponsScrollView, true);
            CouponsScrollView.VerticalOptions = LayoutOptions.FillAndExpand;
            CouponsScrollView.SetValue(DXCollectionView.IsScrollBarVisibleProperty, false);
            CouponsScrollView.SetValue(DXCollectionView.AllowCascadeUpdateProperty, false);
            CouponsScrollView.SetValue(DXCollectionView.ItemSpacingProperty, 5d);
            CouponsScrollView.SetBinding(VisualElement.IsVisibleProperty, new Binding("CouponList.Count", converter: intToBool));

            collectionHeader.Margin = new Thickness(0d, 20d, 0d, 10d);
            collectionHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("CouponCateg", converter: stringEmptyConv));
            categoryLabel.SetBinding(Label.TextProperty, new Binding("CouponCateg"));
            categoryLabel.TextColor = Colors.Black;
            categoryLabel.HorizontalTextAlignment = TextAlignment.Center;
            categoryLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            categoryLabel.VerticalOptions = LayoutOptions.FillAndExpand;
            categoryLabel.FontSize = 20d;
            collectionHeader.Children.Add(categoryLabel);
            CouponsScrollView.SetValue(DXCollectionView.HeaderProperty, collectionHeader);

            var itemTemplateLoader = new CouponItemTemplateLoader
            {
                parentValues = new object[] { couponItemTemplate, CouponsScrollView, collectionLayout, listGrid, rootGrid, this },
                root = this
            };
            couponItemTemplate.LoadTemplate = itemTemplateLoader.LoadDataTemplate;
            CouponsScrollView.SetValue(DXCollectionView.ItemTemplateProperty, couponItemTemplate);

            // Footer shown while more coupons load
            footerShimmer.SetBinding(DevExpress.Maui.Controls.ShimmerView.IsLoadingProperty, new Binding("IsBusyLoadingMore"));
            footerShimmer.SetValue(DevExpress.Maui.Controls.ShimmerView.WaveOpacityProperty, 1d);
            footerShimmer.SetValue(DevExpress.Maui.Controls.ShimmerView.WaveAngleProperty, 30d);
            footerShimmer.SetValue(DevExpress.Maui.Controls.ShimmerView.WaveBackgroundOpacityProperty, 0.3);
            footerShimmer.BackgroundColor = Colors.Transparent;
            shimmerContent.VerticalOptions = LayoutOptions.FillAndExpand;
            shimmerContent.HorizontalOptions = LayoutOptions.FillAndExpand;
            shimmerContent.BackgroundColor = Colors.Transparent;
            shimmerGrid.VerticalOptions = LayoutOptions.FillAndExpand;
            shimmerGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
            shimmerCardHolder.HorizontalOptions = LayoutOptions.FillAndExpand;
            shimmerCardHolder.VerticalOptions = LayoutOptions.FillAndExpand;

            shimmerCard.InputTransparent = true;
            shimmerCard.Padding = new Thickness(5d);
            shimmerCard.BackgroundColor = Colors.White;
            shimmerCard.HeightRequest = 160d;
            shimmerCard.StrokeThickness = 1d;
            shimmerCard.Margin = new Thickness(0d, 5d, 0d, 0d);
            shimmerCard.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(15d) };
            shimmerCardGrid.RowDefinitions.Add(new RowDefinition(GridLength.Star));
            shimmerCardGrid.RowDefinitions.Add(new RowDefinition(GridLength.Star));
            shimmerCardGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            shimmerCardGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            shimmerCardGrid.ColumnSpacing = 20d;
            shimmerCardGrid.InputTransparent = true;
            shimmerCard.Content = shimmerCardGrid;
            shimmerCardHolder.Children.Add(shimmerCard);
            shimmerGrid.Children.Add(shimmerCardHolder);

            shimmerBox.InputTransparent = true;
            shimmerBox.VerticalOptions = LayoutOptions.Start;
            shimmerBox.Margin = new Thickness(0d, 10d, 15d, 0d);
            shimmerBox.HorizontalOptions = LayoutOptions.EndAndExpand;
            shimmerBox.WidthRequest = 225d;
            shimmerBox.HeightRequest = 40d;
            shimmerGrid.Children.Add(shimmerBox);

            shimmerConditionLabel.SetBinding(Label.TextProperty, new Binding("Condition"));
            shimmerConditionLabel.TextColor = Colors.Black;
            shimmerConditionLabel.Padding = new Thickness(25d, 15d, 10d, 0d);
            shimmerConditionLabel.FontSize = 10d;
            shimmerGrid.Children.Add(shimmerConditionLabel);

            Grid.SetColumnSpan(shimmerTopStack, 2);
            Grid.SetRow(shimmerTopStack, 0);
            shimmerTopStack.VerticalOptions = LayoutOptions.StartAndExpand;
            shimmerTopStack.HorizontalOptions = LayoutOptions.EndAndExpand;
            shimmerGrid.Children.Add(shimmerTopStack);
            Grid.SetColumnSpan(shimmerNotchStack, 2);
            Grid.SetRow(shimmerNotchStack, 0);
            shimmerNotchStack.VerticalOptions = LayoutOptions.StartAndExpand;
            shimmerNotchStack.HorizontalOptions = LayoutOptions.EndAndExpand;
            shimmerGrid.Children.Add(shimmerNotchStack);

            leftNotch.InputTransparent = true;
            leftNotch.HorizontalOptions = LayoutOptions.Start;
            leftNotch.Fill = new SolidColorBrush(new Color(0.92941177f, 0.92941177f, 0.92941177f, 1f));
            leftNotch.TranslationX = -10d;
            leftNotch.StrokeThickness = 2d;
            leftNotch.VerticalOptions = LayoutOptions.CenterAndExpand;
            leftNotch.SetBinding(Shape.StrokeProperty, new Binding("IsSelected"));
            leftNotch.HeightRequest = 30d;
            leftNotch.WidthRequest = 30d;
            leftNotch.Clip = new RectangleGeometry { Rect = new Rect(0d, 0d, 30d, 30d) };
            shimmerGrid.Children.Add(leftNotch);

            rightNotch.InputTransparent = true;
            rightNotch.HorizontalOptions = LayoutOptions.End;
            rightNotch.SetBinding(Shape.StrokeProperty, new Binding("IsSelected"));
            rightNotch.Fill = new SolidColorBrush(new Color(0.92941177f, 0.92941177f, 0.92941177f, 1f));
            rightNotch.TranslationX = 10d;
            rightNotch.VerticalOptions = LayoutOptions.CenterAndExpand;
            rightNotch.HeightRequest = 30d;
            rightNotch.WidthRequest = 30d;
            rightNotch.StrokeThickness = 2d;
            rightNotch.Clip = new RectangleGeometry { Rect = new Rect(0d, 0d, 30d, 30d) };
            shimmerGrid.Children.Add(rightNotch);

            shimmerContent.Children.Add(shimmerGrid);
            footerShimmer.SetValue(DevExpress.Maui.Controls.ShimmerView.LoadingViewProperty, shimmerContent);
            CouponsScrollView.SetValue(DXCollectionView.FooterProperty, footerShimmer);
            collectionLayout.Children.Add(CouponsScrollView);
            listGrid.Children.Add(collectionLayout);
            rootGrid.Children.Add(listGrid);

            // Selection actions
            actionsBar.VerticalOptions = LayoutOptions.EndAndExpand;
            actionsBar.Margin = new Thickness(0d, 0d, 0d, 20d);
            actionsBar.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
            actionsBar.Orientation = StackOrientation.Horizontal;
            actionsBar.HorizontalOptions = LayoutOptions.CenterAndExpand;
            actionsBar.ZIndex = 1;

            insertButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("CouponsSelectedCount", converter: intToBool));
            insertButton.SetDynamicResource(VisualElement.BackgroundColorProperty, "ThemeColor");
            insertButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
            insertButton.Padding = new Thickness(15d, 10d, 10d, 10d);
            insertButton.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30d, 0d, 30d, 0d) };
            var insertTap = new TapGestureRecognizer();
            insertTap.Tapped += InsertSelectedCouponsIntoList;
            insertButton.GestureRecognizers.Add(insertTap);
            insertButton.Behaviors.Add(CreateQuickTouchBehavior());
            insertLabel.SetBinding(Label.TextProperty, new Binding("CouponsSelectedCount", stringFormat: "Εισαγωγή Επιλεγμένων ({0})"));
            insertLabel.HorizontalTextAlignment = TextAlignment.Center;
            insertLabel.FontSize = 17d;
            insertLabel.TextColor = Colors.White;
            insertLabel.LineBreakMode = LineBreakMode.WordWrap;
            insertLabel.VerticalOptions = LayoutOptions.Center;
            insertLabel.HorizontalOptions = LayoutOptions.Center;
            insertButton.Content = insertLabel;
            actionsBar.Children.Add(insertButton);

            clearButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("CouponsSelectedCount", converter: intToBool));
            clearButton.SetDynamicResource(VisualElement.BackgroundColorProperty, "DravolioThemeColor");
            clearButton.VerticalOptions = LayoutOptions.Center;
            clearButton.HorizontalOptions = LayoutOptions.Center;
            clearButton.Padding = new Thickness(10d, 10d, 14d, 10d);
            clearButton.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(0d, 30d, 0d, 30d) };
            var clearTap = new TapGestureRecognizer();
            clearTap.Tapped += ClearSelectedCouponsFromList;
            clearButton.GestureRecognizers.Add(clearTap);
            clearButton.Behaviors.Add(CreateQuickTouchBehavior());
            clearLabel.Text = "\uF057";
            clearLabel.FontFamily = "Fasolid900";
            clearLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            clearLabel.FontSize = 30d;
            clearLabel.TextColor = Colors.White;
            clearButton.Content = clearLabel;
            actionsBar.Children.Add(clearButton);
            rootGrid.Children.Add(actionsBar);

            // Empty state
            emptyGrid.BackgroundColor = Colors.WhiteSmoke;
            Grid.SetRowSpan(emptyGrid, 2);
            Grid.SetRow(emptyGrid, 1);
            emptyGrid.RowDefinitions.Add(new RowDefinition(GridLength.Star));
            emptyGrid.RowDefinitions.Add(new RowDefinition(GridLength.Star));
            emptyGrid.RowSpacing = 20d;
            emptyGrid.VerticalOptions = LayoutOptions.FillAndExpand;
            emptyGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEmptyListCoupons"));

            AnimationLottieEmpty.SetValue(SKLottieView.RepeatCountProperty, 0);
            AnimationLottieEmpty.SetValue(SKLottieView.RepeatModeProperty, SKLottieRepeatMode.Restart);
            AnimationLottieEmpty.HeightRequest = 250d;
            AnimationLottieEmpty.SetValue(SKLottieView.SourceProperty, new SKLottieImageSourceConverter().ConvertFromInvariantString("emptylistanim.json"));
            AnimationLottieEmpty.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEmptyListCoupons"));
            Grid.SetRow(AnimationLottieEmpty, 0);
            Grid.SetRowSpan(AnimationLottieEmpty, 1);
            AnimationLottieEmpty.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsEmptyListCoupons"));
            AnimationLottieEmpty.VerticalOptions = LayoutOptions.EndAndExpand;
            emptyGrid.Children.Add(AnimationLottieEmpty);

            Grid.SetRow(IsEmptyLabel, 1);
            IsEmptyLabel.SetBinding(Label.TextProperty, new Binding("CouponCateg", stringFormat: "Δεν βρέθηκαν ενεργά κουπόνια στην κατηγορία {0}"));
            IsEmptyLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEmptyListCoupons"));
            IsEmptyLabel.TextColor = Colors.Black;
            IsEmptyLabel.VerticalOptions = LayoutOptions.StartAndExpand;
            IsEmptyLabel.HorizontalTextAlignment = TextAlignment.Center;
            IsEmptyLabel.FontSize = 20d;
            IsEmptyLabel.LineHeight = 1.2;
            emptyGrid.Children.Add(IsEmptyLabel);
            rootGrid.Children.Add(emptyGrid);

            // Loading state
            loadingGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
            loadingGrid.VerticalOptions = LayoutOptions.FillAndExpand;
            loadingGrid.BackgroundColor = Colors.WhiteSmoke;
            loadingGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));

            loadingAnimation.SetValue(SKLottieView.RepeatCountProperty, -1);
            loadingAnimation.SetValue(SKLottieView.RepeatModeProperty, SKLottieRepeatMode.Restart);
            loadingAnimation.BackgroundColor = Colors.Transparent;
            Grid.SetRowSpan(loadingAnimation, 2);
            loadingAnimation.SetValue(SKLottieView.SourceProperty, new SKLottieImageSourceConverter().ConvertFromInvariantString("couponloading.json"));
            loadingAnimation.VerticalOptions = LayoutOptions.CenterAndExpand;
            loadingAnimation.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
            loadingAnimation.HeightRequest = 120d;
            loadingAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsBusy"));
            Grid.SetRow(loadingAnimation, 1);
            loadingAnimation.WidthRequest = 120d;
            loadingGrid.Children.Add(loadingAnimation);
            rootGrid.Children.Add(loadingGrid);

            Grid.SetRowSpan(customDisplayAlert, 2);
            rootGrid.Children.Add(customDisplayAlert);

            Content = rootGrid;
        }

        private static void RegisterNamed(INameScope nameScope, string name, Element element)
        {
            nameScope.RegisterName(name, element);
            // An existing StyleId is kept; only an unset one takes the registered name.
            if (element.StyleId == null)
                element.StyleId = name;
        }

        private static TouchBehavior CreateTouchBehavior(double pressedScale)
        {
            var touch = new TouchBehavior();
            // The control rests at full size and shrinks to pressedScale while held. For example,
            // 0.9 shows it at 90%.
            touch.SetValue(TouchBehavior.DefaultScaleProperty, 1d);
            touch.SetValue(TouchBehavior.PressedAnimationEasingProperty, Easing.CubicIn);
            touch.SetValue(TouchBehavior.DefaultAnimationEasingProperty, Easing.CubicOut);
            touch.SetValue(TouchBehavior.PressedScaleProperty, pressedScale);
            return touch;
        }

        private static TouchBehavior CreateQuickTouchBehavior()
        {
            var touch = new TouchBehavior();
            touch.SetValue(TouchBehavior.DefaultAnimationEasingProperty, Easing.CubicOut);
            // Both press and release animations last 50 milliseconds, which keeps the action-bar
            // buttons responsive.
            touch.SetValue(TouchBehavior.DefaultAnimationDurationProperty, 50);
            touch.SetValue(TouchBehavior.DefaultScaleProperty, 1d);
            touch.SetValue(TouchBehavior.PressedAnimationDurationProperty, 50);
            touch.SetValue(TouchBehavior.PressedAnimationEasingProperty, Easing.CubicIn);
            touch.SetValue(TouchBehavior.PressedScaleProperty, 0.98);
            return touch;
        }
    }
}
