/*
 * Keeps the home page's item list (binHome.Items) and the shared basket AppConstants.UserBasket in
 * step as the user presses plus and minus, and fetches search proposals. PlusClicked and
 * MinusClicked change an item's quantity by its OrderQty step and recompute Price as UserQty times
 * PosPrice. For a session that is LoggedIn but not BririLorLoggedIn, they then send the change to
 * the server through InsertIntoBasket or DeleteFromBasket before updating the basket entry.
 * SyncItemsWithBasket works the other way: it copies basket quantities and cut choices onto the
 * list and resets every list item that has no basket entry. After a change the basket is
 * serialized to the "userlocal_basket" preference and UpdateBadge refreshes the badge.
 */
using System.Collections.ObjectModel;
using DevExpress.Maui.Core;
using FFImageLoading.Maui;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;
using Microsoft.Maui.Devices;
using Mopups.Services;
using Newtonsoft.Json;
using Plugin.BottomSheet;
using PanCardView;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
    /// <summary>
    /// Declared async void, so callers cannot await it; its exceptions are caught inside. The steps
    /// run in order: reset stale list items, copy basket values onto the list, reset items not in
    /// the basket, then drop basket entries with no quantity.
    /// </summary>
    public async void SyncItemsWithBasket()
    {
        try
        {
            // This first pass only touches list items that still show a quantity but have no
            // basket entry with the same Itemcode. They go back to unit price and zero quantity.
            foreach (var item in binHome.Items.Where(x => x.UserQty != 0))
            {
                if (AppConstants.UserBasket.Where(a => a.Itemcode == item.Itemcode).FirstOrDefault() == null)
                {
                    item.Price = 1 * item.PosPrice;
                    item.UserQty = 0;
                    // UserQty was just set to 0, so this gives 0. A missing ItemQty counts as 1
                    // for the division.
                    if(item.IfShowItemQty)
                        item.ApproxQty = item.UserQty / (item.ItemQty ?? 1);

                    if(item.IfWeight)
                    {
                        // The cut is only cleared when IfWeightChop is true. Weight items without
                        // cuts keep their SelectedChop.
                        if(item.IfWeightChop == true)
                        {
                            item.SelectedChop = "";
                            item.IfFetesSelected = false;
                            item.IfPortionSelected = false;
                            item.IfSliceSelected = false;
                            item.IfGratedSelected = false;
                        }
                    }
                }
            }
            // With a non-empty basket, each entry is matched to a list item by Itemcode. Entries
            // with no match in the list are skipped.
            if (AppConstants.UserBasket.Count > 0)
            {
                foreach (var item in AppConstants.UserBasket)
                {

                    // If the list holds duplicate Itemcodes, only the first match is updated.
                    var found = binHome.Items.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();
                    if (found != null)
                    {
                        found.UserQty = item.UserQty;
                        // The stored basket price is copied as it is, not recomputed from
                        // PosPrice.
                        found.Price = item.Price;

                        if (found.IfShowItemQty)
                            found.ApproxQty = found.UserQty / (found.ItemQty ?? 1);

                        if (found.IfWeight)
                        {
                            if (found.IfWeightChop == true)
                            {
                                // All four flags are cleared first so that at most one is set
                                // below. A SelectedChop that matches none of the four names leaves
                                // every flag false and keeps the list item's old SelectedChop.
                                found.IfFetesSelected = false;
                                found.IfPortionSelected = false;
                                found.IfSliceSelected = false;
                                found.IfGratedSelected = false;

                                if (item.SelectedChop == "Φέτες")
                                {
                                    found.SelectedChop = item.SelectedChop;
                                    found.IfFetesSelected = true;
                                }
                                else if (item.SelectedChop == "Μερίδα")
                                {
                                    found.SelectedChop = item.SelectedChop;
                                    found.IfPortionSelected = true;
                                }
                                else if (item.SelectedChop == "Κομμάτι")
                                {
                                    found.SelectedChop = item.SelectedChop;
                                    found.IfSliceSelected = true;
                                }
                                else if (item.SelectedChop == "Τριμμένο")
                                {
                                    found.SelectedChop = item.SelectedChop;
                                    found.IfGratedSelected = true;
                                }                              
                            }
                        }

                    }
                }

                // ToList takes a snapshot of every list item whose Itemcode is absent from the
                // basket, whatever its quantity, and resets it. Here ApproxQty is set to 0
                // directly.
                foreach (var item in binHome.Items.Where(x => AppConstants.UserBasket.All(b => b.Itemcode != x.Itemcode)).ToList())
                {
                    item.Price = 1 * item.PosPrice;
                    item.UserQty = 0;

                    if (item.IfShowItemQty)
                        item.ApproxQty = 0;

                    if (item.IfWeight)
                    {
                        if (item.IfWeightChop == true)
                        {
                            item.SelectedChop = "";
                            item.IfFetesSelected = false;
                            item.IfPortionSelected = false;
                            item.IfSliceSelected = false;
                            item.IfGratedSelected = false;
                        }
                    }
                }

                // The entries with zero or negative quantity are gathered into a separate list
                // first, because removing from UserBasket while enumerating it would throw.
                var objectsToRemove = AppConstants.UserBasket.Where(item => item.UserQty <= 0).ToList();

                foreach (var objToRemove in objectsToRemove)
                {
                    AppConstants.UserBasket.Remove(objToRemove);

                    // The server copy is deleted under the same session condition used by plus and
                    // minus. The result is ignored and the local entry is already removed either
                    // way.
                    if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                        await DeleteFromBasket(objToRemove);
                }
            }
            else
            {
                // With an empty basket, every list item goes back to unit price and zero quantity.
                foreach (var item in binHome.Items)
                {
                    item.Price = 1 * item.PosPrice;
                    item.UserQty = 0;

                    if (item.IfShowItemQty)
                        item.ApproxQty = item.UserQty / (item.ItemQty ?? 1);

                    if (item.IfWeight)
                    {
                        if (item.IfWeightChop == true)
                        {
                            item.SelectedChop = "";
                            item.IfFetesSelected = false;
                            item.IfPortionSelected = false;
                            item.IfSliceSelected = false;
                            item.IfGratedSelected = false;
                        }
                    }
                }
            }

            // The basket is saved only when the whole sync succeeds.
            Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<ItemViewModel>>(AppConstants.UserBasket));
            UpdateBadge();
        }
        catch(Exception ex)
        {
            // On failure the basket is not saved, but the badge is still refreshed from whatever
            // state UserBasket reached.
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
            UpdateBadge();
        }
    }

    /// <summary>
    /// The pressed button's CommandParameter carries the Itemcode that locates the list item.
    /// </summary>
    private async void PlusClicked(object sender, EventArgs e)
    {
        var item = (DXButton)sender;
        var found = binHome.Items.Where(x => x.Itemcode == item.CommandParameter.ToString()).FirstOrDefault();

        try
        { 
            if (found != null)
            {
                // A guest with no zip code is asked once per page, because IfZipAsked blocks later
                // prompts. Adding continues after the popup is pushed.
                if (!AppConstants.LoggedIn && string.IsNullOrEmpty(AppConstants.ZipCode) && !IfZipAsked)
                {
                    zip = true;
                    IfZipAsked = true;

                    await MopupService.Instance.PushAsync(new ZipCodeEntryPopUp());
                }

                // Refuses a step that would pass MaxQty. Example: UserQty 4, OrderQty 1, MaxQty 5
                // gives 5, which is not above 5, so it goes to 5; on the next press 6 is above 5,
                // so it returns.
                if (found.UserQty + found.OrderQty > found.MaxQty)
                    return;

                if (found.IfWeight)
                {
                    if(found.IfWeightChop == true)
                    {
                        // A weight item that needs a cut, with none chosen (empty or equal to the
                        // prompt text), shows a notification and changes nothing.
                        if(found.SelectedChop == "Τρόπος κοπής" || string.IsNullOrEmpty(found.SelectedChop))
                        {
                            await EnqueueNotificationChop(found.Itemcode);
                            return;
                        }
                    }

                    found.UserQty += found.OrderQty; 
                    // Price is the running total. Example: UserQty 4 plus OrderQty 2 gives 6, and
                    // at PosPrice 3 that is Price 18.
                    found.Price = found.UserQty * found.PosPrice;

                    if (found.IfShowItemQty)
                        found.ApproxQty = found.UserQty / (found.ItemQty ?? 1);
                }
                else
                {
                    found.UserQty += found.OrderQty;
                    found.Price = found.UserQty * found.PosPrice;
                }


                // Only a LoggedIn session that is not BririLorLoggedIn is mirrored to the server.
                // Other sessions update the basket locally only.
                if (!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn == true)
                {
                    if (!await InsertIntoBasket(found))
                    {
                        // A rejected or failed server insert undoes the step so the screen matches
                        // the server. Returning here skips the basket update and the save.
                        found.UserQty -= found.OrderQty;
                        found.Price = found.UserQty * found.PosPrice;
                        if (found.IfWeight && found.IfShowItemQty)
                            found.ApproxQty = found.UserQty / (found.ItemQty ?? 1);
                        return;
                    }

                    // On the first addition the list item object itself goes into the basket and
                    // add_to_basket is logged to both analytics services. Later presses copy
                    // quantity and price onto the existing entry.
                    if (!AppConstants.UserBasket.Any(x => x.Itemcode == found.Itemcode))
                    {
                        AppConstants.UserBasket.Add(found);

                        var analyticsData1 = new Dictionary<string, string>
                        {
                            { "Itemcode", found.Itemcode },
                            { "Quantity", found.UserQty.ToString() }
                        };
                        AppConstants._firebaseAnalytics.Log("add_to_basket", analyticsData1);

                        AppConstants.FaceBookAnalytics.LogEventAsync(FacebookAppEventFactory.CreateAddToCartEvent(new List<FacebookContentItem>
                        {
                            new FacebookContentItem { id = found.Itemcode, quantity = found.UserQty }
                        }));
                    }
                    else
                    {
                        var fi = AppConstants.UserBasket.Where(x => x.Itemcode == found.Itemcode).FirstOrDefault();
                        fi.UserQty = found.UserQty;
                        fi.Price = found.Price;
                    }
                }
                else
                {
                    // Guest and BririLor sessions follow the same first-add and update rules as
                    // above but make no server call, so nothing can be rolled back.
                    if (!AppConstants.UserBasket.Any(x => x.Itemcode == found.Itemcode))
                    {
                        var analyticsData1 = new Dictionary<string, string>
                        {
                            { "Itemcode", found.Itemcode },
                            { "Quantity", found.UserQty.ToString() }
                        };
                        AppConstants._firebaseAnalytics.Log("add_to_basket", analyticsData1);

                        AppConstants.FaceBookAnalytics.LogEventAsync(FacebookAppEventFactory.CreateAddToCartEvent(new List<FacebookContentItem>
                        {
                            new FacebookContentItem { id = found.Itemcode, quantity = found.UserQty  }
                        }));
                        AppConstants.UserBasket.Add(found);
                    }
                    else
                    {
                        var bin = AppConstants.UserBasket.Where(x => x.Itemcode == found.Itemcode).FirstOrDefault();
                        bin.UserQty = found.UserQty;
                        bin.Price = found.Price;
                    }
                }
                // The basket is persisted and the badge refreshed only on the paths that completed
                // a step.
                Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<ItemViewModel>>(AppConstants.UserBasket));
                UpdateBadge();
            }

        }
        catch (Exception ex)
        {
            // Unlike SyncItemsWithBasket, the badge is not refreshed after an error here.
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
    }

    /// <summary>
    /// Returns true only when the server answers with a JSON true. The item's Id is sent as
    /// PromoId, alongside OfferID, PassKey and the session token.
    /// </summary>
    private async Task<bool> DeleteFromBasket(ItemViewModel item)
    {
        try
        {
            var data = new OrdersDataContract
            {
                Itemcode = item.Itemcode,
                OfferId = item.OfferID,
                PassKey = AppConstants.PassKey,
                PromoId = item.Id,
                Token = AppConstants.token256
            };

            // The action name is appended to the AppConstants.EshopCtrl prefix, and the reply body
            // is read as a single bool.
            var response = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "DeleteEshopItemToBasket", Singleton<JSonHandler>.Instance.Serialize(data));
            var result = Singleton<JSonHandler>.Instance.Deserialize<bool>(response);

            if (result == true)
            {
                var analyticsData1 = new Dictionary<string, string>
                {
                    { "Itemcode", item.Itemcode },
                    { "Quantity", item.UserQty.ToString() }
                };
                AppConstants._firebaseAnalytics.Log("remove_from_basket", analyticsData1);

                // The removal event reports quantity 0, while the Firebase event reports the
                // item's UserQty at the time of the call.
                AppConstants.FaceBookAnalytics.LogEventAsync(FacebookAppEventFactory.CreateRemoveFromCartEvent(new List<FacebookContentItem>
                    {
                        new FacebookContentItem { id = item.Itemcode, quantity = 0 }
                    }));

                return true;
            }
            return false;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;

            // The alert is shown only when an exception occurs. A plain false reply returns false
            // without telling the user.
            customDisplayAlert.Show("Υπήρξε σφάλμα με την διαγραφή του προϊόντος", "", "", "OK", OnDismissAlert);
            return false;
        }
    }

    /// <summary>
    /// Mirrors PlusClicked: it steps the quantity down by OrderQty, and at zero or below it removes
    /// the item from the basket instead of updating it.
    /// </summary>
    private async void MinusClicked(object sender, EventArgs e)
    {
        var item = (DXButton)sender;
        var found = binHome.Items.Where(x => x.Itemcode == item.CommandParameter.ToString()).FirstOrDefault();

        try
        {
            if (found != null)
            {
                // An item with nothing in the basket cannot go lower.
                if (found.UserQty == 0)
                    return;

                if (found.IfWeight)
                {
                    if (found.IfWeightChop == true)
                    {
                        // Even a decrease needs a chosen cut for cut-based weight items, the same
                        // check as in PlusClicked.
                        if (found.SelectedChop == "Τρόπος κοπής" || string.IsNullOrEmpty(found.SelectedChop))
                        {
                            await EnqueueNotificationChop(found.Itemcode);
                            return;
                        }
                    }

                    found.UserQty -= found.OrderQty;
                    found.Price = found.UserQty * found.PosPrice;
                    if (found.IfShowItemQty)
                        found.ApproxQty = found.UserQty / (found.ItemQty ?? 1);
                }
                else
                {
                    found.UserQty = found.UserQty - found.OrderQty;
                    found.Price = found.UserQty * found.PosPrice;
                }
                

                // The quantity is clamped at 0. Example: UserQty 1 minus OrderQty 2 gives -1,
                // which becomes 0. The item is then marked IfDeleted and its cut cleared.
                if( found.UserQty <= 0)
                {
                    found.UserQty = 0;
                    found.IfDeleted = true;

                    if (found.IfWeight)
                    {
                        if (found.IfWeightChop == true)
                        {
                            found.SelectedChop = "";
                            found.IfFetesSelected = false;
                            found.IfPortionSelected = false;
                            found.IfSliceSelected = false;
                            found.IfGratedSelected = false;
                        }
                    }

                    // The basket entry is looked up before the server call. The server result is
                    // ignored and the local entry is removed regardless; if no entry matched,
                    // Remove gets null and just returns false.
                    var deleteitem = AppConstants.UserBasket.Where(x => x.Itemcode == found.Itemcode).FirstOrDefault();

                    if (!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn == true)
                        await DeleteFromBasket(found);

                    AppConstants.UserBasket.Remove(deleteitem);

                    Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<ItemViewModel>>(AppConstants.UserBasket));
                }
                else
                {
                    // Here the InsertIntoBasket result is ignored. Unlike PlusClicked, a failed
                    // server update does not roll back the decrease.
                    if (!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn == true)
                         await InsertIntoBasket(found);

                    // A decrease only updates an existing basket entry and never adds one.
                    if (AppConstants.UserBasket.Any(x => x.Itemcode == found.Itemcode))
                    {
                        var current = AppConstants.UserBasket.Where(x => x.Itemcode == found.Itemcode).FirstOrDefault();
                        current.UserQty = found.UserQty;
                        current.Price = found.Price;
                    }
                }

                Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<ItemViewModel>>(AppConstants.UserBasket));
                UpdateBadge();
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;

        }
    }

    /// <summary>
    /// Sends the absolute quantity (UserQty) and the current total Price as PosPrice, not the step,
    /// along with the chosen cut and a local timestamp in "yyyy-MM-dd HH:mm" form. A null item, a
    /// false reply or an exception all give false.
    /// </summary>
    private async Task<bool> InsertIntoBasket(ItemViewModel item)
    {
        try
        {
            if (item == null)
                return false;

            var data = new AddToBasketDataContract()
            {
                Itemcode = item.Itemcode,
                OfferId = item.OfferID,
                PosPrice = item.Price,
                PromoId = item.Id,
                Qty = item.UserQty,
                Token = AppConstants.token256,
                InsertDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                SelectedChop = item.SelectedChop
            };

            var response = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "AddEshopItemToBasket", Singleton<JSonHandler>.Instance.Serialize(data));

            var result = Singleton<JSonHandler>.Instance.Deserialize<bool>(response);

            if (result == true)
            {
                return true;
            }

            return false;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;

            return false;
        }
    }

    /// <summary>
    /// Queries the server with the search field's text as Itemcode. A non-empty reply clears all
    /// five result collections and refills SearchResults. An empty or null reply returns false and
    /// leaves earlier results in place.
    /// </summary>
    private async Task<bool> SearchResultsProposals()
    {
        try
        {
            var data = new ItemsCouponsDataContract
            {
                IfWeight = "1",
                ItemDescr = "0",
                Itemcode = SearchEntry.SearchText,
                PassKey = AppConstants.PassKey,
                Zip = AppConstants.ZipCode,
                Token = AppConstants.token256
            };

            var response = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "SearchProposals", Singleton<JSonHandler>.Instance.Serialize(data));

            var results = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoCouponDataContract>>(response);

            if (results != null && results.Count > 0)
            {
                binHome.ItemSearchResults.Clear();
                binHome.YouMeanResults.Clear();
                binHome.PopularResults.Clear();
                binHome.CategoriesResults.Clear();
                binHome.SearchResults.Clear();

                foreach (var item in results)
                {
                    decimal StartPrice = 0;
                    decimal PosPrice = 0;

                    // The two Replace calls turn every dot and comma into a dot before an
                    // invariant-culture parse, so "12,50" becomes 12.50. A value using both
                    // separators, such as "1.234,50", becomes "1.234.50", fails to parse, and
                    // leaves the price at 0.
                    if (!string.IsNullOrEmpty(item.StartPrice))
                        decimal.TryParse(item.StartPrice.Replace('.', ',').Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture, out StartPrice);
                    if (!string.IsNullOrEmpty(item.PosPrice))
                        decimal.TryParse(item.PosPrice.Replace('.', ',').Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture, out PosPrice);
                    
                    // Only the listed fields are filled. Quantity, price and cut fields keep their
                    // defaults until a sync or button press sets them.
                    binHome.SearchResults.Add(new ItemViewModel
                    {
                        Id = item.Id,
                        PosPrice = PosPrice,
                        DetailDescription = item.DetailDescription,
                        Discount = item.Discount,
                        AmountWithCoupon = item.AmountWithCoupon,
                        ItemDescr = item.ItemDescr,
                        ItemDescrLink = item.ItemDescrLink,
                        MetaDescription = item.Meta_Description,
                        ExtraInfo = item.ExtraInfo,
                        Type = item.Type,
                        Itemcode = item.Itemcode,
                        IfHasQty = item.IfHasQty,
                        IfShowItemQty = item.ifShowItemQty,
                        StartPrice = StartPrice,
                        PhotoData = item.PhotoData
                    });
                }
                // True tells the caller that SearchResults now holds this query's proposals.
                return true;
            }

            return false;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
            // An error also marks the search as having found nothing.
            binHome.FoundResults = false;
            return false;
        }
    }
}
