/*
 * Shows one level of e-shop categories as a single-select list, rebuilt each time the page appears
 * from the shared AppConstants category lists; these are loaded first if the second-level list is
 * empty. Tapping a first-level row stores it in AppConstants.categ and pushes a new instance of
 * this page, whose OnAppearing then filters the second level by that header. Tapping any other row
 * builds an items request and hands it to ItemsListPage.
 */
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.ViewModels;

namespace ObdeVio.EshopViews;

/// <summary>The second level of the e-shop menu: the sub-categories of AppConstants.categ (or, with no category chosen,
/// the first level); a tapped sub-category opens its items in ItemsListPage.</summary>
public class EshopMenuLevel : ContentPage
{
    readonly CollectionView levels = new() { SelectionMode = SelectionMode.Single };

    public EshopMenuLevel()
    {
        levels.ItemTemplate = new DataTemplate(() =>
        {
            var title = new Label { FontSize = 18, Padding = new Thickness(15, 10) };
            title.SetBinding(Label.TextProperty, nameof(CategoryViewModel.CategoryTitle));
            return title;
        });
        levels.SelectionChanged += LevelTapped;
        Content = levels;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        if (AppConstants.SecondEshopCategories.Count == 0)
            await EshopCategoryListPage.LoadCategories();
        var header = AppConstants.categ?.HeaderMenuItem;
        // With a chosen header, only its sub-categories show, sorted by OrderByItem.
        levels.ItemsSource = string.IsNullOrEmpty(header)
            ? AppConstants.FirstEshopCategories.ToList()
            : AppConstants.SecondEshopCategories.Where(x => x.HeaderMenuItem == header).OrderBy(x => x.OrderByItem).ToList();
    }

    async void LevelTapped(object sender, SelectionChangedEventArgs e)
    {
        if (levels.SelectedItem is not CategoryViewModel level) return;
        // Clearing the selection lets the same row be tapped again; the SelectionChanged this
        // raises finds no selected item and returns at the guard above.
        levels.SelectedItem = null;
        if (level.IsFirstLevel)
        {
            AppConstants.categ = level;
            await Navigation.PushAsync(new EshopMenuLevel());
            return;
        }
        AppConstants.secondcategory = true;
        // ItemDescr "0" is read by ItemsListPage's OnAppearing as sort index 0; Itemcode joins
        // header and menu code with a comma.
        var data = new ItemsCouponsDataContract { Itemcode = level.HeaderMenuItem + "," + level.MenuItemcode, ItemDescr = "0", PassKey = AppConstants.PassKey, Zip = AppConstants.ZipCode, Token = AppConstants.token256 };
        await Navigation.PushAsync(new ItemsListPage(data, false, level.CategoryTitle));
    }
}
