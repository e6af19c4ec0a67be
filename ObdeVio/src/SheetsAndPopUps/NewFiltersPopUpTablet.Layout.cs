/*
 * Builds the tablet filter popup in code, with no markup. The popup is a white sheet that slides
 * in from the bottom over a dimmed background. It holds a scrolling column with a close button and
 * three filter sections, then a clear/apply button row, with a busy overlay spread over both rows.
 * CreateFilterSection wires each section's border, expander header and list to the same filters
 * path on the binding context. The view model set here is later replaced by the constructor in the
 * other half of the class.
 */
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using ObdeVio.Converters;
using ObdeVio.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Mopups.Animations;
using Mopups.Enums;

namespace ObdeVio.SheetsAndPopUps
{
    public partial class NewFiltersPopUpTablet : Mopups.Pages.PopupPage
    {
        /// <summary>
        /// Handlers such as CloseSheet, HeaderTapped, Clear and ApplyFilters are attached while the
        /// tree is built, so the controls raise them from the popup's first display.
        /// </summary>
        private void InitializeComponent()
        {
            var intToBool = new IntToBoolConverter();

            SizeChanged += PopupPage_SizeChanged;
            HideSoftInputOnTapped = true;
            CloseWhenBackgroundIsClicked = false;
            BackgroundColor = new Color(0f, 0f, 0f, 0.4f);
            BindingContext = new ItemsListPageViewModel();
            Animation = new MoveAnimation
            {
                PositionIn = MoveAnimationOptions.Bottom,
                PositionOut = MoveAnimationOptions.Bottom
            };

            Resources.Add("intToBool", intToBool);
            Resources.Add("lessZero", new DecimalLessZeroConverter());
            Resources.Add("esNOT", new ESNotConverter());
            Resources.Add("stringEmptyConv", new StringEmptyConverter());
            Resources.Add("decimalZero", new DecimalToBoolConverter());

            FilterBorder = new Border
            {
                VerticalOptions = LayoutOptions.EndAndExpand,
                Padding = new Thickness(0, 0, 0, 10),
                Stroke = Brush.Transparent,
                StrokeThickness = 0,
                BackgroundColor = Colors.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30, 30, 0, 0) }
            };

            var rootGrid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(GridLength.Star),
                    new RowDefinition(GridLength.Auto)),
                RowSpacing = 10
            };

            var contentGrid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)),
                Margin = new Thickness(0, 0, 0, 0),
                RowSpacing = 10
            };

            // Close button row
            var closeStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetRow(closeStack, 0);

            var closeButton = new DXButton
            {
                PressedBackgroundColor = Colors.WhiteSmoke,
                DisabledBackgroundColor = Colors.WhiteSmoke,
                BackgroundColor = Colors.White,
                HorizontalOptions = LayoutOptions.End,
                IconWidth = 25,
                IconHeight = 25,
                Padding = new Thickness(10),
                PressedScale = 0.98,
                Scale = 1.0,
                IconColor = Colors.Gray,
                PressedIconColor = Colors.LightGray,
                DisabledIconColor = Colors.LightGray,
                CornerRadius = new CornerRadius(25),
                Margin = new Thickness(0, 0, 10, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            closeButton.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            SemanticProperties.SetHint(closeButton, "Κλείσιμο");
            closeButton.Clicked += CloseSheet;
            if (DeviceInfo.Idiom == DeviceIdiom.Phone || DeviceInfo.Idiom == DeviceIdiom.Tablet)
            {
                closeButton.WidthRequest = 60;
            }
            closeButton.Icon = new FontImageSource
            {
                Glyph = "×",
                FontFamily = "Fasolid900",
                Size = 25,
                Color = Colors.Gray
            };
            closeStack.Children.Add(closeButton);
            contentGrid.Children.Add(closeStack);

            // Brands
            ExpanderBrands = new epj.Expander.Maui.Expander();
            IconBrands = new Label();
            ExpanderBrandsGrid = new Grid();
            ListBrands = new DXCollectionView();
            var brandsBorder = CreateFilterSection(
                1,
                LayoutOptions.StartAndExpand,
                "NewFilters.BrandsFilters",
                "Μάρκα",
                "⌃",
                true,
                intToBool,
                ExpanderBrands,
                IconBrands,
                ExpanderBrandsGrid,
                ListBrands);
            contentGrid.Children.Add(brandsBorder);

            // Teams
            ExpanderTeam = new epj.Expander.Maui.Expander();
            IconTeam = new Label();
            ExpanderTeamsGrid = new Grid();
            ListTeams = new DXCollectionView();
            ListTeams.IsScrollBarVisible = true;
            ListTeams.Orientation = DevExpress.Maui.CollectionView.LayoutOrientation.Vertical;
            var teamsBorder = CreateFilterSection(
                2,
                LayoutOptions.StartAndExpand,
                "NewFilters.TeamsFilters",
                "Ομάδα",
                "⌄",
                false,
                intToBool,
                ExpanderTeam,
                IconTeam,
                ExpanderTeamsGrid,
                ListTeams);
            contentGrid.Children.Add(teamsBorder);

            // Extra
            ExpanderExtra = new epj.Expander.Maui.Expander();
            IconExtra = new Label();
            ExpanderExtrasGrid = new Grid();
            ListExtra = new DXCollectionView();
            var extraBorder = CreateFilterSection(
                3,
                LayoutOptions.Start,
                "NewFilters.ExtraFilters",
                "Extra",
                "⌄",
                false,
                intToBool,
                ExpanderExtra,
                IconExtra,
                ExpanderExtrasGrid,
                ListExtra);
            contentGrid.Children.Add(extraBorder);

            var scrollView = new ScrollView { Content = contentGrid };
            rootGrid.Children.Add(scrollView);

            // Clear / apply buttons
            var buttonsStack = new StackLayout
            {
                Spacing = 10,
                Margin = new Thickness(10, 0, 10, 20),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetRow(buttonsStack, 1);
            buttonsStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("CountOfFiltersSelected", converter: intToBool));

            var clearButton = new DXButton
            {
                Content = "Καθαρισμός Φίλτρων",
                PressedTextColor = Colors.White,
                FontAttributes = FontAttributes.None,
                FontSize = 20,
                BorderColor = Colors.Black,
                PressedBackgroundColor = Colors.Black,
                BackgroundColor = Colors.White,
                BorderThickness = new Thickness(1),
                TextColor = Colors.Black,
                CornerRadius = new CornerRadius(15)
            };
            clearButton.Clicked += Clear;
            buttonsStack.Children.Add(clearButton);

            var applyButton = new DXButton
            {
                Content = "Εφαρμογή",
                FontSize = 20,
                FontAttributes = FontAttributes.None,
                CornerRadius = new CornerRadius(15)
            };
            applyButton.Clicked += ApplyFilters;
            buttonsStack.Children.Add(applyButton);

            rootGrid.Children.Add(buttonsStack);

            // Busy overlay
            var busyGrid = new Grid { BackgroundColor = Colors.WhiteSmoke };
            Grid.SetRowSpan(busyGrid, 2);
            busyGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));

            var busyIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsBusy"));
            Grid.SetRowSpan(busyIndicator, 2);
            busyGrid.Children.Add(busyIndicator);

            rootGrid.Children.Add(busyGrid);

            FilterBorder.Content = rootGrid;
            Content = FilterBorder;
        }

        /// <summary>
        /// The caller creates the expander, icon, body grid and list and passes them in, so they
        /// stay reachable through the class's fields after this returns. The section's border is
        /// placed in the content grid's given row.
        /// </summary>
        private Border CreateFilterSection(
            int row,
            LayoutOptions verticalOptions,
            string filtersPath,
            string title,
            string iconGlyph,
            bool isExpanded,
            IValueConverter intToBool,
            epj.Expander.Maui.Expander expander,
            Label icon,
            Grid bodyGrid,
            DXCollectionView list)
        {
            var border = new Border
            {
                Margin = new Thickness(10, 0, 10, 0),
                VerticalOptions = verticalOptions,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) }
            };
            Grid.SetRow(border, row);
            // The whole section is hidden or shown from the item count of its filter collection,
            // passed through the shared intToBool converter. A group with nothing to offer can
            // take no space this way.
            border.SetBinding(VisualElement.IsVisibleProperty, new Binding(filtersPath + ".Count", converter: intToBool));

            expander.VerticalOptions = LayoutOptions.FillAndExpand;
            expander.Padding = new Thickness(20, 0, 20, 0);
            expander.HeaderTapped += HeaderTapped;
            expander.Animated = true;
            expander.CollapseDuration = 50;
            // Only the brands section is created open; teams and extras start collapsed and get a
            // different header glyph.
            expander.IsExpanded = isExpanded;
            expander.ExpandDuration = 100;
            expander.CollapseEasing = Easing.CubicOut;
            expander.ExpandEasing = Easing.CubicIn;

            var header = new StackLayout
            {
                Padding = new Thickness(0, 20, 10, 20),
                Orientation = StackOrientation.Horizontal,
                Spacing = 10
            };

            var titleLabel = new Label
            {
                Text = title,
                FontSize = 20,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            titleLabel.SetDynamicResource(Label.TextColorProperty, "ThemeColor");
            header.Children.Add(titleLabel);

            var countLabel = new Label
            {
                TextColor = Colors.Gray,
                FontSize = 18,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // The count binds to the list control itself rather than to the view model, so it
            // tracks whatever collection the list currently shows, rendered as for example "(12)".
            countLabel.SetBinding(Label.TextProperty, new Binding("ItemsSource.Count", source: list, stringFormat: "({0})"));
            header.Children.Add(countLabel);

            icon.Text = iconGlyph;
            icon.FontSize = 20;
            icon.FontFamily = "Fasolid900";
            icon.VerticalOptions = LayoutOptions.CenterAndExpand;
            icon.TextColor = Colors.Gray;
            icon.HorizontalOptions = LayoutOptions.EndAndExpand;
            header.Children.Add(icon);

            expander.HeaderContent = header;

            bodyGrid.VerticalOptions = LayoutOptions.FillAndExpand;
            // This cap is a default; the constructor replaces it with a height derived from each
            // group's item count.
            bodyGrid.MaximumHeightRequest = 350;
            bodyGrid.BackgroundColor = Colors.Transparent;

            list.AllowCascadeUpdate = false;
            // The list binds to the same path whose Count drives the border's visibility, so the
            // list and the visibility check read one collection.
            list.SetBinding(DXCollectionView.ItemsSourceProperty, new Binding(filtersPath));
            list.ItemTemplate = new DataTemplate(LoadFilterItemTemplate);
            bodyGrid.Children.Add(list);

            expander.BodyContent = bodyGrid;
            border.Content = expander;
            return border;
        }

        /// <summary>
        /// Each row template is a two-column grid: an auto-width checkbox bound to IsChecked, and a
        /// label bound to FilterName that fills the remaining width and truncates at the tail.
        /// </summary>
        private static DataTemplate CreateFilterItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var checkBox = new CheckBox
                {
                    Color = Color.FromRgb(255, 111, 91),
                    Margin = new Thickness(5, 0, 0, 0),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsChecked"));

                var label = new Label
                {
                    LineBreakMode = LineBreakMode.TailTruncation,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Margin = new Thickness(5, 0, 0, 0)
                };
                label.SetBinding(Label.TextProperty, new Binding("FilterName"));

                var grid = new Grid
                {
                    ColumnDefinitions = new ColumnDefinitionCollection(
                        new ColumnDefinition(GridLength.Auto),
                        new ColumnDefinition(GridLength.Star))
                };
                grid.Add(checkBox, 0, 0);
                grid.Add(label, 1, 0);
                return grid;
            });
        }
    }
}
