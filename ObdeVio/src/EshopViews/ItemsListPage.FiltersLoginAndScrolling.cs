/*
 * Handles the item-list page's reactions to the filter sheet closing, the delivery and basket
 * taps, the login sheet closing, and scrolling of the items list. After a sheet closes, the page
 * reloads its first page of items through one of several fetch methods, picked by the page's mode
 * (energy, search, brand, coupons, "Quick", favorites, or plain category), then syncs the items
 * with the basket. The handlers share page state: the `navigated` guard, the `ShowPageItems` page
 * counter, `ItemContract` as the request object, and the `bin` view model's busy, empty and filter
 * flags. Scrolling near the end of the loaded items fetches the next page through the same mode
 * dispatch.
 */
using CommunityToolkit.Maui.Extensions;
using DevExpress.Maui;
using DevExpress.Maui.Core;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Controls;
using Microsoft.Maui.Graphics;
using ObdeVio.CustomControls;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Storage;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using ObdeVio.Data;

namespace ObdeVio.EshopViews;

public partial class ItemsListPage : ContentPage
{
    /// <summary>
    /// Runs once when the filter sheet is popped. If a team, brand or extra filter is selected, it
    /// reloads page 1 with those filters. Otherwise it clears the filter state and reloads page 1
    /// unfiltered. On success it resets the header layout and scrolls to the top. Any failed fetch
    /// returns early and skips that closing layout step.
    /// </summary>
    private async void FiltersTabDismiss(object sender, Mopups.Events.PopupNavigationEventArgs e)
    {
        try
        {
            // Detaching itself makes the handler fire only for this sheet's dismissal.
            // Re-attaching PopUpPopped hands later popup closes back to the page's general
            // handler.
            Mopups.Services.MopupService.Instance.Popped -= FiltersTabDismiss;
            Mopups.Services.MopupService.Instance.Popped += PopUpPopped;
            // Clearing navigated lets taps open new pages or sheets again. IsBusy stays true until
            // a fetch path below finishes or fails.
            navigated = false;
            isfilter = false;
            bin.IsSearching = false;
            bin.IsBusy = true;
            navigated = false;
            isfilter = false;
            bin.IsSearching = false;
            bin.IsBusy = true;

            // Any one non-empty selection is enough to take the filtered path. With all three null
            // or empty, the else branch drops every filter.
            if (!string.IsNullOrEmpty(bin.NewFilters.TeamSelected) || !string.IsNullOrEmpty(bin.NewFilters.BrandSelected) || !string.IsNullOrEmpty(bin.NewFilters.ExtraSelected))
            {
                // Clearing the list and resetting the counter to 1 makes the fetch below replace
                // the list instead of appending to it.
                bin.Items.Clear();
                ShowPageItems = 1;
                // The request carries the combined filter string in ServiceResponse and the page
                // number, as text, in IfWeight. The three selections go into their own fields.
                ItemContract.ServiceResponse = bin.FilterSelected;
                ItemContract.IfWeight = ShowPageItems.ToString();
                ItemContract.BrandName = bin.NewFilters.BrandSelected;
                ItemContract.TeamId = bin.NewFilters.TeamSelected;
                ItemContract.ExtraFilter = bin.NewFilters.ExtraSelected;

                // Search mode goes through OnSearchV2. Otherwise brand pages use GetBrandItems and
                // everything else uses GetItems. The filtered path has no energy branch of its
                // own.
                if (!IsSearch)
                {
                    if (IsBrand)
                    {
                        bin.FiltersEnabled = false;
                        HeaderGrid.HeightRequest = 120;
                        // On a failed fetch, an empty list also disables filters and hides the
                        // header. The busy flag is then cleared and the method returns before the
                        // layout reset near the end.
                        if (!await GetBrandItems(ItemContract))
                        {
                            if (bin.Items.Count <= 0)
                            {
                                bin.FiltersEnabled = false;
                                HeaderGrid.IsVisible = false;
                            }
                            bin.IsBusy = false;
                            // IsBusy was just set to false, so this reduces to "no items": for
                            // example, 0 items gives true and 3 items gives false.
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                            return;
                        }
                    }
                    else
                    {
                        HeaderGrid.HeightRequest = 120;
                        // Filters are turned off for this item code; the request still goes
                        // through GetItems.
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
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                            return;
                        }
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
                        bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                        return;
                    }
                }
                // Basket sync runs after the new page is loaded, so the fetched items can pick up
                // basket state before the list is scrolled back to the first item.
                await SyncItemsWithBasket(true);
                ItemsList.ScrollTo(0, DevExpress.Maui.Core.DXScrollToPosition.Start);
                bin.IsBusy = false;
                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
            }
            else
            {
                // With nothing selected, the filter count, filter string and contract response are
                // all emptied, so the reload below fetches unfiltered page 1.
                bin.CountOfFiltersSelected = 0;
                ShowPageItems = 1;
                bin.FilterSelected = "";
                ItemContract.ServiceResponse = "";
                bin.Items.Clear();
                ItemContract.IfWeight = "1";
                // Energy mode is checked before search and brand, so an energy page always reloads
                // through GetItemsEnergy with filters disabled.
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
                        bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                        return;
                    }
                }
                else if (!IsSearch)
                {
                    if (IsBrand)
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
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                            return;
                        }
                    }
                    else
                    {
                        HeaderGrid.HeightRequest = 120;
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
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                            return;
                        }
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
                        bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                        return;
                    }
                }

                await SyncItemsWithBasket(true);
                bin.IsBusy = false;
                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
            }

            // Reached only after a successful reload. It drops the sheet reference, restores the
            // border height, scrolls to the top, expands the expander and shows the filter button
            // at full opacity.
            Filtersheet = null;
            // The border gets a different height on iOS (200) than on other platforms (230).
            if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS)
            {
                DravolioBorder.HeightRequest = 200;
            }
            else
            {
                DravolioBorder.HeightRequest = 230;
            }
            ItemsList.ScrollTo(0, DevExpress.Maui.Core.DXScrollToPosition.Start);
            ExpanderNalu.IsExpanded = true;
            FilterBtn.Opacity = 1;
        }
        catch (Exception ex)
        {
            // On an exception the sheet reference and filter flags are still reset. Basket sync is
            // still attempted, and the busy and empty flags are recomputed from whatever items are
            // in the list.
            AppConstants._firebaseCrashlyticsService
                .Log(ex);
            Filtersheet = null;
            isfilter = false;
            bin.IsSearching = false;
            await SyncItemsWithBasket(true);
            bin.IsBusy = false;
            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
        }
    }

    /// <summary>
    /// Opens the timeslot page for a logged-in user who is not a BririLor user. Everyone else gets
    /// the login sheet, and its dismissal then reloads the page.
    /// </summary>
    private async void DeliveryTapped(object sender, TappedEventArgs e)
    {
        try
        {
            // The navigated guard stops repeated taps from pushing several pages or sheets; it is
            // cleared again in the dismissal handlers and in the catch.
            if (!navigated)
            {
                navigated = true;

                // Both conditions must hold for the timeslot page. A BririLor login still goes to
                // the login sheet.
                if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                {
                    await Shell.Current.Navigation.PushAsync(new ReserveTimeslotPage());
                }
                else
                {
                    var Loginsheet = new LoginBottomSheet(false);
                    // The dismissal handler is attached before the sheet is pushed, so the Popped
                    // event for this sheet is not missed. The push is not awaited.
                    Mopups.Services.MopupService.Instance.Popped += Loginsheet_Dismissed;
                    _ = Mopups.Services.MopupService.Instance.PushAsync(Loginsheet);
                }
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService
                .Log(ex);
            // Resetting the guard after a failure keeps later taps working.
            navigated = false;
        }
    }

    /// <summary>
    /// Runs once when the login sheet is popped. If a customer ID is now set, it rebuilds the
    /// basket (from the server or from local preferences), reloads page 1 through the mode
    /// dispatch, syncs with the basket and rebinds the page.
    /// </summary>
    private async void Loginsheet_Dismissed(object sender, Mopups.Events.PopupNavigationEventArgs e)
    {
        try
        {
            // As in the filter handler, it detaches itself so it runs only for this sheet and
            // restores PopUpPopped for later popups.
            Mopups.Services.MopupService.Instance.Popped -= Loginsheet_Dismissed;
            Mopups.Services.MopupService.Instance.Popped += PopUpPopped;
            navigated = false;
            // With an empty customer ID nothing is reloaded; only the subscriptions and navigated
            // are reset.
            if (!string.IsNullOrEmpty(AppConstants.CurrentBririLor.CustomerID))
            {
                bin.IsBusy = true;
                bin.Items.Clear();
                ShowPageItems = 1;
                // A full login takes the basket from GetBasket. In the other case the basket comes
                // from the JSON stored under "userlocal_basket".
                if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                {
                    await GetBasket(true);
                }
                else
                {
                    // An empty default means a missing key and an empty stored value are treated
                    // the same: the basket becomes a new empty collection.
                    string localbasket = Preferences.Get("userlocal_basket", "");
                    if (!string.IsNullOrEmpty(localbasket))
                    {
                        // When the in-memory basket already has items, the stored items are merged
                        // into it by Itemcode instead of replacing it.
                        if (AppConstants.UserBasket.Count > 0)
                        {
                            foreach (var item in JSonHandler.Instance.Deserialize<ObservableCollection<ItemViewModel>>(localbasket))
                            {
                                // A stored item whose Itemcode is not in the basket is added after
                                // its cut flags are normalised.
                                if (!AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode))
                                {
                                    if (item.IfWeight)
                                    {
                                        // For chop-able weighed items, all four cut flags are
                                        // cleared first. Then only the one whose label matches
                                        // SelectedChop is set, so at most one flag is true. A
                                        // label that matches none leaves all four false.
                                        if (item.IfWeightChop == true)
                                        {
                                            item.IfFetesSelected = false;
                                            item.IfPortionSelected = false;
                                            item.IfSliceSelected = false;
                                            item.IfGratedSelected = false;

                                            if (item.SelectedChop == "Φέτες")
                                            {
                                                item.SelectedChop = item.SelectedChop;
                                                item.IfFetesSelected = true;
                                            }
                                            else if (item.SelectedChop == "Μερίδα")
                                            {
                                                item.SelectedChop = item.SelectedChop;
                                                item.IfPortionSelected = true;
                                            }
                                            else if (item.SelectedChop == "Κομμάτι")
                                            {
                                                item.SelectedChop = item.SelectedChop;
                                                item.IfSliceSelected = true;
                                            }
                                            else if (item.SelectedChop == "Τριμμένο")
                                            {
                                                item.SelectedChop = item.SelectedChop;
                                                item.IfGratedSelected = true;
                                            }
                                        }
                                    }

                                    AppConstants.UserBasket.Add(item);
                                }
                                else
                                {
                                    // A stored item whose Itemcode is already present replaces the
                                    // first basket entry with that code.
                                    var basketItem = AppConstants.UserBasket
                                        .Where(x => x.Itemcode == item.Itemcode)
                                        .FirstOrDefault();
                                    if (basketItem != null)
                                    {
                                        // The stored object takes the existing entry's index.
                                        // basketItem then points at that same object, so the flag
                                        // updates below change the item now held in the basket.
                                        AppConstants.UserBasket[AppConstants.UserBasket.IndexOf(basketItem)] = item;
                                        basketItem = item;

                                        // The same single-flag rule is applied to the replacing
                                        // item, driven by its own SelectedChop label.
                                        if (basketItem.IfWeight)
                                        {
                                            if (basketItem.IfWeightChop == true)
                                            {
                                                basketItem.IfFetesSelected = false;
                                                basketItem.IfPortionSelected = false;
                                                basketItem.IfSliceSelected = false;
                                                basketItem.IfGratedSelected = false;

                                                if (item.SelectedChop == "Φέτες")
                                                {
                                                    basketItem.SelectedChop = item.SelectedChop;
                                                    basketItem.IfFetesSelected = true;
                                                }
                                                else if (item.SelectedChop == "Μερίδα")
                                                {
                                                    basketItem.SelectedChop = item.SelectedChop;
                                                    basketItem.IfPortionSelected = true;
                                                }
                                                else if (item.SelectedChop == "Κομμάτι")
                                                {
                                                    basketItem.SelectedChop = item.SelectedChop;
                                                    basketItem.IfSliceSelected = true;
                                                }
                                                else if (item.SelectedChop == "Τριμμένο")
                                                {
                                                    basketItem.SelectedChop = item.SelectedChop;
                                                    basketItem.IfGratedSelected = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An empty in-memory basket is replaced outright by the stored
                            // collection, without the cut-flag normalisation done in the merge
                            // branch.
                            AppConstants.UserBasket = JSonHandler.Instance.Deserialize<ObservableCollection<ItemViewModel>>(localbasket);
                        }
                    }
                    else
                    {
                        // With no stored basket, the basket becomes a new empty collection, so
                        // later Count checks see zero and do not hit null.
                        AppConstants.UserBasket = new ObservableCollection<ItemViewModel>();
                    }
                }

                // Dispatch order: energy first, then, outside search, coupons, a category
                // containing "Quick", the favourites category, brand, and finally plain GetItems.
                // Search mode uses OnSearchV2.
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
                        bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                        return;
                    }
                }
                else if (!IsSearch)
                {
                    // The coupon mode is chosen by the literal item code "Coupons". Filters are
                    // disabled for it, as for the Quick, favourites and brand modes.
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
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                            return;
                        }
                    }
                    else if (bin.CurrentCategory.Contains("Quick"))
                    {
                        bin.FiltersEnabled = false;
                        HeaderGrid.HeightRequest = 120;
                        if (!await GetPromoItemQuickBasket(ItemContract))
                        {
                            if (bin.Items.Count <= 0)
                            {
                                bin.FiltersEnabled = false;
                                HeaderGrid.IsVisible = false;
                            }
                            bin.IsBusy = false;
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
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
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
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
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                            return;
                        }
                    }
                    else
                    {
                        HeaderGrid.HeightRequest = 120;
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
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                            return;
                        }
                        // Only the plain category path loads the brand filter list, and only after
                        // the items load succeeds.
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
                        bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                        return;
                    }
                    // In search mode the brand list is built by SearchAllItemsForBrandsV2, after a
                    // successful search.
                    await SearchAllItemsForBrandsV2(ItemContract);
                }
                // CountOfResults is the number of items currently loaded (for example 50 after one
                // full page), not a server-side total.
                await SyncItemsWithBasket(false);
                bin.CountOfResults = bin.Items.Count.ToString();
                bin.IsBusy = false;
                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                // The binding context is set again to the same view model after the reload.
                BindingContext = bin;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService
                .Log(ex);
            // On failure, navigated and IsBusy are reset so the page stays usable; IsListEmpty is
            // not recomputed here.
            navigated = false;
            bin.IsBusy = false;
        }
    }

    /// <summary>
    /// Drives two things from scroll position. It fades and collapses the filter button while
    /// scrolling down and restores it while scrolling up. When the last visible index reaches the
    /// current page's threshold, it loads the next page on the dispatcher.
    /// </summary>
    void ItemsListScrolled(object sender, DXCollectionViewScrolledEventArgs e)
    {
        try
        {
            var listView = (DXCollectionView)sender;

            // The last visible index is saved so the load-more code can scroll back to it.
            listViewIndex = e.LastVisibleItemIndex;

            if (bin.FiltersEnabled)
            {
                // Fading applies only while the last item is not the one in view and filters
                // exist. At the end of the list, the branch below can show the button instead.
                if (e.LastVisibleItemIndex != bin.Items.Count - 1 && bin.AllFilters.Count > 0)
                {
                    // Delta values within 15 in either direction are ignored. A downward delta
                    // above 15 collapses the expander, and an upward one past -15 expands it.
                    if (e.Delta > 15)
                    {
                        _ = FilterBtn.FadeTo(0.4, 200);
                        ExpanderNalu.IsExpanded = false;
                    }
                    else if (e.Delta < 0 && Math.Abs(e.Delta) > 15)
                    {
                        _ = FilterBtn.FadeTo(1, 200);
                        ExpanderNalu.IsExpanded = true;
                    }

                }
                else if (!bin.IsBusyLoadingMore && (e.LastVisibleItemIndex == ((ShowPageItems * 50) - 51)))
                {
                    // Reached when the last visible index equals the page threshold and no load is
                    // in progress. It makes the filter button visible and expands the expander
                    // again.
                    FilterBtn.IsVisible = true;
                    _ = FilterBtn.FadeTo(1, 200);
                    ExpanderNalu.IsExpanded = true;
                }
            }

            // Threshold is ShowPageItems*50-51. With ShowPageItems at 2 it is 49, the last index
            // of a 50-item first page. At 1 it is -1, so any scroll of a non-empty list qualifies.
            // Loading stops once ShowPageItems exceeds ShowPageItemsMax.
            if (!bin.IsBusy && !bin.IsBusyLoadingMore && e.LastVisibleItemIndex >= ((ShowPageItems * 50) - 51) && ShowPageItems <= ShowPageItemsMax 
                && bin.Items.Count > 0)
            {
                // The flag is set before dispatching, so later scroll events that arrive before
                // the fetch finishes fail the guard and do not start a second load.
                bin.IsBusyLoadingMore = true;
                this.Dispatcher.Dispatch(async () =>
                {
                    // The current page counter is sent as text in IfWeight. This handler does not
                    // change the counter.
                    ItemContract.IfWeight = ShowPageItems.ToString();
                    if (_isEnergy)
                    {
                        bin.FiltersEnabled = false;
                        if (!await GetItemsEnergy(ItemContract))
                        {
                            IsListViewLoading = false;
                            bin.IsBusy = false;
                            bin.IsBusyLoadingMore = false;
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                            return;
                        }

                        // From page 2 on, if ShowPageItems-1 is below the maximum the loading flag
                        // is cleared. Otherwise the list scrolls back to the saved index. For
                        // example, with a maximum of 3 and ShowPageItems at 4, the list scrolls
                        // back.
                        if (ShowPageItems > 1)
                        {
                            IsListViewLoading = true;
                            if (ShowPageItems - 1 < ShowPageItemsMax)
                            {
                                IsListViewLoading = false;
                            }
                            else
                            {
                                listView.ScrollTo(listViewIndex);
                            }
                        }
                    }
                    else if (!IsSearch)
                    {
                        // Outside search, the order here is coupons, Quick, brand, then
                        // favourites, then plain items; brand is checked before favourites, unlike
                        // in the login handler.
                        if (ItemContract.Itemcode == "Coupons")
                        {
                            if (!await GetItemsCoupons(ItemContract))
                            {
                                IsListViewLoading = false;
                                bin.IsBusyLoadingMore = false;
                                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                                return;
                            }
                            if (ShowPageItems > 1)
                            {
                                IsListViewLoading = true;
                                if (ShowPageItems - 1 < ShowPageItemsMax)
                                {
                                    IsListViewLoading = false;
                                }
                                else
                                {
                                    listView.ScrollTo(listViewIndex);
                                }
                            }
                        }
                        else if (bin.CurrentCategory.Contains("Quick"))
                        {
                            if (!await GetPromoItemQuickBasket(ItemContract))
                            {
                                IsListViewLoading = false;
                                bin.IsBusy = false;
                                bin.IsBusyLoadingMore = false;
                                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                                return;
                            }
                            if (ShowPageItems > 1)
                            {
                                IsListViewLoading = true;
                                if (ShowPageItems - 1 < ShowPageItemsMax)
                                {
                                    IsListViewLoading = false;
                                }
                                else
                                {
                                    listView.ScrollTo(listViewIndex);
                                }
                            }
                        }
                        else if (IsBrand)
                        {
                            bin.FiltersEnabled = false;
                            if (!await GetBrandItems(ItemContract))
                            {
                                IsListViewLoading = false;
                                bin.IsBusy = false;
                                bin.IsBusyLoadingMore = false;
                                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                                return;
                            }
                            if (ShowPageItems > 1)
                            {
                                IsListViewLoading = true;
                                if (ShowPageItems - 1 < ShowPageItemsMax)
                                {
                                    IsListViewLoading = false;
                                }
                                else
                                {
                                    listView.ScrollTo(listViewIndex);
                                }
                            }
                        }
                        else if (bin.CurrentCategory.Contains("Λίστα Αγαπημένων"))
                        {
                            if (!await GetFavoritesItems(ItemContract))
                            {
                                IsListViewLoading = false;
                                bin.IsBusy = false;
                                bin.IsBusyLoadingMore = false;
                                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                                return;
                            }
                            if (ShowPageItems > 1)
                            {
                                IsListViewLoading = true;
                                if (ShowPageItems - 1 < ShowPageItemsMax)
                                {
                                    IsListViewLoading = false;
                                }
                                else
                                {
                                    listView.ScrollTo(listViewIndex);
                                }
                            }
                        }
                        else
                        {
                            if (!await GetItems(ItemContract))
                            {
                                IsListViewLoading = false;
                                bin.IsBusyLoadingMore = false;
                                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                                return;
                            }
                            if (ShowPageItems > 1)
                            {
                                IsListViewLoading = true;
                                if (ShowPageItems - 1 < ShowPageItemsMax)
                                {
                                    IsListViewLoading = false;
                                }
                                else
                                {
                                    listView.ScrollTo(listViewIndex);
                                }
                            }
                        }
                        // Every non-search, non-energy path that succeeds syncs with the basket
                        // here. The energy path ends without a basket sync.
                        await SyncItemsWithBasket(false);
                    }
                    else
                    {
                        if (!await OnSearchV2(ItemContract))
                        {
                            IsListViewLoading = false;
                            bin.IsBusyLoadingMore = false;
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                            return;
                        }
                        if (ShowPageItems > 1)
                        {
                            IsListViewLoading = true;
                            if (ShowPageItems - 1 < ShowPageItemsMax)
                            {
                                IsListViewLoading = false;
                            }
                            else
                            {
                                listView.ScrollTo(listViewIndex);
                            }
                        }
                        await SyncItemsWithBasket(false);
                    }
                    // Clearing both flags after a successful load re-arms the threshold check in
                    // the scroll handler. The failure paths clear IsBusyLoadingMore themselves
                    // before returning.
                    bin.IsBusyLoadingMore = false;
                    bin.IsBusy = false;
                });
            }
        }
        catch (Exception ex)
        {
            // Only exceptions thrown while the handler runs are logged here; the dispatched fetch
            // runs later, outside this try block.
            AppConstants._firebaseCrashlyticsService
                .Log(ex);
        }
    }


    /// <summary>
    /// Opens the basket page only when no navigation is pending and the basket has at least one
    /// item.
    /// </summary>
    private void BasketTapped(object sender, EventArgs e)
    {
        if (!navigated)
        {
            // With an empty basket the tap does nothing and navigated stays false.
            if (AppConstants.UserBasket.Count > 0)
            {
                navigated = true;
                // The push is not awaited; navigated stays true so further taps are ignored until
                // the flag is cleared again.
                Shell.Current.Navigation.PushAsync(new EshopBasketPage());
            }
        }
    }
}
