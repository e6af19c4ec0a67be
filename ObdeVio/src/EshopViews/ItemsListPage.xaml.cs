/*
 * Builds and runs a product-list screen for the eshop. The constructor queues an async load that
 * first restores the shared basket (from the server when logged in, otherwise by merging a JSON
 * copy kept in preferences), then fetches items through exactly one loader chosen by mode: energy,
 * coupons, quick basket, favorites, brand, category or search. After a successful load it sets the
 * page title and reconciles the items with the basket. All screen state lives in the view model
 * `bin`, and the basket lives in the global AppConstants.UserBasket. Tapping a personal-history
 * entry reruns a search with a fresh contract, and the hardware back button closes the open layer
 * (filter sheet, search panel, item sheet) before it pops the page.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using ObdeVio.CustomControls;
using ObdeVio.DataContracts;
using ObdeVio.Interfaces;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics.Text;
using System.Runtime.CompilerServices;
using Mopups.Services;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using System.Threading;
using ObdeVio.Data;
using System.Text.Json;
namespace ObdeVio.EshopViews;

public partial class ItemsListPage : ContentPage
{
    #region Variables&Propertiers
    /// <summary>
    /// Request contract for the list being shown. The constructor adopts the caller's contract, and
    /// a personal-search tap replaces it with a new one.
    /// </summary>
    private ItemsCouponsDataContract ItemContract = new();
    /// <summary>
    /// View model set as BindingContext; the list, filters, search results, busy flag and title all
    /// flow through it.
    /// </summary>
    ItemsListPageViewModel bin = new ItemsListPageViewModel();
    private bool IfZipAsked;
    private bool _item_Tapped = false;
    private bool IsSearch = false;
    /// <summary>
    /// Stays true until the constructor's queued load finishes, whether it succeeds or fails.
    /// </summary>
    private bool first_init = true;
    private bool _isEnergy = false;
    private bool zip;
    private bool isfilter = false;
    /// <summary>
    /// Sent to the server as a string in the contract's IfWeight field; it is 1 on construction and
    /// is reset to 1 for each new personal search.
    /// </summary>
    private int ShowPageItems = 1;
    private int ShowPageItemsMax = 1;
    private Plugin.Maui.BottomSheet.BottomSheet Filtersheet;
    private bool _userTouched = false;
    private bool IfMaxPage = false;
    private bool IsListViewLoading = false;
    private string _zipChanged = "";
    private bool IsBrand = false;
    private bool navigated = false;
    private bool _canEdit = false;
    private int saved_Position;
    private int listViewIndex = 0;
    private bool _isDismissed = false; // Flag to track dismissal state
    private bool hasAll = false;




    CancellationTokenSource chopCancellationTokenSource = new CancellationTokenSource();
    CancellationTokenSource FavCancellationTokenSource = new CancellationTokenSource();

    #endregion
    /// <summary>
    /// The boolean flags and categ pick the loading path: isEnergy wins first, then _issearch;
    /// otherwise categ and isbrand choose among the list loaders. In search mode categ also
    /// supplies the title fallback.
    /// </summary>
    public ItemsListPage(ItemsCouponsDataContract data, bool _issearch = false, string categ = "", bool isbrand = false, bool isEnergy = false)
    {
        InitializeComponent();
        AppConstants.StatusBarService.ApplyStatusBarBehavior(this);

        // Busy is raised before anything loads, so IsListEmpty, computed as not busy and no items,
        // cannot report an empty list during loading.
        bin.IsBusy = true;
        ItemContract = data;
        _zipChanged = AppConstants.ZipCode;
        // Whatever the caller put in IfWeight is overwritten with the current ShowPageItems value,
        // "1" here.
        ItemContract.IfWeight = ShowPageItems.ToString();
        _isEnergy = isEnergy;
        IsSearch = _issearch;
        IsBrand = isbrand;
        bin.Items.Clear();
        // The load runs as a queued async lambda, so the constructor returns, sets BindingContext
        // and logs analytics without waiting for items.
        Dispatcher.Dispatch(async () =>
        {
            // A logged-in user who is not BririLorLoggedIn gets the basket from GetBasket; every
            // other user falls back to the copy stored under the "userlocal_basket" preference.
            if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
            {
                await GetBasket(true);
            }
            else
            {
                string localBasket = Preferences.Get("userlocal_basket", "");
                if (!string.IsNullOrEmpty(localBasket))
                {
                    // If the in-memory basket already holds items, the stored copy is merged into
                    // it item by item; otherwise the stored copy simply replaces it.
                    if (AppConstants.UserBasket.Count > 0)
                    {

                        ObservableCollection<ItemViewModel> _tempShoppingbasket = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemViewModel>>(localBasket);
                        foreach (var item in _tempShoppingbasket)
                        {
                            // Matching is by Itemcode only, so a stored item either adds a new
                            // entry or replaces the existing entry with the same code.
                            if (!AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode))
                            {
                                if (item.IfWeight)
                                {
                                    // Only weighed items with IfWeightChop set get their chop
                                    // flags rebuilt: all four flags are cleared, then the one
                                    // matching SelectedChop is set. An unrecognised SelectedChop
                                    // leaves all four false.
                                    if (item.IfWeightChop.HasValue && item.IfWeightChop.Value == true)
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
                                // The stored item takes the existing item's slot at the same
                                // index, so basket order is kept. _exitem is then re-pointed so
                                // the flag updates below land on the object now in the basket.
                                var _exitem = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();
                                if (_exitem != null)
                                {
                                    AppConstants.UserBasket[AppConstants.UserBasket.IndexOf(_exitem)] = item;
                                    _exitem = item;
                                    if (_exitem.IfWeight)
                                    {
                                        if (_exitem.IfWeightChop.HasValue && _exitem.IfWeightChop.Value == true)
                                        {
                                            _exitem.IfFetesSelected = false;
                                            _exitem.IfPortionSelected = false;
                                            _exitem.IfSliceSelected = false;
                                            _exitem.IfGratedSelected = false;
                                            if (item.SelectedChop == "Φέτες")
                                            {
                                                _exitem.SelectedChop = item.SelectedChop;
                                                _exitem.IfFetesSelected = true;
                                            }
                                            else if (item.SelectedChop == "Μερίδα")
                                            {
                                                _exitem.SelectedChop = item.SelectedChop;
                                                _exitem.IfPortionSelected = true;
                                            }
                                            else if (item.SelectedChop == "Κομμάτι")
                                            {
                                                _exitem.SelectedChop = item.SelectedChop;
                                                _exitem.IfSliceSelected = true;
                                            }
                                            else if (item.SelectedChop == "Τριμμένο")
                                            {
                                                _exitem.SelectedChop = item.SelectedChop;
                                                _exitem.IfGratedSelected = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Replaces the collection instance itself rather than filling the existing
                        // one.
                        AppConstants.UserBasket = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemViewModel>>(localBasket);
                    }
                }
                else
                {
                    // No stored basket means an empty basket, even if the in-memory one had items.
                    AppConstants.UserBasket = new ObservableCollection<ItemViewModel>();
                }


            }
            // Each mode branch below follows the same failure pattern: if its loader returns
            // false, the header is hidden when no items arrived, busy is cleared, IsListEmpty is
            // set, and the lambda returns early, which skips the title and the basket sync.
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
                    // Busy was just cleared, so this reduces to "no items": with 0 items it is
                    // true, with 3 items it is false.
                    bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                    first_init = false;
                    return;
                }
            }
            else if (IsSearch == false)
            {

                // The literal Itemcode "Coupons" selects the coupon loader ahead of any categ
                // test, and filters stay disabled for it.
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
                        first_init = false;
                        return;
                    }
                }
                else if (categ.Contains("Quick"))
                {
                    // Quick basket, favorites and brand lists also run with filters disabled, and
                    // unlike the general category path they never load brand filters.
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
                        first_init = false;
                        return;
                    }
                }
                else if (categ.Contains("Λίστα Αγαπημένων"))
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
                        first_init = false;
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
                        first_init = false;
                        return;
                    }
                }
                else
                {
                    HeaderGrid.HeightRequest = 120d;
                    // Two item codes are special-cased before the general load: "8" starts with
                    // filters off, and "0,2811" has its ItemDescr forced to "0". Both still go
                    // through GetItems.
                    if (ItemContract.Itemcode == "8")
                    {
                        bin.FiltersEnabled = false;

                    }
                    if (ItemContract.Itemcode == "0,2811")
                    {
                        ItemContract.ItemDescr = "0";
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
                        first_init = false;
                        return;
                    }

                    // Brand filters are fetched only after a successful general category load, so
                    // a failed load never shows filters.
                    await GetFiltersBrandsV2(ItemContract);
                }
            }
            else //ΑΝΑΖΗΤΗΣΗ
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
                    first_init = false;
                    return;
                }
                // For search, the brand filters come from the search-specific call and use the
                // same contract as the search.
                await SearchAllItemsForBrandsV2(ItemContract);
            }
            // The border is made taller once results exist: 200 on iOS, 230 on other platforms.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                DravolioBorder.HeightRequest = 200d;
            }
            else { DravolioBorder.HeightRequest = 230d; }

            // Reads Items[0], so this step relies on a successful load having returned at least
            // one item. A non-empty PageTitle on the first item wins in both modes; otherwise a
            // non-search list uses the trimmed categ, and a search shows categ after a fixed
            // prefix. If none apply, the title is left as it was.
            if (!string.IsNullOrEmpty(bin.Items[0].PageTitle) && IsSearch == true)
                bin.CurrentCategory = bin.Items[0].PageTitle;
            else if (!string.IsNullOrEmpty(bin.Items[0].PageTitle) && IsSearch == false)
                bin.CurrentCategory = bin.Items[0].PageTitle;
            else if (!string.IsNullOrEmpty(categ.Trim()) && IsSearch == false)
                bin.CurrentCategory = categ.Trim();
            else if (IsSearch == true && !string.IsNullOrEmpty(categ.Trim()))
                bin.CurrentCategory = "Αναζήτηση: " + categ.Trim();
            // Runs only after a successful load, so items can reflect what is already in the
            // basket before the result count is taken.
            await SyncItemsWithBasket(true);
            bin.CountOfResults = bin.Items.Count.ToString();
            bin.IsBusy = false;
            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
            first_init = false;
            return;
        });
        // Set after queuing the load but before it runs to completion, so bindings observe busy
        // and item changes as they happen.
        BindingContext = bin;

        AppConstants._firebaseAnalytics.Log("screen_view", "ItemsListPage", "screen_name");
        AppConstants.FaceBookAnalytics.LogEventAsync(new FacebookAppEvent[] { FacebookAppEventFactory.CreateScreenViewEvent("ItemsListPage") });

    }
    /// <summary>
    /// OK handler for the error alert; it also clears the navigated flag.
    /// </summary>
    private void DismissCustomDisplayAlert(object sender, EventArgs e)
    {
        navigated = false;
        customDisplayAlert.Hide();
    }
    /// <summary>
    /// Counts non-weighed items by summed UserQty and each weighed item as one unit, whatever its
    /// weight. Example: quantities 2 and 3 plus one weighed item give 6.
    /// </summary>
    public decimal ItemsCount()
    {
        decimal _count = 0;
        try
        {
            _count = AppConstants.UserBasket.Where(x => !x.IfWeight).Sum(x => x.UserQty);

            _count += AppConstants.UserBasket.Where(x => x.IfWeight).Count();
            return _count;

        }
        catch (Exception)
        {

            // On any exception, the total reached so far is returned, which is 0 if the first sum
            // failed.
            return _count;
        }
    }
    /// <summary>
    /// BasketCount keeps the exact decimal, while the badge shows it rounded with decimal
    /// Math.Round, which rounds half to even, so 2.5 shows as "2".
    /// </summary>
    void UpdateBadge()
    {
        try
        {
            bin.BasketCount = ItemsCount();
            badgeBsk.BadgeText = Math.Round(ItemsCount()).ToString(CultureInfo.InvariantCulture);
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }
    /// <summary>
    /// Rebuilds the brand filter list from the SearchAllItemsForBrands endpoint. It returns true
    /// whether or not filters were found and false only after an exception, once the communication
    /// alert is shown.
    /// </summary>
    private async Task<bool> SearchAllItemsForBrands(ItemsCouponsDataContract contract)
    {
        try
        {
            // Only Itemcode, IfWeight and ItemDescr come from the caller; pass key, zip and token
            // are always taken fresh from AppConstants.
            ItemsCouponsDataContract data = new ItemsCouponsDataContract
            {
                PassKey = AppConstants.PassKey,
                Zip = AppConstants.ZipCode,
                Itemcode = contract.Itemcode,
                IfWeight = contract.IfWeight,
                ItemDescr = contract.ItemDescr,
                Token = AppConstants.token256
            };

            string _result = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "SearchAllItemsForBrands", Singleton<JSonHandler>.Instance.Serialize<ItemsCouponsDataContract>(data));
            ObservableCollection<ItemsCouponsDataContract> contracts = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemsCouponsDataContract>>(_result);
            if (contracts.Count > 0)
            {
                bin.Filters.Clear();
                // Filters are shown only when the first entry reports IfOkFromService and there
                // are at least two entries. A single entry clears the list and disables filters,
                // even if the service reports success.
                if (contracts[0].IfOkFromService == true && contracts.Count > 1)
                {
                    foreach (var item in contracts)
                    {
                        // Every entry becomes a filter, including the first one that carries the
                        // service flag. IsNew maps to true only for the value 1, and all filters
                        // start unchecked.
                        bin.Filters.Add(new FiltersViewModel() { FilterName = item.ItemDescr, Itemcode = item.Itemcode, IfWeight = item.IfWeight, IsNew = item.IsNew == 1 ? true : false, IsChecked = false });
                    }
                    bin.FiltersEnabled = true;
                }
                else
                {
                    bin.FiltersEnabled = false;
                }
            }
            else
            {
                bin.Filters.Clear();
                bin.FiltersEnabled = false;
            }
            return true;

        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);

            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert, null);
            return false;
        }
    }
    /// <summary>
    /// Reruns a search for a history entry passed as the tap parameter. The search UI is closed and
    /// every result collection is cleared first, so no stale suggestions or items remain while the
    /// new results load.
    /// </summary>
    private async void ShowPersonalSearchItem(object sender, TappedEventArgs e)
    {
        try
        {
            string entry = e.Parameter as string;
            bin.IsListEmpty = false;
            bin.IsBusy = true;
            SearchEntry.Unfocus();
            SearchBorder.IsVisible = false;
            bin.IsSearching = false;
            bin.FilterSelected = "";
            bin.CountOfFiltersSelected = 0;
            bin.SearchResults.Clear();
            bin.ItemSearchResults.Clear();
            bin.CategoriesResults.Clear();
            bin.PopularResults.Clear();
            bin.YouMeanResults.Clear();
            bin.PersonalSearchHistoryVisible = false;
            _canEdit = false;
            // Sorting, item list and page are reset to their defaults. The list component drops to
            // ZIndex 0 and the border shrinks (180 on iOS, 160 elsewhere) until the load succeeds.
            ComboBoxSorting.SelectedIndex = 0;
            bin.Items.Clear();
            ShowPageItems = 1;
            ItemsListComponent.ZIndex = 0;
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                DravolioBorder.HeightRequest = 180d;
            }
            else { DravolioBorder.HeightRequest = 160d; }
            // A fresh contract is built rather than the old one being changed: the entry goes in
            // Itemcode, ItemDescr is "0", and IfWeight carries page 1.
            ItemContract = new ItemsCouponsDataContract() { IfWeight = ShowPageItems.ToString(), ItemDescr = "0", Itemcode = entry, PassKey = AppConstants.PassKey, Zip = AppConstants.ZipCode, Token = AppConstants.token256 };
            // On failure, editing stays disabled and the list component keeps ZIndex 0, because
            // only the success path and the catch block restore them.
            if (!await OnSearchV2(ItemContract))
            {
                bin.SearchItemEntry = "";
                if (bin.Items.Count <= 0)
                {
                    bin.FiltersEnabled = false;
                    HeaderGrid.IsVisible = false;
                }
                bin.IsSearching = false;
                bin.IsBusy = false;
                bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
                return;
            }
            HeaderGrid.HeightRequest = 120d;
            HeaderGrid.IsVisible = true;
            IsSearch = true;
            SearchHistoryManagerService.AddToHistory(entry.Trim()); //Προσθήκη στο ιστορικό μου
            // One entry is removed when the history grows past 10, so adding a single term keeps
            // the count at 10.
            if (SearchHistoryManagerService.GetSearchHistory().Count > 10)
            {
                SearchHistoryManagerService.RemoveFromHistory(SearchHistoryManagerService.GetSearchHistory().Last()); //Remove από το ιστορικό μου γιατί το στάνταρ είναι το πολύ 10
            }
            bin.SearchItemEntry = "";
            await SearchAllItemsForBrandsV2(ItemContract);
            ItemsList.ScrollTo(0, DXScrollToPosition.Start); //Το κάνει @Top
            ExpanderNalu.IsExpanded = true;
            FilterBtn.Opacity = 1d;
            // The basket is refreshed from the server only for logged-in non-BririLor users;
            // everyone else is synced against the basket already in memory.
            if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
            {
                await GetBasket(true);
            }

            await SyncItemsWithBasket(false);

            // Editing, ZIndex 1 and the taller border (200 on iOS, 230 elsewhere) are restored
            // only after the search, filters and basket sync have finished.
            bin.IsSearching = false;
            ItemsListComponent.ZIndex = 1;
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                DravolioBorder.HeightRequest = 200d;
            }
            else { DravolioBorder.HeightRequest = 230d; }
            _canEdit = true;
            bin.IsBusy = false;
            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
        }
        catch (Exception ex)
        {
            // The catch restores editing and clears busy and search state, so an exception never
            // leaves the screen locked in its loading state.
            AppConstants._firebaseCrashlyticsService.Log(ex);
            _canEdit = true;
            bin.SearchItemEntry = "";
            bin.IsSearching = false;
            bin.IsBusy = false;
            bin.IsListEmpty = !bin.IsBusy && !(bin.Items.Count > 0);
        }
    }
    /// <summary>
    /// Tap handler for the on-screen back control; it pops the page directly and skips the layered
    /// handling of the hardware back button.
    /// </summary>
    async private void OnBackPressed(object sender, TappedEventArgs e)
    {
        await Shell.Current.Navigation.PopAsync();
    }
    /// <summary>
    /// Handles the hardware back button by closing one layer at a time in a fixed order: filter
    /// sheet, then search panel, then item sheet, then the page. Every path returns true, which
    /// consumes the press, so the platform never performs its own back navigation here.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        // Once set, later presses are swallowed. The search and item branches clear it again,
        // while the filter branch and the final page pop leave it set.
        if (_isDismissed)
        {
            return true; // Prevent further execution if already dismissed
        }
        _isDismissed = true;

        if (isfilter)
        {
            isfilter = false;

            // iOS tablets show the filters as a Mopups popup, so it is popped; all other devices
            // close the bottom sheet through the navigation service. Neither call is awaited.
            if (DeviceInfo.Platform == DevicePlatform.iOS && DeviceInfo.Idiom == DeviceIdiom.Tablet)
            {
                MopupService.Instance.PopAsync();
            }
            else
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    AppConstants._bottomSheetNavigationService.GoBackAsync(); // Use the navigation service
                });
            }
            return true;
        }

        // Handle search state
        if (bin.IsSearching)
        {
            // Closing search hides the keyboard and empties every suggestion and result
            // collection, but the loaded item list is kept.
            KeyboardHelper.HideKeyboard();
            navigated = false;
            SearchEntry.Unfocus();
            bin.IsSearching = false;
            bin.FoundResults = false;
            bin.ItemSearchResults.Clear();
            bin.YouMeanResults.Clear();
            bin.PopularResults.Clear();
            bin.CategoriesResults.Clear();
            bin.SearchResults.Clear();
            _isDismissed = false;
            return true;
        }

        // Handle item tapped state
        if (_item_Tapped)
        {
            // Closing an item sheet also refreshes the basket for logged-in non-BririLor users and
            // resyncs the list, since quantities may have changed inside the sheet.
            _item_Tapped = false;
            Dispatcher.Dispatch(async () =>
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    AppConstants._bottomSheetNavigationService.GoBackAsync(); // Use the navigation service
                });
                if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                {
                    await GetBasket(true);
                }

                // Not awaited, so the dispatched lambda ends while the sync is still running.
                SyncItemsWithBasket(true);
            });
            _isDismissed = false;
            return true;
        }

        // The pop is queued on the dispatcher so this override can return before navigation
        // starts.
        Dispatcher.Dispatch(async () =>
        {
            await Shell.Current.Navigation.PopAsync();
        });
        return true;
    }
}
