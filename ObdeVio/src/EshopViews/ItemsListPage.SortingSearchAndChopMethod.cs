/*
 * Reloads the page's item list when the sort order changes, closes the search overlay, clears
 * search history and applies a chosen cutting method to a product. SortingSelected uses the
 * _canEdit flag to block overlapping reloads. It starts again from page one and picks one loader
 * by page mode, then syncs the loaded items with the basket. SelectChopMethod sets the choice on
 * the listed item and sends it through UpdateBasketChop. It then copies it into
 * AppConstants.UserBasket and saves the basket as JSON under the "userlocal_basket" preference.
 * EnableCombobox raises _userTouched and SelectChopMethod lowers it again.
 */
using DevExpress.Maui.Editors;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using System.Reflection.Emit;
using Microsoft.Maui.Dispatching;
using DevExpress.Maui.Core;

namespace ObdeVio.EshopViews
{
    public partial class ItemsListPage : ContentPage
    {
        /// <summary>
        /// Handles a sort change. While _canEdit is false the event is dropped entirely. Every exit
        /// path below sets _canEdit back to true, including each failure branch and the catch
        /// block, so the guard cannot stay closed.
        /// </summary>
        private async void SortingSelected(object sender, EventArgs e)
        {
            try
            {
                var comboBox = sender as ComboBoxEdit;
                if (_canEdit)
                {
                    _canEdit = false;
                    bin.IsBusy = true;
                    bin.IsSearching = false;
                    // The sort choice travels to the loaders as the selected index in text form,
                    // so picking the third entry sends "2" in ItemDescr.
                    ItemContract.ItemDescr = comboBox.SelectedIndex.ToString();
                    ItemsList.ScrollTo(0, DevExpress.Maui.Core.DXScrollToPosition.Start);
                    bin.Items.Clear();
                    // A new sort always starts again at page one. The page number goes out as text
                    // in IfWeight, here "1", and bin.Items was just emptied so old pages are not
                    // kept.
                    ShowPageItems = 1;
                    ItemContract.IfWeight = ShowPageItems.ToString();
                    // Branch order decides which loader runs: energy mode first, then search mode,
                    // then coupons, quick basket, favourites, brand and finally the general
                    // category loader. A page matching several tests uses only the first one.
                    if (_isEnergy)
                    {
                        bin.FiltersEnabled = false;
                        HeaderGrid.HeightRequest = 120;
                        if (!await GetItemsEnergy(ItemContract))
                        {
                            // On a failed load the header is hidden and filters are turned off
                            // only when nothing is listed. IsListEmpty is computed after IsBusy is
                            // cleared, so it ends up true exactly when bin.Items is empty.
                            if (bin.Items.Count <=0)
                            { 
                                bin.FiltersEnabled = false;
                                HeaderGrid.IsVisible = false;
                            }
                            bin.IsBusy = false;
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                            _canEdit = true;
                            return;
                        }
                    }
                    else if (!IsSearch)
                    {
                        // Category pages are told apart by the literal Itemcode "Coupons" and by
                        // substrings of bin.CurrentCategory, so the match depends on those exact
                        // texts.
                        if (ItemContract.Itemcode == "Coupons") //Means Coupons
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
                                _canEdit = true;
                                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                                return;
                            }
                        }
                        else if (bin.CurrentCategory.Contains("Quick")) //Means Quick Basket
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
                                _canEdit = true;
                                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                                return;
                            }
                        }
                        else if (bin.CurrentCategory.Contains("Λίστα Αγαπημένων")) //Means Favoutites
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
                                _canEdit = true;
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
                                _canEdit = true;
                                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                                return;
                            }
                        }
                        else
                        {
                            HeaderGrid.HeightRequest = 120;
                            // Only Itemcode "8" turns filters off on this path; other general
                            // categories keep the current filter state.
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
                                _canEdit = true;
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
                            _canEdit = true;
                            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                            return;
                        }
                    }
                    // Runs only after a successful load. It syncs the freshly loaded items with
                    // the basket and scrolls to the top again, because the list contents were
                    // replaced after the first scroll.
                    await SyncItemsWithBasket(false);
                    ItemsList.ScrollTo(0, DevExpress.Maui.Core.DXScrollToPosition.Start);
                    bin.IsBusy = false;
                    bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                    _canEdit = true;
                }
            }
            catch (Exception ex)
            {
                // Restores the busy, empty and guard flags so an exception cannot leave the page
                // stuck in a loading state.
                AppConstants._firebaseCrashlyticsService.Log(ex);
                bin.IsBusy = false;
                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                _canEdit = true;
            }
        }

        /// <summary>
        /// Does nothing when the history is already empty. Otherwise it removes each entry through
        /// SearchHistoryManagerService and clears the bound collection. It then reads the stored
        /// count again to decide whether SearchBorder stays visible.
        /// </summary>
        private void ClearSearchHistory(object sender, TappedEventArgs e)
        {
            try
            {
                if(Services.SearchHistoryManagerService.GetSearchHistory().Count > 0)
                {
                    foreach(var currentHistory in Services.SearchHistoryManagerService.GetSearchHistory())
                    {
                        Services.SearchHistoryManagerService.RemoveFromHistory(currentHistory);
                    }

                    bin.PersonalSearchHistory.Clear();
                    bin.PersonalSearchHistoryVisible = Services.SearchHistoryManagerService.GetSearchHistory().Count > 0;
                    if (bin.PersonalSearchHistoryVisible )
                        SearchBorder.IsVisible = true;
                    else
                        SearchBorder.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
        }

        /// <summary>
        /// When the tap comes from a Grid while SearchBorder is showing, only the keyboard is
        /// hidden and the search stays open. Any other sender fully closes the search state.
        /// </summary>
        private void OnCloseSearch(object sender, TappedEventArgs e)
        {
            try
            {
                if (sender is Grid)
                {
                    if (SearchBorder.IsVisible)
                    {
                        Interfaces.KeyboardHelper.HideKeyboard();
                        return;
                    }
                }

                Interfaces.KeyboardHelper.HideKeyboard();
                SearchEntry.Unfocus();
                navigated = false;
                bin.IsSearching = false;
                bin.FoundResults = false;

                // Puts the item list back at ZIndex 1 and restores the header height, 200 on iOS
                // and 230 elsewhere. It then empties all five result collections so a reopened
                // search starts blank.
                ItemsListComponent.ZIndex = 1;

                if (DeviceInfo.Platform == DevicePlatform.iOS)
                    DravolioBorder.HeightRequest = 200;
                else
                    DravolioBorder.HeightRequest = 230;

                bin.ItemSearchResults.Clear();
                bin.YouMeanResults.Clear();
                bin.PopularResults.Clear();
                bin.CategoriesResults.Clear();
                bin.SearchResults.Clear();
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
        }

        /// <summary>
        /// Does the same steps as OnCloseSearch, for events that carry plain EventArgs instead of
        /// TappedEventArgs.
        /// </summary>
        private void CloseSearch(object sender, EventArgs e)
        {
            try
            {
                if (sender is Grid)
                {
                    if (SearchBorder.IsVisible)
                    {
                        Interfaces.KeyboardHelper.HideKeyboard();
                        return;
                    }
                }

                Interfaces.KeyboardHelper.HideKeyboard();
                SearchEntry.Unfocus();
                navigated = false;
                bin.IsSearching = false;
                bin.FoundResults = false;

                ItemsListComponent.ZIndex = 1;

                if (DeviceInfo.Platform == DevicePlatform.iOS)
                    DravolioBorder.HeightRequest = 200;
                else
                    DravolioBorder.HeightRequest = 230;

                bin.ItemSearchResults.Clear();
                bin.YouMeanResults.Clear();
                bin.PopularResults.Clear();
                bin.CategoriesResults.Clear();
                bin.SearchResults.Clear();
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
        }

        /// <summary>
        /// The toggle button's CommandParameter holds the item code and its Content holds the chop
        /// label. The handler returns without changes if either the sender or the matching listed
        /// item is missing.
        /// </summary>
        private async void SelectChopMethod(object sender, EventArgs e)
        {
            try
            {
                var button = sender as DXToggleButton;
                if (button == null) return;

                string itcode = button.CommandParameter as string;
                var found = bin.Items.FirstOrDefault(x => x.Itemcode == itcode);
                if (found == null) return;

                var chopMethod = (string)button.Content;

                // At most one flag becomes true, and none when the label matches no known option,
                // in which case SelectedChop falls back to "Τρόπος κοπής". For example, tapping
                // "Μερίδα" sets IfPortionSelected, clears the other three flags and sets
                // SelectedChop to "Μερίδα".
                found.IfFetesSelected = chopMethod == "Φέτες";
                found.IfPortionSelected = chopMethod == "Μερίδα";
                found.IfSliceSelected = chopMethod == "Κομμάτι";
                found.IfGratedSelected = chopMethod == "Τριμμένο";

                found.SelectedChop = found.IfFetesSelected ? "Φέτες" :
                             found.IfPortionSelected ? "Μερίδα" :
                             found.IfSliceSelected ? "Κομμάτι" :
                             found.IfGratedSelected ? "Τριμμένο" : "Τρόπος κοπής";

                // The server call always runs first. Its failure stops the local update only for a
                // user with LoggedIn true and BririLorLoggedIn false; for anyone else the basket
                // below is updated even when the call fails.
                if (!await UpdateBasketChop(found) && AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                {
                    _userTouched = false;
                    return;
                }

                // Copies the choice onto the matching basket entry and saves the whole basket.
                // SelectedChopIndex is taken as it stands on the listed item; this method does not
                // recompute it.
                var basketItem = AppConstants.UserBasket
                    .Where(x => x.Itemcode == found.Itemcode)
                    .FirstOrDefault();
                if (basketItem != null)
                {
                    basketItem.SelectedChop = found.SelectedChop;
                    basketItem.SelectedChopIndex = found.SelectedChopIndex;

                    Preferences.Set("userlocal_basket", Singleton<Services.JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
                }

                // _userTouched is reset on every path that gets past the two lookups. The early
                // returns for a missing button or item leave it as it was.
                _userTouched = false;
            }
            catch(Exception ex)
            {
                _userTouched = false;
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
        }

        /// <summary>
        /// Sends the offer, promo id, item code and chosen chop together with the pass key and
        /// token to the UpdateBasketChop endpoint. The reply is read as a JSON boolean, and any
        /// exception is logged and reported as false.
        /// </summary>
        private async Task<bool> UpdateBasketChop(ViewModels.ItemViewModel itemView)
        {
            try
            {
                AddToBasketDataContract ch = new AddToBasketDataContract()
                {
                    PassKey = AppConstants.PassKey,
                    Token = AppConstants.token256,
                    OfferId = itemView.OfferID,
                    SelectedChop = itemView.SelectedChop,
                    PromoId = itemView.Id,
                    Itemcode = itemView.Itemcode
                };

                var strResult = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "UpdateBasketChop", Singleton<Services.JSonHandler>.Instance.Serialize(ch));

                var bcount = Singleton<Services.JSonHandler>.Instance.Deserialize<bool>(strResult);

                if (bcount)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
                return false;
            }
        }

        /// <summary>
        /// Marks that the user has touched a selector. SelectChopMethod clears this flag once a
        /// chop choice has been handled.
        /// </summary>
        private void EnableCombobox(object sender, EventArgs e)
        {
            _userTouched = true;
        }
    }
}
