/*
 * Keeps the list's rows and AppConstants.UserBasket consistent. The rows read quantities, prices
 * and chop choices from the basket. The plus and minus buttons change a row and pass it to
 * BasketChanged, which updates the basket, the server (for an e-shop customer only, LoggedIn
 * without BririLorLoggedIn) and the "userlocal_basket" preference, then refreshes the badge. The
 * item sheet and the filter popup set guard flags that the page's OnAppearing resets.
 */
using System.Collections.ObjectModel;
using DevExpress.Maui.Core;
using Mopups.Services;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;

namespace ObdeVio.EshopViews;

// The list's basket (+/-, the basket's quantities on the rows), the item sheet and the filter button, which the other
// pieces call or the XAML wires but none defines; written after MainPage's equivalents over this page's items.
public partial class ItemsListPage
{
    /// <summary>Shows the basket's quantities and chop options on the listed items, drops emptied lines, keeps the basket.</summary>
    public async Task SyncItemsWithBasket(bool fromStart = false)
    {
        try
        {
            foreach (var item in bin.Items)
            {
                // Rows and basket lines are matched by Itemcode; a row with no line gets quantity
                // 0 and its PosPrice.
                var inBasket = AppConstants.UserBasket.FirstOrDefault(x => x.Itemcode == item.Itemcode);
                item.UserQty = inBasket?.UserQty ?? 0;
                item.Price = inBasket != null ? inBasket.Price : item.PosPrice;
                if (item.IfShowItemQty)
                    item.ApproxQty = item.UserQty / (item.ItemQty ?? 1);
                if (item.IfWeight && item.IfWeightChop == true)
                {
                    // With no basket line, the chop is empty and all four choice flags turn false.
                    item.SelectedChop = inBasket?.SelectedChop ?? "";
                    item.IfFetesSelected = item.SelectedChop == "Φέτες";
                    item.IfPortionSelected = item.SelectedChop == "Μερίδα";
                    item.IfSliceSelected = item.SelectedChop == "Κομμάτι";
                    item.IfGratedSelected = item.SelectedChop == "Τριμμένο";
                }
            }
            // The emptied lines are copied with ToList first, because removing from the basket
            // while enumerating it would fail.
            foreach (var emptied in AppConstants.UserBasket.Where(x => x.UserQty <= 0).ToList())
            {
                AppConstants.UserBasket.Remove(emptied);
                if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                    await DeleteFromBasket(emptied);
            }
            // The basket is stored after each sync, even when nothing changed.
            Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
            UpdateBadge();
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            UpdateBadge();
        }
    }

    public void RestartChopQueue()
    {
        // Each call disposes the previous sources and creates new ones, so any later work gets
        // sources that have not been cancelled.
        chopCancellationTokenSource?.Dispose();
        chopCancellationTokenSource = new CancellationTokenSource();
        FavCancellationTokenSource?.Dispose();
        FavCancellationTokenSource = new CancellationTokenSource();
    }

    Task<bool> GetCategories() => EshopCategoryListPage.LoadCategories();

    private async void PlusClicked(object sender, EventArgs e)
    {
        var found = bin.Items.FirstOrDefault(x => x.Itemcode == ((DXButton)sender).CommandParameter?.ToString());
        try
        {
            if (found == null) return;
            // A guest with no postal code is shown the zip popup once. The add does not wait for a
            // code and continues below.
            if (!AppConstants.LoggedIn && string.IsNullOrEmpty(AppConstants.ZipCode) && !IfZipAsked)
            {
                zip = true;
                IfZipAsked = true;
                await MopupService.Instance.PushAsync(new ZipCodeEntryPopUp());
            }
            // The step must fit under MaxQty. For example, with MaxQty 10 and OrderQty 1, a
            // UserQty of 9 goes to 10, and a further press is refused.
            if (found.UserQty + found.OrderQty > found.MaxQty) return;
            // A weighed item with chop options needs a real choice, not the "Τρόπος κοπής"
            // placeholder or empty.
            if (found.IfWeight && found.IfWeightChop == true && (found.SelectedChop == "Τρόπος κοπής" || string.IsNullOrEmpty(found.SelectedChop)))
            {
                customDisplayAlert.Show("", "Επιλέξτε τρόπο κοπής", "", "OK", DismissCustomDisplayAlert, null);
                return;
            }
            found.UserQty += found.OrderQty;
            await BasketChanged(found);
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    private async void MinusClicked(object sender, EventArgs e)
    {
        var found = bin.Items.FirstOrDefault(x => x.Itemcode == ((DXButton)sender).CommandParameter?.ToString());
        try
        {
            if (found == null || found.UserQty == 0) return;
            // The step down is floored at zero: a UserQty of 1 with OrderQty 2 becomes 0, which
            // BasketChanged treats as a removal.
            found.UserQty = Math.Max(0, found.UserQty - found.OrderQty);
            await BasketChanged(found);
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    /// <summary>Keeps a changed line in the basket (on the server too for an e-shop customer) and in Preferences.</summary>
    async Task BasketChanged(ItemViewModel found)
    {
        // The row's Price becomes the line total: a UserQty of 3 at a PosPrice of 1.20 gives 3.60.
        found.Price = found.UserQty * found.PosPrice;
        if (found.IfShowItemQty)
            found.ApproxQty = found.UserQty / (found.ItemQty ?? 1);
        var line = AppConstants.UserBasket.FirstOrDefault(x => x.Itemcode == found.Itemcode);
        bool online = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn;
        if (found.UserQty <= 0)
        {
            // The server call comes first, then the local basket. The returned bools are not
            // checked, so the local basket changes either way.
            if (online) await DeleteFromBasket(found);
            if (line != null) AppConstants.UserBasket.Remove(line);
        }
        else
        {
            if (online) await InsertIntoBasket(found);
            // A new line is the row object itself; an existing line gets its quantity, price and
            // chop copied.
            if (line == null) AppConstants.UserBasket.Add(found);
            else { line.UserQty = found.UserQty; line.Price = found.Price; line.SelectedChop = found.SelectedChop; }
        }
        Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
        UpdateBadge();
    }

    async Task<bool> InsertIntoBasket(ItemViewModel item)
    {
        // Sends the quantity, chop and a timestamp formatted "yyyy-MM-dd HH:mm", and returns the
        // server's bool.
        var data = new AddToBasketDataContract { Itemcode = item.Itemcode, OfferId = item.OfferID, PosPrice = item.Price, PromoId = item.Id, Qty = item.UserQty, Token = AppConstants.token256, InsertDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm"), SelectedChop = item.SelectedChop };
        var response = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "AddEshopItemToBasket", Singleton<JSonHandler>.Instance.Serialize(data));
        return Singleton<JSonHandler>.Instance.Deserialize<bool>(response);
    }

    async Task<bool> DeleteFromBasket(ItemViewModel item)
    {
        try
        {
            return await BasketService.DeleteLine(item);
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            // A failure is logged and returns false, so callers still remove the line locally.
            return false;
        }
    }

    /// <summary>Sends the device's basket to the customer's basket on the server, then reads it back.</summary>
    async Task<bool> InsertBasketFromCategories()
    {
        try
        {
            if (await BasketService.SendDeviceBasket())
                await GetBasket(false);
            return true;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return false;
        }
    }

    /// <summary>A tapped item opens its sheet; when the sheet closes the list shows the basket again.</summary>
    private void ItemTapped(object sender, TappedEventArgs e)
    {
        // navigated blocks a second sheet until the first one closes.
        if (e.Parameter is not ItemViewModel selected || navigated) return;
        navigated = true;
        _item_Tapped = true;
        var itemView = new ItemViewBottomSheet(selected.Itemcode);
        // The Closing handler resets both flags and syncs again, so any quantities changed
        // meanwhile show on the rows.
        AppConstants._bottomSheetNavigationService.NavigateToAsync(itemView, null, null, sheet =>
            sheet.Closing += async (_, _) =>
            {
                navigated = false;
                _item_Tapped = false;
                await SyncItemsWithBasket();
            });
    }

    /// <summary>The filter button: the brands, teams and extras of this list in the filter popup; FiltersTabDismiss reloads.</summary>
    private async void FilterTapped(object sender, EventArgs e)
    {
        // Nothing opens while a filter popup is already open or when the list has no filters.
        if (isfilter || bin.AllFilters.Count == 0) return;
        isfilter = true;
        // While the popup is open, a popup closing goes to FiltersTabDismiss instead of
        // PopUpPopped; OnAppearing subscribes PopUpPopped again.
        MopupService.Instance.Popped -= PopUpPopped;
        MopupService.Instance.Popped += FiltersTabDismiss;
        await MopupService.Instance.PushAsync(new NewFiltersPopUpTablet(bin, ItemContract, IsSearch));
    }
}
