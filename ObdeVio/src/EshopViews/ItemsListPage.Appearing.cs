/*
 * Prepares the list page on each appearance and brings it in line with the basket. OnAppearing
 * resets the guards for taps, filters and editing, restores the sort index, and then, on the
 * dispatcher, either reloads everything for a changed postal code, re-reads the server basket for
 * a logged-in e-shop customer, or only syncs quantities. PostalChanged clears the items and
 * category state and picks a single loader: energy, coupons, quick basket, favourites, brand,
 * category items or search. On success it syncs the basket and scrolls to the top. On failure it
 * shows the empty state. OnDisappearing clears the search collections and stores the scroll
 * position.
 */
using Mopups.Events;
using Mopups.Services;

using static ObdeVio.Data.AppConstants;

using CommunityToolkit.Maui.Views;

using ObdeVio.Data;

using ObdeVio.DataContracts;
using ObdeVio.Models;

using ObdeVio.Services;
using ObdeVio.ViewModels;

namespace ObdeVio.EshopViews;

public partial class ItemsListPage : ContentPage
{
    protected override void OnAppearing()
    {
        base.OnAppearing();

        try
        {
            _userTouched = false;

            // Gives the chop and favourite work fresh cancellation sources (see RestartChopQueue).
            RestartChopQueue();

            // Cleared so that the filter button and item taps work again after a popup or sheet.
            isfilter = false;
            navigated = false;
            AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
            FilterBtn.SetDynamicResource(BackgroundColorProperty, "DravolioThemeColor");
            // FilterTapped swaps this handler for FiltersTabDismiss, so it is subscribed again
            // here.
            MopupService.Instance.Popped += PopUpPopped;

            // Editing stays off until a basket sync below finishes. Each branch and the catch turn
            // it back on.
            _canEdit = false;

            // A missing or non-numeric ItemDescr parses to 0, the first sort option;
            // EshopMenuLevel sends "0".
            int.TryParse(ItemContract.ItemDescr, out int pos);
            ComboBoxSorting.SelectedIndex = pos;
            this.Dispatcher.Dispatch(async () =>
            {

                if (bin.AllFilters.Count > 0)
                {
                    await Task.WhenAll(
                        FilterBtn.FadeTo(1, 200)
                            );

                    ExpanderNalu.IsExpanded = true;
                }

                // The first two terms are both true only when LoggedIn and BririLorLoggedIn are
                // equal (both false, or both true). The reload then runs only if IfZipChanged is
                // non-empty and differs from the last zip this page applied.
                if (!(AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn) && !(!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn)
                        && _zipChanged != AppConstants.IfZipChanged && !string.IsNullOrEmpty(AppConstants.IfZipChanged))
                {

                    AppConstants.ZipCode = AppConstants.IfZipChanged;
                    _zipChanged = AppConstants.IfZipChanged;
                    // PostalChanged only dispatches its loading and returns, so the sync on the
                    // next line runs on the cleared list. The dispatched reload syncs again when
                    // it ends.
                    PostalChanged();
                    await SyncItemsWithBasket();
                    _canEdit = true;
                }
                else if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn && !first_init)
                {
                    await GetBasket(true);
                    await SyncItemsWithBasket();

                    _canEdit = true;

                }
                else
                {
                    await SyncItemsWithBasket();

                    _canEdit = true;

                }
            });

            // Set right away; the dispatched work above runs later.
            BindingContext = bin;
        }
        catch (Exception ex)
        {
            _canEdit = true;
            _firebaseCrashlyticsService.Log(ex);
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        try
        {
            bin.ItemSearchResults.Clear();
            bin.YouMeanResults.Clear();
            bin.PopularResults.Clear();
            bin.CategoriesResults.Clear();
            bin.SearchResults.Clear();
            bin.FoundResults = false;
            bin.IsSearching = false;

            // Keeps the current list index in saved_Position.
            saved_Position = listViewIndex;
        }
        catch (Exception)
        {


        }
    }


    /// <summary>
    /// Reloads the whole list for the current AppConstants.ZipCode. With no zip, it only unfocuses
    /// the search.
    /// </summary>
    private void PostalChanged()
    {

        try
        {

            // Clears the flag PlusClicked sets when it asks for a postal code.
            zip = false;

            bin.IsSearching = false;
            SearchEntry.Unfocus();
            if (!string.IsNullOrEmpty(ZipCode))
            {

                bin.IsBusy = true;
                bin.Items.Clear();
                ShowPageItems = 1;
                ItemsListComponent.ZIndex = 0;

                // The border is shorter while loading (180 on iOS, 160 elsewhere). It is enlarged
                // at the end of a successful load.
                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    DravolioBorder.HeightRequest = 180;
                }
                else
                {
                    DravolioBorder.HeightRequest = 160;
                }

                // Resets the menu state to no category and level 0, and marks the category page,
                // if it exists, as not inited, since categories are read again below.
                secondcategory = false;
                AppConstants.categ = new CategoryViewModel();
                AppConstants.EshopMenuLevel = 0;

                if (EshopCategoryListPage.instance != null)

                    EshopCategoryListPage.instance.inited = false;


                this.Dispatcher.Dispatch(async () =>
                {

                    await GetCategories();

                    // The request must carry the new zip before any loader below sends it.
                    ItemContract.Zip = AppConstants.ZipCode;

                    // Only one loader runs. Energy is checked first, then, outside search,
                    // coupons, quick basket, favourites, brand and plain category items, and
                    // search last. Each false result stops here.
                    if (_isEnergy)
                    {
                        bin.FiltersEnabled = false;
                        HeaderGrid.HeightRequest = 120;
                        if (!await GetItemsEnergy(ItemContract))
                        {
                            if (bin.Items.Count <= 0)
                            {
                                bin.FiltersEnabled = false;

                                HeaderGrid.IsVisible = false;

                            }
                            bin.IsBusy = false;

                            // Computed after IsBusy is cleared, so it is true exactly when no item
                            // was loaded.
                            bin.IsListEmpty = !bin.IsBusy && bin.Items.Count <= 0;
                            return;
                        }

                    }

                    else if (!IsSearch)
                    {

                        if (ItemContract.Itemcode == "Coupons")
                        {
                            bin.FiltersEnabled = false;
                            HeaderGrid.HeightRequest = 120;
                            if (!await GetItemsCoupons(ItemContract))
                            {
                                if (bin.Items.Count <= 0)
                                {
                                    bin.FiltersEnabled = false;

                                    HeaderGrid.IsVisible = false;

                                }
                                bin.IsBusy = false;
                                bin.IsListEmpty = !bin.IsBusy && bin.Items.Count <= 0;
                                return;
                            }
                        }
                        else if (bin.CurrentCategory.Contains("Quick"))
                        {
                            HeaderGrid.HeightRequest = 120;
                            bin.FiltersEnabled = false;
                            if (!await GetPromoItemQuickBasket(ItemContract))
                            {
                                if (bin.Items.Count <= 0)
                                {
                                    bin.FiltersEnabled = false;

                                    HeaderGrid.IsVisible = false;

                                }
                                bin.IsBusy = false;
                                bin.IsListEmpty = !bin.IsBusy && bin.Items.Count <= 0;
                                return;
                            }

                        }
                        else if (bin.CurrentCategory.Contains("Λίστα Αγαπημένων"))
                        {
                            bin.FiltersEnabled = false;
                            HeaderGrid.HeightRequest = 120;
                            if (!await GetFavoritesItems(ItemContract))
                            {
                                if (bin.Items.Count <= 0)
                                {
                                    bin.FiltersEnabled = false;

                                    HeaderGrid.IsVisible = false;

                                }
                                bin.IsBusy = false;
                                bin.IsListEmpty = !bin.IsBusy && bin.Items.Count <= 0;
                                return;
                            }
                        }
                        else if (IsBrand)
                        {
                            bin.FiltersEnabled = false;
                            HeaderGrid.HeightRequest = 120;
                            if (!await GetBrandItems(ItemContract))
                            {
                                if (bin.Items.Count <= 0)
                                {
                                    bin.FiltersEnabled = false;

                                    HeaderGrid.IsVisible = false;

                                }
                                bin.IsBusy = false;
                                bin.IsListEmpty = !bin.IsBusy && bin.Items.Count <= 0;
                                return;
                            }
                        }
                        else
                        {
                            HeaderGrid.HeightRequest = 120;
                            // Category "8" still loads its items but leaves filters off.
                            if (ItemContract.Itemcode == "8")
                            {
                                bin.FiltersEnabled = false;

                            }
                            if (!await GetItems(ItemContract))
                            {
                                if (bin.Items.Count <= 0)
                                {
                                    bin.FiltersEnabled = false;

                                    HeaderGrid.IsVisible = false;

                                }
                                bin.IsBusy = false;
                                bin.IsListEmpty = !bin.IsBusy && bin.Items.Count <= 0;
                                return;
                            }

                            // Brand filters are loaded only for plain category lists, after their
                            // items.
                            await GetFiltersBrandsV2(ItemContract);
                        }
                    }
                    else
                    {
                        HeaderGrid.HeightRequest = 120;

                        if (!await OnSearchV2(ItemContract))
                        {
                            if (bin.Items.Count <= 0)
                            {
                                bin.FiltersEnabled = false;

                                HeaderGrid.IsVisible = false;

                            }
                            bin.IsBusy = false;
                            bin.IsListEmpty = !bin.IsBusy && bin.Items.Count <= 0;
                            return;
                        }

                        // For a search, brands are gathered over all results.
                        await SearchAllItemsForBrandsV2(ItemContract);
                    }

                    // Rows get the basket's quantities before the list is scrolled to the start
                    // and shown above the other views (ZIndex 1).
                    await SyncItemsWithBasket();
                    ItemsList.ScrollTo(0, DevExpress.Maui.Core.DXScrollToPosition.Start);

                    bin.IsBusy = false;
                    bin.IsListEmpty = !bin.IsBusy && bin.Items.Count <= 0;
                    ItemsListComponent.ZIndex = 1;
                    if (DeviceInfo.Platform == DevicePlatform.iOS)
                    {
                        DravolioBorder.HeightRequest = 200;
                    }
                    else
                    {
                        DravolioBorder.HeightRequest = 230;
                    }

                });
            }
        }
        catch (Exception ex)
        {
            _firebaseCrashlyticsService.Log(ex);
        }
    }
}
