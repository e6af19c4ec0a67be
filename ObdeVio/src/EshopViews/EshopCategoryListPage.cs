/*
 * Shows the first level of the e-shop categories and opens the next level when one is tapped. The
 * page binds its list to the shared AppConstants.FirstEshopCategories collection. On appearing, it
 * resets the menu level and loads the categories through LoadCategories unless they are already
 * loaded. LoadCategories posts the pass key, postcode and token, then rebuilds both category
 * levels from one flat JSON array. A tap stores the chosen category in AppConstants before pushing
 * EshopMenuLevel.
 */
using System.Collections.ObjectModel;
using Newtonsoft.Json.Linq;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using ObdeVio.ViewModels;

namespace ObdeVio.EshopViews;

/// <summary>The shell's e-shop tab: the first level of the categories (AppConstants.FirstEshopCategories, loaded from
/// E:GetScanNShopMenuAllLevelsAutoScheduler when nothing has loaded them yet); a tapped category opens EshopMenuLevel.
/// Pages that change the postcode clear <see cref="inited"/> so that the tab loads the categories again.</summary>
public class EshopCategoryListPage : ContentPage
{
    /// <summary>
    /// Set by the constructor, so it refers to the most recently built page.
    /// </summary>
    public static EshopCategoryListPage instance;
    public bool inited;
    readonly CollectionView categories = new() { SelectionMode = SelectionMode.Single };

    public EshopCategoryListPage()
    {
        instance = this;
        Title = "Eshop";
        categories.ItemsSource = AppConstants.FirstEshopCategories;
        categories.ItemTemplate = new DataTemplate(() =>
        {
            var title = new Label { FontSize = 18, Padding = new Thickness(15, 10) };
            title.SetBinding(Label.TextProperty, nameof(CategoryViewModel.CategoryTitle));
            return title;
        });
        categories.SelectionChanged += CategoryTapped;
        Content = categories;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        AppConstants.EshopMenuLevel = 0;
        // The page reloads when the list is empty even if inited is true.
        if (inited && AppConstants.FirstEshopCategories.Count > 0) return;
        // A failed or empty load stores false here, so the next appearance tries again.
        inited = await LoadCategories();
    }

    async void CategoryTapped(object sender, SelectionChangedEventArgs e)
    {
        if (categories.SelectedItem is not CategoryViewModel category) return;
        // Clearing the selection lets the same category be tapped again; the resulting null
        // selection is dropped by the check above.
        categories.SelectedItem = null;
        AppConstants.categ = category;
        AppConstants.secondcategory = false;
        AppConstants.EshopMenuLevel = 1;
        await Navigation.PushAsync(new EshopMenuLevel());
    }

    /// <summary>The menu of all levels: each row a sub-category under its header category.</summary>
    public static async Task<bool> LoadCategories()
    {
        try
        {
            var request = new ItemsCouponsDataContract { PassKey = AppConstants.PassKey, Zip = AppConstants.ZipCode ?? "", Token = AppConstants.token256 };
            var response = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetScanNShopMenuAllLevelsAutoScheduler", JSonHandler.Instance.Serialize(request));
            var rows = JArray.Parse(response);
            AppConstants.FirstEshopCategories.Clear();
            AppConstants.SecondEshopCategories.Clear();
            foreach (var row in rows)
            {
                string header = (string)row["HeaderMenuItem"], headerDescr = (string)row["HeaderMenuItemDescr"];
                // Each header is added once, in order of first appearance; rows with headers A, A,
                // B give two first-level entries and three second-level entries.
                if (!AppConstants.FirstEshopCategories.Any(x => x.HeaderMenuItem == header))
                    AppConstants.FirstEshopCategories.Add(new CategoryViewModel { CategoryTitle = headerDescr, HeaderMenuItem = header, MenuItemcode = header, IsFirstLevel = true, IfLevelHasMore = true, IsIconVisible = true, CatTextColor = Colors.Black, FrameColor = Colors.WhiteSmoke });
                // A missing OrderByItem becomes 0 and a missing IfLevelHasMore becomes false.
                AppConstants.SecondEshopCategories.Add(new CategoryViewModel { CategoryTitle = (string)row["MenuItemDescr"], HeaderMenuItem = header, MenuItemcode = (string)row["MenuItemcode"], OrderByItem = (int?)row["OrderByItem"] ?? 0, IfLevelHasMore = (bool?)row["IfLevelHasMore"] ?? false, CatTextColor = Colors.Black, FrameColor = Colors.WhiteSmoke });
            }
            // An empty array gives false.
            return AppConstants.FirstEshopCategories.Count > 0;
        }
        catch (Exception ex)
        {
            // If the failure comes after the clears, the collections may be left partly filled.
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return false;
        }
    }
}
