/*
 * Builds a modal, draggable bottom sheet in code whose six stacked lists bind to properties of a
 * new RecipesViewModel. Each list item is a tappable group label that closes the sheet and then
 * opens that group's recipe page.
 */
using ObdeVio.Data;
using Plugin.Maui.BottomSheet;
using ObdeVio.ViewModels;

namespace ObdeVio.SheetsAndPopUps;

public partial class RecipesFilterSheet : BottomSheet
{
    private void InitializeComponent()
    {
        var viewModel = new RecipesViewModel();
        
        this.HasHandle = true;
        this.BackgroundColor = Colors.White;
        this.CornerRadius = 20;
        this.IsModal = true;
        this.IsDraggable = true;
        this.SetValue(Plugin.Maui.BottomSheet.PlatformConfiguration.AndroidSpecific.BottomSheet.HalfExpandedRatioProperty, 0.8f);
        this.SetValue(StatesProperty, (new StringToBottomSheetStateTypeConverter()).ConvertFromInvariantString("Medium,Large"));
        this.CurrentState = Plugin.BottomSheet.BottomSheetState.Large;
        this.BindingContext = viewModel;

        var scrollContent = new ScrollView
        {
            BackgroundColor = Colors.White,
            Margin = new Thickness(0, 10, 0, 0),
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var gridContent = new Grid
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Colors.White,
            Padding = new Thickness(10),
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto }
            }
        };

        // First CollectionView
        var collectionViewFirst = new CollectionView
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Colors.Transparent,
            ItemTemplate = new DataTemplate(LoadDataTemplate),
            ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
            {
                ItemSpacing = 10
            },
            Margin = new Thickness(20)
        };
        collectionViewFirst.SetBinding(ItemsView.ItemsSourceProperty, new Binding("RecipiesFilterFirst"));
        gridContent.Children.Add(collectionViewFirst);

        // Second CollectionView
        var collectionViewSecond = new CollectionView
        {
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Colors.Transparent,
            ItemTemplate = new DataTemplate(LoadDataTemplate),
            ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
            {
                ItemSpacing = 10
            },
            Margin = new Thickness(20)
        };
        collectionViewSecond.SetBinding(ItemsView.ItemsSourceProperty, new Binding("RecipiesFilterSecond"));
        Grid.SetRow(collectionViewSecond, 1);
        gridContent.Children.Add(collectionViewSecond);

        // Third CollectionView
        var collectionViewThird = new CollectionView
        {
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(20),
            BackgroundColor = Colors.Transparent,
            ItemTemplate = new DataTemplate(LoadDataTemplate),
            ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
            {
                ItemSpacing = 10
            }
        };
        collectionViewThird.SetBinding(ItemsView.ItemsSourceProperty, new Binding("RecipiesFilterThird"));
        Grid.SetRow(collectionViewThird, 2);
        gridContent.Children.Add(collectionViewThird);

        // Fourth CollectionView
        var collectionViewFourth = new CollectionView
        {
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(20),
            BackgroundColor = Colors.Transparent,
            ItemTemplate = new DataTemplate(LoadDataTemplate),
            ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
            {
                ItemSpacing = 10
            }
        };
        collectionViewFourth.SetBinding(ItemsView.ItemsSourceProperty, new Binding("RecipiesFilterFourth"));
        Grid.SetRow(collectionViewFourth, 3);
        gridContent.Children.Add(collectionViewFourth);

        // Fifth CollectionView
        var collectionViewFifth = new CollectionView
        {
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Colors.Transparent,
            ItemTemplate = new DataTemplate(LoadDataTemplate),
            ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
            {
                ItemSpacing = 10
            },
            Margin = new Thickness(20)
        };
        collectionViewFifth.SetBinding(ItemsView.ItemsSourceProperty, new Binding("RecipiesFilterFifth"));
        Grid.SetRow(collectionViewFifth, 4);
        gridContent.Children.Add(collectionViewFifth);

        // Sixth CollectionView
        var collectionViewSixth = new CollectionView
        {
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Colors.Transparent,
            ItemTemplate = new DataTemplate(LoadDataTemplate),
            ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
            {
                ItemSpacing = 10
            },
            Margin = new Thickness(20)
        };
        collectionViewSixth.SetBinding(ItemsView.ItemsSourceProperty, new Binding("RecipiesFilterSixth"));
        Grid.SetRow(collectionViewSixth, 5);
        gridContent.Children.Add(collectionViewSixth);

        scrollContent.Content = gridContent;
        var bottomSheetContent = new BottomSheetContent();
        bottomSheetContent.SetValue(BottomSheetContentView.ContentProperty, scrollContent);
        this.Content = bottomSheetContent;
    }

    public RecipesFilterSheet() => InitializeComponent();

    /// <summary>A recipe group: tapped, the sheet closes and the group's recipes open.</summary>
    object LoadDataTemplate()
    {
        var label = new Label { Padding = 10, FontSize = 18, TextColor = Colors.Black };
        label.SetBinding(Label.TextProperty, "GroupName");
        var tap = new TapGestureRecognizer();
        // Binding "." makes the tap's parameter the item itself, which the handler casts to
        // RecipeFilter to read its Id.
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        tap.Tapped += async (s, e) =>
        {
            await AppConstants._bottomSheetNavigationService.GoBackAsync(null);
            await Shell.Current.Navigation.PushAsync(new EshopViews.EshopRecipiesPage(((RecipeFilter)e.Parameter).Id));
        };
        label.GestureRecognizers.Add(tap);
        return label;
    }
}
