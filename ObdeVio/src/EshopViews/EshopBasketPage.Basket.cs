/*
 * Each handler finds its basket line and changes it in memory. It posts the change to the e-shop
 * only when Online is true, then calls UpdateTotals, which recomputes the page's figures and
 * rewrites the saved basket. The local change never waits on the server's answer: Post turns any
 * failure into false after logging it. The bag choice is kept apart from the basket, under the
 * Preferences key "bag".
 */
using System.Collections.ObjectModel;
using DevExpress.Maui.Core;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;

namespace ObdeVio.EshopViews;

// The basket's handlers that the item and bag templates wire and no piece defines: +/-, chop, delete (with its
// animation), the item sheet and the bag count, over AppConstants.UserBasket (kept in Preferences "userlocal_basket"
// and, for an e-shop customer, on the server).
public partial class EshopBasketPage
{
    /// <summary>
    /// There are eleven labels. Index 0 means no bags and index n (1 to 10) means n bags, so a
    /// label's index is the saved bag count; only 1 uses the singular word.
    /// </summary>
    static readonly string[] Bags = new[] { "Δεν θέλω σακούλες" }.Concat(Enumerable.Range(1, 10).Select(i => i + (i == 1 ? " σακούλα" : " σακούλες"))).ToArray();
    EshopBasketViewModel Basket => (EshopBasketViewModel)BindingContext;
    /// <summary>
    /// Server posts happen only for a logged-in user who isn't logged in through BririLor; for
    /// anyone else, changes stay on the device.
    /// </summary>
    static bool Online => AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn;

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Because of ??=, each template is built once per page instance, and later appearances
        // reuse it.
        BasketList.ItemTemplate ??= new DataTemplate(CreateBasketItemView);
        BagsList.ItemTemplate ??= LoadDataTemplate();
        BagsList.ItemsSource = Bags;
        Basket.UserBasketItems = AppConstants.UserBasket;
        Basket.BagsCounter = Preferences.Get("bag", 0);
        UpdateTotals();
    }

    void UpdateTotals()
    {
        // Deleted lines carry Price 0, so summing every line gives the total of live lines only.
        // The count skips IfDeleted lines.
        Basket.UserTotalAmount = AppConstants.UserBasket.Sum(x => x.Price);
        Basket.CountOfItems = AppConstants.UserBasket.Count(x => !x.IfDeleted);
        Basket.IsBskEmpty = Basket.CountOfItems == 0;
        Basket.BasketMessage = Basket.IsBskEmpty ? "Το καλάθι σας είναι άδειο" : "";
        Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
    }

    /// <summary>
    /// Maps a button to its line through the Itemcode in CommandParameter. If two lines share a
    /// code, the first one is always the one changed; if nothing matches, the result is null.
    /// </summary>
    ItemViewModel Line(object sender) => AppConstants.UserBasket.FirstOrDefault(x => x.Itemcode == ((DXButtonBase)sender).CommandParameter?.ToString());

    private async void PlusClicked(object sender, EventArgs e)
    {
        var item = Line(sender);
        // Example with UserQty 2, OrderQty 1 and MaxQty 3: the test 3 > 3 fails, so the quantity
        // rises to 3. On the next tap, 4 > 3 holds and nothing changes.
        if (item == null || item.UserQty + item.OrderQty > item.MaxQty) return;
        item.UserQty += item.OrderQty;
        await QuantityChanged(item);
    }

    /// <summary>Down to nothing, the line stays greyed (IfDeleted) until the basket is synced, as the home and list pages do.</summary>
    private async void MinusClicked(object sender, EventArgs e)
    {
        var item = Line(sender);
        if (item == null || item.UserQty <= 0) return;
        // The result is clamped at zero. With UserQty 0.3 and OrderQty 0.5 it becomes 0 and takes
        // the delete branch below; with 1 and 0.5 it becomes 0.5 and the line is only repriced.
        item.UserQty = Math.Max(0, item.UserQty - item.OrderQty);
        if (item.UserQty > 0)
        {
            await QuantityChanged(item);
            return;
        }
        item.IfDeleted = true;
        // Zeroing Price keeps the line out of the total even though it stays in UserBasket.
        item.Price = 0;
        if (Online)
            await Post("DeleteEshopItemToBasket", new OrdersDataContract { Itemcode = item.Itemcode, OfferId = item.OfferID, PassKey = AppConstants.PassKey, PromoId = item.Id, Token = AppConstants.token256 });
        UpdateTotals();
    }

    async Task QuantityChanged(ItemViewModel item)
    {
        // Example: 1.5 × 4.00 gives a Price of 6.00, and AddEshopItemToBasket then receives this
        // line total as PosPrice. ApproxQty divides by ItemQty, or by 1 when ItemQty is null.
        item.Price = item.UserQty * item.PosPrice;
        if (item.IfShowItemQty)
            item.ApproxQty = item.UserQty / (item.ItemQty ?? 1);
        if (Online)
            await Post("AddEshopItemToBasket", new AddToBasketDataContract { Itemcode = item.Itemcode, OfferId = item.OfferID, PosPrice = item.Price, PromoId = item.Id, Qty = item.UserQty, Token = AppConstants.token256, InsertDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm"), SelectedChop = item.SelectedChop });
        UpdateTotals();
    }

    private async void SelectChopMethod(object sender, EventArgs e)
    {
        var item = Line(sender);
        if (item == null) return;
        // IsBusyLoadingChop disables the chop buttons while the post runs, so a second choice
        // can't start on top of it.
        item.IsBusyLoadingChop = true;
        // Content is the label text given in CreateChopButton, and the four comparisons below must
        // match those texts exactly. A known label leaves exactly one flag true; an unknown one
        // leaves all four false.
        item.SelectedChop = (string)((DXToggleButton)sender).Content;
        item.IfFetesSelected = item.SelectedChop == "Φέτες";
        item.IfPortionSelected = item.SelectedChop == "Μερίδα";
        item.IfSliceSelected = item.SelectedChop == "Κομμάτι";
        item.IfGratedSelected = item.SelectedChop == "Τριμμένο";
        if (Online)
            await Post("UpdateBasketChop", new AddToBasketDataContract { PassKey = AppConstants.PassKey, Token = AppConstants.token256, OfferId = item.OfferID, SelectedChop = item.SelectedChop, PromoId = item.Id, Itemcode = item.Itemcode });
        item.IsBusyLoadingChop = false;
        UpdateTotals();
    }

    /// <summary>The delete button starts the line's deleting animation; DeleteCompleted takes the line out.</summary>
    private void RemoveItemFromBasket(object sender, TappedEventArgs e)
    {
        // Checking IsDeleting makes a second tap during the animation do nothing.
        if (e.Parameter is ItemViewModel item && !item.IsDeleting)
            item.IsDeleting = true;
    }

    private async void DeleteCompleted(object sender, EventArgs e)
    {
        // The sender's BindingContext is the line. The IsDeleting test skips completions for lines
        // that are not being deleted.
        if ((sender as BindableObject)?.BindingContext is not ItemViewModel item || !item.IsDeleting) return;
        if (Online)
            await Post("DeleteEshopItemToBasket", new OrdersDataContract { Itemcode = item.Itemcode, OfferId = item.OfferID, PassKey = AppConstants.PassKey, PromoId = item.Id, Token = AppConstants.token256 });
        // Clearing IsDeleting also stops the animation through its binding. Unlike MinusClicked,
        // this path removes the line from UserBasket entirely.
        item.IsDeleting = false;
        item.IfDeleted = true;
        item.UserQty = 0;
        AppConstants.UserBasket.Remove(item);
        UpdateTotals();
    }

    private void ItemTapped(object sender, TappedEventArgs e)
    {
        // Totals are recomputed and the basket resaved each time the sheet closes.
        if (e.Parameter is ItemViewModel item)
            AppConstants._bottomSheetNavigationService.NavigateToAsync(new ItemViewBottomSheet(item.Itemcode), null, null, sheet => sheet.Closing += (_, _) => UpdateTotals());
    }

    private void SelectBagCount(object sender, EventArgs e)
    {
        // The label's position in Bags is the saved count: "3 σακούλες" gives 3. An unknown label
        // leaves both the preference and BagsCounter unchanged.
        var index = Array.IndexOf(Bags, ((DXButtonBase)sender).CommandParameter?.ToString());
        if (index < 0) return;
        Preferences.Set("bag", index);
        Basket.BagsCounter = index;
    }

    static async Task<bool> Post<T>(string endpoint, T data)
    {
        try
        {
            // Returns true only when the reply deserializes to true. Any exception, from the
            // network or from parsing, is logged and returns false.
            var response = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + endpoint, Singleton<JSonHandler>.Instance.Serialize(data));
            return Singleton<JSonHandler>.Instance.Deserialize<bool>(response);
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return false;
        }
    }
}
