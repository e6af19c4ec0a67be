/*
 * Builds a filter sheet in code over a list-page view model and recounts which brand, team and
 * extra filters still match any item. The constructor stores the view model, builds the layout
 * with it as binding context, then runs GetFilteredItems, which narrows the catalogue by the
 * temporary selections and fills the three lists. ApplyFilters commits the selections and hides
 * the sheet, while Clear empties them and keeps the sheet open; all of them work on the view
 * model's NewFilters.
 */
using CommunityToolkit.Maui.Core.Extensions;
using epj.Expander.Maui;
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using ObdeVio.Models;
using ObdeVio.Resources;
using ObdeVio.ViewModels;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Plugin.Maui.BottomSheet;
using Plugin.BottomSheet;
using System.Collections.ObjectModel;

namespace ObdeVio.SheetsAndPopUps;

public partial class NewFiltersPopUp : BottomSheet
{
    ItemsListPageViewModel root;
    public NewFiltersPopUp(ItemsListPageViewModel root)
	{
        // root is assigned first because InitializeComponent makes it the BindingContext, and
        // GetFilteredItems reads its NewFilters.
        this.root = root;
		InitializeComponent();

        GetFilteredItems(null, null);
    }

    /// <summary>
    /// Lays out a four-row scrolling grid for the close button and the three sections, a button row
    /// below it, and a busy overlay added last so it covers both rows; each section is hidden while
    /// its NewFilters collection is empty.
    /// </summary>
    private void InitializeComponent()
    {
        BindingContext = root;

        var intToBool = new IntToBoolConverter();
        Resources.Add("intToBool", intToBool);
        Resources.Add("lessZero", new DecimalLessZeroConverter());
        Resources.Add("esNOT", new ESNotConverter());
        Resources.Add("stringEmptyConv", new StringEmptyConverter());
        Resources.Add("decimalZero", new DecimalToBoolConverter());

        IsDraggable = false;
        SetValue(Plugin.Maui.BottomSheet.PlatformConfiguration.AndroidSpecific.BottomSheet.HalfExpandedRatioProperty, 0.8f);
        SetValue(StatesProperty, new StringToBottomSheetStateTypeConverter().ConvertFromInvariantString("Large"));
        Padding = new Thickness(0);
        IsCancelable = false;
        IsModal = true;
        HasHandle = true;
        Closed += BottomSheet_Dismissed;
        BackgroundColor = Colors.WhiteSmoke;
        CornerRadius = 20f;

        // Close button
        var closeButton = new DevExpress.Maui.Core.DXButton
        {
            PressedBackgroundColor = Colors.WhiteSmoke,
            DisabledBackgroundColor = Colors.WhiteSmoke,
            BackgroundColor = Colors.White,
            HorizontalOptions = LayoutOptions.End,
            IconWidth = 25,
            IconHeight = 25,
            Padding = new Thickness(10),
            WidthRequest = DeviceInfo.Idiom == DeviceIdiom.Phone || DeviceInfo.Idiom == DeviceIdiom.Tablet ? 60 : -1,
            PressedScale = 0.98,
            Scale = 1,
            IconColor = Colors.Gray,
            PressedIconColor = Colors.LightGray,
            DisabledIconColor = Colors.LightGray,
            CornerRadius = new CornerRadius(25),
            Margin = new Thickness(0, 0, 10, 0),
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Icon = new FontImageSource
            {
                Glyph = "×",
                FontFamily = "Fasolid900",
                Size = 25,
                Color = Colors.Gray
            }
        };
        AutomationProperties.SetIsInAccessibleTree(closeButton, true);
        SemanticProperties.SetHint(closeButton, "Κλείσιμο");
        closeButton.Clicked += CloseSheet;

        var closeStack = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Children = { closeButton }
        };
        Grid.SetRow(closeStack, 0);

        // Brands
        ListBrands = new DevExpress.Maui.CollectionView.DXCollectionView
        {
            StyleId = "ListBrands",
            AllowCascadeUpdate = false,
            IsScrollBarVisible = true
        };
        ListBrands.SetBinding(DevExpress.Maui.CollectionView.DXCollectionView.ItemsSourceProperty, "NewFilters.BrandsFilters");

        ExpanderBrandsGrid = new Grid
        {
            StyleId = "ExpanderBrandsGrid",
            VerticalOptions = LayoutOptions.FillAndExpand,
            MaximumHeightRequest = 350,
            BackgroundColor = Colors.Transparent,
            Children = { ListBrands }
        };

        var brandsTitle = new Label
        {
            Text = "Μάρκα",
            FontSize = 20,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        brandsTitle.SetDynamicResource(Label.TextColorProperty, "ThemeColor");

        var brandsCount = new Label
        {
            TextColor = Colors.Gray,
            FontSize = 18,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        brandsCount.SetBinding(Label.TextProperty, new Binding("ItemsSource.Count", stringFormat: "({0})", source: ListBrands));

        IconBrands = new Label
        {
            StyleId = "IconBrands",
            Text = "⌃",
            FontSize = 20,
            FontFamily = "Fasolid900",
            VerticalOptions = LayoutOptions.CenterAndExpand,
            TextColor = Colors.Gray,
            HorizontalOptions = LayoutOptions.EndAndExpand
        };

        var brandsHeader = new StackLayout
        {
            Padding = new Thickness(0, 20, 10, 20),
            Orientation = StackOrientation.Horizontal,
            Spacing = 10,
            Children = { brandsTitle, brandsCount, IconBrands }
        };

        ExpanderBrands = new Expander
        {
            StyleId = "ExpanderBrands",
            VerticalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(20, 0, 20, 0),
            Animated = true,
            CollapseDuration = 50,
            IsExpanded = true,
            ExpandDuration = 100,
            CollapseEasing = Easing.CubicOut,
            ExpandEasing = Easing.CubicIn,
            HeaderContent = brandsHeader,
            BodyContent = ExpanderBrandsGrid
        };
        ExpanderBrands.HeaderTapped += HeaderTapped;

        var brandsBorder = new Border
        {
            Margin = new Thickness(10, 0, 10, 0),
            VerticalOptions = LayoutOptions.StartAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(20) },
            Content = ExpanderBrands
        };
        Grid.SetRow(brandsBorder, 1);
        brandsBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("NewFilters.BrandsFilters.Count", converter: intToBool));

        // Teams
        ListTeams = new DevExpress.Maui.CollectionView.DXCollectionView
        {
            StyleId = "ListTeams",
            AllowCascadeUpdate = false,
            IsScrollBarVisible = true,
            Orientation = DevExpress.Maui.CollectionView.LayoutOrientation.Vertical
        };
        ListTeams.SetBinding(DevExpress.Maui.CollectionView.DXCollectionView.ItemsSourceProperty, "NewFilters.TeamsFilters");

        ExpanderTeamsGrid = new Grid
        {
            StyleId = "ExpanderTeamsGrid",
            VerticalOptions = LayoutOptions.FillAndExpand,
            MaximumHeightRequest = 350,
            BackgroundColor = Colors.Transparent,
            Children = { ListTeams }
        };

        var teamsTitle = new Label
        {
            Text = "Ομάδες",
            FontSize = 20,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        teamsTitle.SetDynamicResource(Label.TextColorProperty, "ThemeColor");

        var teamsCount = new Label
        {
            TextColor = Colors.Gray,
            FontSize = 18,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        teamsCount.SetBinding(Label.TextProperty, new Binding("ItemsSource.Count", stringFormat: "({0})", source: ListTeams));

        IconTeam = new Label
        {
            StyleId = "IconTeam",
            Text = "⌄",
            FontSize = 20,
            FontFamily = "Fasolid900",
            VerticalOptions = LayoutOptions.CenterAndExpand,
            TextColor = Colors.Gray,
            HorizontalOptions = LayoutOptions.EndAndExpand
        };

        var teamsHeader = new StackLayout
        {
            Padding = new Thickness(0, 20, 10, 20),
            Orientation = StackOrientation.Horizontal,
            Spacing = 10,
            Children = { teamsTitle, teamsCount, IconTeam }
        };

        ExpanderTeam = new Expander
        {
            StyleId = "ExpanderTeam",
            VerticalOptions = LayoutOptions.FillAndExpand,
            IsExpanded = false,
            Padding = new Thickness(20, 0, 20, 0),
            Animated = true,
            CollapseDuration = 50,
            ExpandDuration = 100,
            CollapseEasing = Easing.CubicOut,
            ExpandEasing = Easing.CubicIn,
            HeaderContent = teamsHeader,
            BodyContent = ExpanderTeamsGrid
        };
        ExpanderTeam.HeaderTapped += HeaderTapped;

        var teamsBorder = new Border
        {
            Margin = new Thickness(10, 0, 10, 0),
            VerticalOptions = LayoutOptions.StartAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(20) },
            Content = ExpanderTeam
        };
        Grid.SetRow(teamsBorder, 2);
        teamsBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("NewFilters.TeamsFilters.Count", converter: intToBool));

        // Extras
        ListExtra = new DevExpress.Maui.CollectionView.DXCollectionView
        {
            StyleId = "ListExtra",
            AllowCascadeUpdate = false,
            IsScrollBarVisible = true
        };
        ListExtra.SetBinding(DevExpress.Maui.CollectionView.DXCollectionView.ItemsSourceProperty, "NewFilters.ExtraFilters");

        ExpanderExtrasGrid = new Grid
        {
            StyleId = "ExpanderExtrasGrid",
            VerticalOptions = LayoutOptions.FillAndExpand,
            MaximumHeightRequest = 350,
            BackgroundColor = Colors.Transparent,
            Children = { ListExtra }
        };

        var extraTitle = new Label
        {
            Text = "Extra",
            FontSize = 20,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        extraTitle.SetDynamicResource(Label.TextColorProperty, "ThemeColor");

        var extraCount = new Label
        {
            TextColor = Colors.Gray,
            FontSize = 18,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        extraCount.SetBinding(Label.TextProperty, new Binding("ItemsSource.Count", stringFormat: "({0})", source: ListExtra));

        IconExtra = new Label
        {
            StyleId = "IconExtra",
            Text = "⌄",
            FontSize = 20,
            FontFamily = "Fasolid900",
            VerticalOptions = LayoutOptions.CenterAndExpand,
            TextColor = Colors.Gray,
            HorizontalOptions = LayoutOptions.EndAndExpand
        };

        var extraHeader = new StackLayout
        {
            Padding = new Thickness(0, 20, 10, 20),
            Orientation = StackOrientation.Horizontal,
            Spacing = 10,
            Children = { extraTitle, extraCount, IconExtra }
        };

        ExpanderExtra = new Expander
        {
            StyleId = "ExpanderExtra",
            VerticalOptions = LayoutOptions.FillAndExpand,
            IsExpanded = false,
            Padding = new Thickness(20, 0, 20, 0),
            Animated = true,
            CollapseDuration = 50,
            ExpandDuration = 100,
            CollapseEasing = Easing.CubicOut,
            ExpandEasing = Easing.CubicIn,
            HeaderContent = extraHeader,
            BodyContent = ExpanderExtrasGrid
        };
        ExpanderExtra.HeaderTapped += HeaderTapped;

        var extraBorder = new Border
        {
            Margin = new Thickness(10, 0, 10, 0),
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(20) },
            Content = ExpanderExtra
        };
        Grid.SetRow(extraBorder, 3);
        extraBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("NewFilters.ExtraFilters.Count", converter: intToBool));

        var filtersGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            },
            Margin = new Thickness(0, 0, 0, 0),
            RowSpacing = 10,
            Children = { closeStack, brandsBorder, teamsBorder, extraBorder }
        };

        var scrollView = new ScrollView { Content = filtersGrid };

        // Clear and apply buttons
        var clearButton = new DevExpress.Maui.Core.DXButton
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

        var applyButton = new DevExpress.Maui.Core.DXButton
        {
            Content = "Εφαρμογή",
            FontSize = 20,
            FontAttributes = FontAttributes.None,
            CornerRadius = new CornerRadius(15)
        };
        applyButton.Clicked += ApplyFilters;

        var buttonsStack = new StackLayout
        {
            Spacing = 10,
            Margin = new Thickness(10, 0, 10, 20),
            VerticalOptions = LayoutOptions.EndAndExpand,
            Children = { clearButton, applyButton }
        };
        Grid.SetRow(buttonsStack, 1);
        buttonsStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("CountOfFiltersSelected", converter: intToBool));

        // Busy overlay
        var busyIndicator = new ActivityIndicator
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
        Grid.SetRowSpan(busyIndicator, 2);

        var busyGrid = new Grid
        {
            BackgroundColor = Colors.WhiteSmoke,
            Children = { busyIndicator }
        };
        Grid.SetRowSpan(busyGrid, 2);
        busyGrid.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");

        var mainGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto)
            },
            RowSpacing = 10,
            Children = { scrollView, buttonsStack, busyGrid }
        };

        Content = new BottomSheetContent { Content = mainGrid };
    }

    private void GetFilteredItems(object sender, EventArgs e)
    {
        // Sums the temporary selections of all three kinds; two brands and one extra give 3.
        CountOfFiltersSelected = root.NewFilters.SelectedTempBrandsFilters.Count() + root.NewFilters.SelectedTempTeamsFilters.Count() + root.NewFilters.SelectedTempExtraFilters.Count();

        ListBrands.ItemsSource = null;
        ListTeams.ItemsSource = null;
        ListExtra.ItemsSource = null;

        // The base set keeps items with stock text other than "0", a non-zero price and an image
        // URL; the query is deferred, so the Where calls below stack on it.
        var people = ObdeVio.Resources.Items.AllItems.Where(item => item.StockQuantity != "0" && item.RetailPrice != 0 && string.IsNullOrWhiteSpace(item.ItemImageURL) == false);

        var comparer = new ItemIdComparer();

        var selectedBrands = root.NewFilters.SelectedTempBrandsFilters.Select(b => b.BrandsName).ToList();
        // An empty selection lets every brand pass; several brands match any of them, while brand,
        // team and price filters must all pass.
        if (selectedBrands.Count > 0)
        {
            people = people.Where(x => selectedBrands.Contains(x.Brand));
        }

        var selectedTeams = root.NewFilters.SelectedTempTeamsFilters.Select(t => t.TeamsName).ToList();
        if (selectedTeams.Count > 0)
        {
            people = people.Where(x => selectedTeams.Contains(x.Team));
        }

        // Each selected extra adds its own bound, so together they keep items under the smallest
        // range; with 50 and 100 selected, an item priced 70 is dropped.
        foreach (var extra in root.NewFilters.SelectedTempExtraFilters)
        {
            people = people.Where(x => x.RetailPrice < extra.ExtrasRange);
        }

        List<Brands> brandsFlt = new List<Brands>();
        List<Teams> teamsFlt = new List<Teams>();
        List<Extras> extrasFlt = new List<Extras>();

        // Counts are reset on every filter, so a filter with no match this time does not keep an
        // old count.
        foreach (var b in root.NewFilters.BrandsFilters) b.ItemsCount = 0;
        foreach (var t in root.NewFilters.TeamsFilters) t.ItemsCount = 0;
        foreach (var x in root.NewFilters.ExtraFilters) x.ItemsCount = 0;

        // A filter enters its list on its first match, so the lists hold only filters with at
        // least one item, in order of first appearance.
        foreach (var listItem in comparer.GetDistinctItems(people))
        {
            var bFilter = root.NewFilters.BrandsFilters.FirstOrDefault(i => i.BrandsName == listItem.Brand);
            var tFilter = root.NewFilters.TeamsFilters.FirstOrDefault(i => i.TeamsName == listItem.Team);
            // This takes the first extra in list order whose range exceeds the price, not the
            // tightest; an item priced 30 counts under 100 if 100 comes before 50.
            var eFilter = root.NewFilters.ExtraFilters.FirstOrDefault(i => i.ExtrasRange > listItem.RetailPrice);

            if (bFilter != null)
            {
                bFilter.ItemsCount += 1;
                if (!brandsFlt.Contains(bFilter))
                {
                    brandsFlt.Add(bFilter);
                }
            }
            if (tFilter != null)
            {
                tFilter.ItemsCount += 1;
                if (!teamsFlt.Contains(tFilter))
                {
                    teamsFlt.Add(tFilter);
                }

            }
            if (eFilter != null)
            {
                eFilter.ItemsCount += 1;
                if (!extrasFlt.Contains(eFilter))
                {
                    extrasFlt.Add(eFilter);
                }
            }
        }

        // These lists are what the header counts bind to and what ApplyFilters reads back.
        ListBrands.ItemsSource = brandsFlt;
        ListTeams.ItemsSource = teamsFlt;
        ListExtra.ItemsSource = extrasFlt;
    }

    /// <summary>
    /// Flips the arrow glyph of the section icons, found by StyleId, among the expander's
    /// tap-highlightable controls; other text stays unchanged.
    /// </summary>
    public void HeaderTapped(object sender, ExpandedEventArgs e)
    {
        var cr = (Expander)sender;
        int max = epj.Expander.Maui.Expander.GetTapHighlightableControls(cr).Count();
        for (int i = max - 1; i >= 0; i--)
        {
            VisualElement item = epj.Expander.Maui.Expander.GetTapHighlightableControls(cr)[i];
            if (item.StyleId == "IconBrands")
            {
                var ggg = item as Label;
                if(ggg.Text == "⌃")
                {
                    ggg.Text = "⌄";
                }
                else if (ggg.Text == "⌄")
                {
                    ggg.Text = "⌃";
                }
            }
            else if (item.StyleId == "IconTeam")
            {
                var ggg = item as Label;
                if (ggg.Text == "⌃")
                {
                    ggg.Text = "⌄";
                }
                else if (ggg.Text == "⌄")
                {
                    ggg.Text = "⌃";
                }
            }
            else if (item.StyleId == "IconExtra")
            {
                var ggg = item as Label;
                if (ggg.Text == "⌃")
                {
                    ggg.Text = "⌄";
                }
                else if (ggg.Text == "⌄")
                {
                    ggg.Text = "⌃";
                }
            }
        }
    }

    private void ApplyFilters(object sender, EventArgs e)
    {
        IsBusy = true;

        GetFilteredItems(null, null);

        // The shown lists replace the full filter lists, so filters with no match drop out and
        // later recounts start from the shorter lists.
        this.root.NewFilters.BrandsFilters = ((System.Collections.IEnumerable)ListBrands.ItemsSource).Cast<Brands>().ToList();
        this.root.NewFilters.TeamsFilters = ((System.Collections.IEnumerable)ListTeams.ItemsSource).Cast<Teams>().ToList();
        this.root.NewFilters.ExtraFilters = ((System.Collections.IEnumerable)ListExtra.ItemsSource).Cast<Extras>().ToList();

        this.root.NewFilters.SelectedBrandsFilters = (System.Collections.ObjectModel.ObservableCollection<Brands>)this.root.NewFilters.SelectedTempBrandsFilters.ToObservableCollection();
        this.root.NewFilters.SelectedTeamsFilters = (System.Collections.ObjectModel.ObservableCollection<Teams>)this.root.NewFilters.SelectedTempTeamsFilters.ToObservableCollection();
        this.root.NewFilters.SelectedExtraFilters = (System.Collections.ObjectModel.ObservableCollection<Extras>)this.root.NewFilters.SelectedTempExtraFilters.ToObservableCollection();

        this.root.NewFilters.AvailableItems = (System.Collections.ObjectModel.ObservableCollection<Item>)root.NewFilters.GetFilteredItemsFixedCollection(null, null).ToObservableCollection();

        this.root.NewFilters.ClearFilterCount = this.root.NewFilters.AvailableItems.Count.ToString();

        CountOfFiltersSelected = root.NewFilters.SelectedTempBrandsFilters.Count() + root.NewFilters.SelectedTempTeamsFilters.Count() + root.NewFilters.SelectedTempExtraFilters.Count();

        IsBusy = false;

        SheetState = BottomSheetState.Hidden;
    }

    private void Clear(object sender, EventArgs e)
    {
        IsBusy = true;

        // Empty selections make the recount below list every filter that matches the base set; the
        // committed selections from the last apply are untouched.
        this.root.NewFilters.SelectedTempBrandsFilters = new ObservableCollection<Models.Brands>();

        this.root.NewFilters.SelectedTempTeamsFilters = new ObservableCollection<Models.Teams>();

        this.root.NewFilters.SelectedTempExtraFilters = new ObservableCollection<Models.Extras>();

        GetFilteredItems(null, null);

        this.root.NewFilters.AvailableItems = (System.Collections.ObjectModel.ObservableCollection<Models.Item>)this.root.NewFilters.GetFilteredItemsFixedCollection(null, null).ToObservableCollection();

        this.root.NewFilters.ClearFilterCount = this.root.NewFilters.AvailableItems.Count.ToString();

        CountOfFiltersSelected = root.NewFilters.SelectedTempBrandsFilters.Count() + root.NewFilters.SelectedTempTeamsFilters.Count() + root.NewFilters.SelectedTempExtraFilters.Count();

        IsBusy = false;
    }

    public void CloseSheet(object sender, EventArgs e)
    {
        // Hides the sheet without applying, leaving the temporary selections as they are.
        SheetState = BottomSheetState.Hidden;
    }

    void BottomSheet_Dismissed(object sender, EventArgs e)
    {
    }
}
