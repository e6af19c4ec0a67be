/*
 * Builds, in code, a bottom-sheet popup that lists recipe filter groups from a RecipesViewModel
 * and opens the chosen group's recipes. InitializeComponent assembles a rounded white Border
 * around a scroll view of six bindable stacks, each bound by property path and filled through a
 * data template. The constructor and the size handler cap the Border at 40% of screen height.
 */
using Microsoft.Maui.Controls.Shapes;
using Mopups.Animations;
using Mopups.Enums;
using Mopups.Pages;
using ObdeVio.ViewModels;

namespace ObdeVio.SheetsAndPopUps;

public partial class RecipesFilterSheetTab : PopupPage
{
    private readonly IDeviceDisplay divice;

    private Border BorderStack;

    public RecipesFilterSheetTab()
    {
        InitializeComponent();
        // Must follow InitializeComponent, which creates BorderStack. Height comes in pixels, and
        // dividing by Density gives device-independent units: 2400 px at density 3 gives
        // 2400*0.4/3 = 320.
        BorderStack.HeightRequest = DeviceDisplay.MainDisplayInfo.Height * 0.4 / DeviceDisplay.MainDisplayInfo.Density;
    }

    #region InitializeComponent

    private void InitializeComponent()
    {
        BackgroundColor = new Color(0f, 0f, 0f, 0.4f);
        SizeChanged += PopupPage_SizeChanged;
        Animation = new MoveAnimation
        {
            PositionIn = MoveAnimationOptions.Bottom,
            PositionOut = MoveAnimationOptions.Bottom
        };
        BindingContext = new RecipesViewModel();

        var filtersStack = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Colors.White,
            Padding = new Thickness(10)
        };
        filtersStack.Children.Add(CreateFilterStack("RecipiesFilterFirst", 5d, new DataTemplate(LoadFirstFilterItem)));
        filtersStack.Children.Add(CreateFilterStack("RecipiesFilterSecond", 10d, new DataTemplate(LoadSecondFilterItem)));
        filtersStack.Children.Add(CreateFilterStack("RecipiesFilterThird", 10d, new DataTemplate(LoadThirdFilterItem)));
        filtersStack.Children.Add(CreateFilterStack("RecipiesFilterFourth", 10d, new DataTemplate(LoadFourthFilterItem)));
        filtersStack.Children.Add(CreateFilterStack("RecipiesFilterFifth", 10d, new DataTemplate(LoadFifthFilterItem)));
        filtersStack.Children.Add(CreateFilterStack("RecipiesFilterSixth", 10d, new DataTemplate(LoadSixthFilterItem)));

        var scrollView = new ScrollView
        {
            BackgroundColor = Colors.White,
            Margin = new Thickness(0, 20, 0, 0),
            Content = filtersStack
        };

        BorderStack = new Border
        {
            StyleId = "BorderStack",
            BackgroundColor = Colors.White,
            VerticalOptions = LayoutOptions.EndAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) },
            Content = scrollView
        };

        Content = BorderStack;
    }

    private static StackLayout CreateFilterStack(string itemsPath, double spacing, DataTemplate itemTemplate)
    {
        var stack = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            VerticalOptions = LayoutOptions.StartAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(20),
            BackgroundColor = Colors.White,
            Spacing = spacing
        };
        // The path resolves against the inherited RecipesViewModel context, and BindableLayout
        // adds one template child per item.
        stack.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(itemsPath));
        BindableLayout.SetItemTemplate(stack, itemTemplate);
        return stack;
    }

    #endregion

    #region PopupPage_SizeChanged

    private void PopupPage_SizeChanged(object sender, EventArgs e)
    {
        BorderStack.HeightRequest = DeviceDisplay.MainDisplayInfo.Height * 0.4 / DeviceDisplay.MainDisplayInfo.Density;
    }

    #endregion

    object LoadFirstFilterItem() => CreateFilterGroupTemplate().CreateContent();
    object LoadSecondFilterItem() => CreateFilterGroupTemplate().CreateContent();
    object LoadThirdFilterItem() => CreateFilterGroupTemplate().CreateContent();
    object LoadFourthFilterItem() => CreateFilterGroupTemplate().CreateContent();
    object LoadFifthFilterItem() => CreateFilterGroupTemplate().CreateContent();
    object LoadSixthFilterItem() => CreateFilterGroupTemplate().CreateContent();

    /// <summary>A group tapped: the popup closes and the group's recipes open.</summary>
    async void FilterTapped(object sender, TappedEventArgs e)
    {
        // The popup closes first, and e.Parameter must be a RecipeFilter or the cast throws.
        await Mopups.Services.MopupService.Instance.PopAsync();
        await Shell.Current.Navigation.PushAsync(new EshopViews.EshopRecipiesPage(((RecipeFilter)e.Parameter).Id));
    }
}

public class SearchRowSelectorItem
{
    public string Title { get; set; }

    public SearchRowSelectorItem(string title)
    {
        Title = title;
    }
}
