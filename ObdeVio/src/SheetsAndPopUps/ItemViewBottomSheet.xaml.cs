/*
 * Main half of the item bottom sheet: it loads the selected item and drives its quantity controls.
 * Loading happens in two steps: the appearing-animation begin loads the item and fills the
 * quantity entry, and the animation end loads related items and recipes. After that, _Inits is
 * cleared so typed quantities start syncing. The plus and minus buttons change UserQty in OrderQty
 * steps, recompute Price, and sync the basket to the server for logged-in non-BririLorLoggedIn
 * users before updating AppConstants.UserBasket and Preferences. Tapping a suggested item reloads
 * the same sheet for that item. The basket server calls are shared with the other half of the
 * class.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui.Controls.Shapes;
using ObdeVio.CustomControls;
using Microsoft.Maui.Storage;
using System.Linq;
using System.Threading;
using System.Collections.Concurrent;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Graphics;
using ObdeVio.Data;
using ObdeVio.ViewModels;
using System.Globalization;
using ObdeVio.DataContracts;
using Microsoft.Maui.Layouts;
using ObdeVio.Services;
using ObdeVio.Models;
using Plugin.Maui.BottomSheet;
using DevExpress.Maui.Controls;

namespace ObdeVio.SheetsAndPopUps;

public partial class ItemViewBottomSheet : Plugin.Maui.BottomSheet.BottomSheet
{
    /// <summary>
    /// Binding context for the whole sheet; every handler reads and writes the current item through
    /// it.
    /// </summary>
    SelectedItemViewModel bin = new SelectedItemViewModel();

    bool navigated = false;
    
    /// <summary>
    /// Starts true so QtyEntry_TextChanged ignores the text written during loading; it is cleared
    /// once loading finishes or fails.
    /// </summary>
    bool _Inits = true;
    /// <summary>
    /// Re-entry guard for CloseSheet, reset when the sheet appears.
    /// </summary>
    bool executes = false;
    string ItemCode = "";
    bool _isediting = false;
    bool isCompleted = false;
    /// <summary>
    /// Set while the plus or minus buttons run, because they rewrite QtyEntry.Text and would
    /// otherwise trigger a second basket sync from the text handler.
    /// </summary>
    bool _plus_minus_clicked = false;
    bool _userTouched = false;
    bool _isKeyboardVisible = false;
    bool _isDisposed = false;
    /// <summary>
    /// Token sources for the two notification loops; StopQueue cancels them and RestartChopQueue
    /// replaces them.
    /// </summary>
    private CancellationTokenSource chopCancellationTokenSource = new CancellationTokenSource();
    private CancellationTokenSource FavCancellationTokenSource = new CancellationTokenSource();

    /// <summary>
    /// The item code is only stored here; loading waits for the appearing animation. IsBusy stays
    /// true until loading completes or fails.
    /// </summary>
    public ItemViewBottomSheet(string _itemcode = "")
	{
		InitializeComponent();

        bin.IsBusy = true;
        ItemCode = _itemcode;
        this.BindingContext = bin;
	}

    private async void OnAppearingAnimationBegin(object sender, EventArgs e)
    {
        try
        {
            // Fresh token sources and cleared guards make a reused sheet instance behave like a
            // new one.
            RestartChopQueue();
            _userTouched = false;
            executes = false;
            navigated = false;

            // When the item cannot be loaded, the busy state is cleared and the rest of loading is
            // skipped. OnAppearingAnimationEnd then sees no current item, if none was set.
            if (!await LoadItemSelected(ItemCode))
            {
                bin.IsBusy = false;
                return;
            }

            // Piece items show whole numbers; weight items show up to two decimals. Example: 2
            // becomes "2" and 1.5 becomes "1.5", both formatted with the current culture's
            // separator.
            if (!bin.CurrentItem.IfWeight)
            {
                QtyEntry.Text = string.Format("{0:0}", bin.CurrentItem.UserQty);
            }
            else
            {
                QtyEntry.Text = string.Format("{0:0.##}", bin.CurrentItem.UserQty);
            }


            if (bin.CurrentItem.IfShowItemQty == true)
            {
                // The approximate piece count is the weight divided by one piece's weight, with a
                // null ItemQty treated as 1. Example: UserQty 1.2 and ItemQty 0.4 give ApproxQty
                // 3.
                bin.CurrentItem.ApproxQty = bin.CurrentItem.UserQty / bin.CurrentItem.ItemQty.GetValueOrDefault(1);
            }


        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            bin.IsBusy = false;
        }
    }

    /// <summary>
    /// Second loading step: it runs only if the first step produced an item, and it clears the busy
    /// state once related items and recipes are in.
    /// </summary>
    private async void OnAppearingAnimationEnd(object sender, EventArgs e)
    {
        try
        {
            if (bin.CurrentItem != null)
            {
                await LoadItems(ItemCode);

                await GetRecipes(ItemCode);

                bin.IsBusy = false;
            }

            // Cleared even when the item did not load, so the quantity entry is never left muted.
            _Inits = false;
        }
        catch (Exception ex)
        {
            _Inits = false;
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    /// <summary>
    /// Parses a typed quantity regardless of which separator the user typed. Null, empty, "0" and
    /// unparseable text all give 0.
    /// </summary>
    public decimal TryParseDecimalString(string decimalString)
    {
        try
        {
            if (string.IsNullOrEmpty(decimalString) || decimalString == "0")
            {
                return 0;       
            }

            if (!string.IsNullOrEmpty(decimalString))
            {
                // The two replacements turn every '.' and every ',' into '.'. Example: "1,5" and
                // "1.5" both become "1.5" and parse as 1.5. "1.234,5" becomes "1.234.5", which
                // does not parse, so the result is 0.
                decimalString = decimalString.Replace(".", ",").Replace(",", ".");
            }

            // Invariant culture makes '.' the decimal separator no matter the device language.
            if (decimal.TryParse(decimalString, CultureInfo.InvariantCulture, out decimal _dec))
            {
                return _dec;
            }
            else
            {
                return 0;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return 0;
        }
    }

    /// <summary>
    /// Shows the tapped thumbnail as the main photo and highlights it. The photo is looked up by
    /// Position in ItemImages, so a null parameter or a missing position throws and is logged.
    /// </summary>
    private void ImageTapped(object sender, TappedEventArgs e)
    {
        try
        {

            var found = e.Parameter as ImageModel;

            bin.ImageIsTapped = true;

            // ImageIsTapped is true only while the photo is being switched and is set back to
            // false at the end of this handler.
            bin.CurrentPhoto = bin.ItemImages.Where(x => x.Position == found.Position).FirstOrDefault().PhotoData;

            // Every thumbnail's highlight is cleared first, so only the tapped one ends up
            // highlighted.
            foreach (var item in bin.ItemImages)
            {
                item.SelectedColor = Colors.Transparent;
            }

            bin.CurrentPhotoChanged = true;

            found.SelectedColor = Color.FromHex("#d8d8d8");

            bin.ImageIsTapped = false;

        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }


    /// <summary>
    /// Lowers the quantity by one OrderQty step. At zero the item leaves the basket; above zero the
    /// basket line is updated.
    /// </summary>
    private async void MinusClicked(object sender, EventArgs e)
    {
        try
        {
            // Muted first because this handler rewrites QtyEntry.Text, which raises
            // QtyEntry_TextChanged.
            _plus_minus_clicked = true;

            var item = bin.CurrentItem;

            if (item != null)
            {

                // Already at zero: nothing to subtract.
                if (item.UserQty == 0)
                {
                    _plus_minus_clicked = false;
                    return;
                }


                if (item.IfWeight == true)
                {

                    // A chopped weight item with no chop chosen ("Τρόπος κοπής" or empty) gets the
                    // chop reminder instead of a quantity change.
                    if (item.IfWeightChop == true)
                    {
                        if (item.SelectedChop == "Τρόπος κοπής" || string.IsNullOrEmpty(item.SelectedChop))
                        {
                            await EnqueueNotificationChop(item.Itemcode);
                            _plus_minus_clicked = false;
                            return;
                        }
                    }

                    // Example: UserQty 1.0, OrderQty 0.5 and PosPrice 8 give UserQty 0.5 and Price
                    // 4.
                    item.UserQty -= item.OrderQty;

                    item.Price = item.UserQty * item.PosPrice;

                    if (item.IfShowItemQty == true)
                    {
                        item.ApproxQty = item.UserQty / item.ItemQty.GetValueOrDefault(1);
                    }
                }
                else
                {
                    item.UserQty = item.UserQty - item.OrderQty;

                    item.Price = item.UserQty * item.PosPrice;
                }

                // Going below zero is clamped to 0, and the chop choice is cleared so the next add
                // asks for it again.
                if (item.UserQty <= 0)
                {
                    item.UserQty = 0;

                    if (item.IfWeight == true)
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

                    // Logged-in users lose the local line only after the server delete succeeds;
                    // guests lose it right away.
                    if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                    {
                        if (await DeleteFromBasket(item))
                        {
                            AppConstants.UserBasket.Remove(AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault());
                        }
                    }
                    else
                    {
                        AppConstants.UserBasket.Remove(AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault());
                    }

                    Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));

                    _plus_minus_clicked = false;

                    return;
                }
                else
                {
                    // For logged-in users a positive quantity is sent as an insert carrying the
                    // new absolute quantity, and the local line is updated or added only if the
                    // server accepts it. Guests only update a line that already exists.
                    if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                    {
                        if (await InsertIntoBasket(item))
                        {
                            var matching = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();

                            if (matching != null)
                            {
                                matching.UserQty = item.UserQty;

                                matching.Price = item.Price;
                            }
                            else
                            {
                                AppConstants.UserBasket.Add(item);
                            }
                        }
                    }
                    else if (AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode))
                    {
                        var matching = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();

                        matching.UserQty = item.UserQty;

                        matching.Price = item.Price;
                    }

                    Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));

                    // Writes the new quantity back to the entry in the same format as on load,
                    // while the text handler is still muted.
                    if (!bin.CurrentItem.IfWeight)
                    {
                        QtyEntry.Text = string.Format("{0:0}", bin.CurrentItem.UserQty);
                    }
                    else
                    {
                        QtyEntry.Text = string.Format("{0:0.##}", bin.CurrentItem.UserQty);
                    }
                }
            }

            _plus_minus_clicked = false;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            _plus_minus_clicked = false;
        }
    }

    /// <summary>
    /// Raises the quantity by one OrderQty step, up to MaxQty, and adds the item to the basket when
    /// it is new.
    /// </summary>
    private async void PlusClicked(object sender, EventArgs e)
    {
        try
        {
            _plus_minus_clicked=true;

            var item = bin.CurrentItem;

            if (item != null)
            {

                // The step is refused when it would exceed MaxQty. Example: with MaxQty 5 and
                // OrderQty 0.5, 4.5 can rise to 5, but 5 cannot rise further.
                if (item.UserQty + item.OrderQty > item.MaxQty)
                {
                    _plus_minus_clicked = false;
                    return;
                }

                if (item.IfWeight == true)
                {
                    if (item.IfWeightChop == true)
                    {
                        if (item.SelectedChop == "Τρόπος κοπής" || string.IsNullOrEmpty(item.SelectedChop))
                        {
                            await EnqueueNotificationChop(item.Itemcode);
                            _plus_minus_clicked = false;
                            return;
                        }
                    }

                    item.UserQty += item.OrderQty;

                    item.Price = item.UserQty * item.PosPrice;

                    if (item.IfShowItemQty == true)
                    {
                        item.ApproxQty = item.UserQty / item.ItemQty.GetValueOrDefault(1);
                    }
                }
                else
                {
                    item.UserQty += item.OrderQty;

                    item.Price = item.UserQty * item.PosPrice;
                }

                // Same server-first rule as MinusClicked. Analytics add-to-cart events are sent
                // only for lines that are new to the basket.
                if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                {
                    if (await InsertIntoBasket(item))
                    {
                        // A line that is new to the basket is the current item object itself, not
                        // a copy, so later edits to bin.CurrentItem show up in the basket
                        // directly.
                        if (!AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode))
                        {
                            AppConstants.UserBasket.Add(item);

                            Dictionary<string, string> parameters = new Dictionary<string, string>
                            {
                                { "Itemcode", item.Itemcode },
                                { "Quantity", item.UserQty.ToString() }
                            };

                            AppConstants._firebaseAnalytics.Log("add_to_basket", parameters);

                            List<FacebookContentItem> contentItems = new List<FacebookContentItem>()
                            {
                                new FacebookContentItem { id = item.Itemcode, quantity = item.UserQty }
                            };

                            AppConstants.FaceBookAnalytics.LogEventAsync(FacebookAppEventFactory.CreateAddToCartEvent(contentItems));
                        }
                        else
                        {
                            var matching = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();

                            matching.UserQty = item.UserQty;

                            matching.Price = item.Price;
                        }
                    }
                }
                else if (!AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode))
                {
                    AppConstants.UserBasket.Add(item);
                }
                else
                {
                    var matching = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();

                    matching.UserQty = item.UserQty;

                    matching.Price = item.Price;
                }

                // Persists and refreshes the entry on every path that passed the guards, even if
                // the server insert returned false.
                Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));

                if (!bin.CurrentItem.IfWeight)
                {
                    QtyEntry.Text = string.Format("{0:0}", bin.CurrentItem.UserQty);
                }
                else
                {
                    QtyEntry.Text = string.Format("{0:0.##}", bin.CurrentItem.UserQty);
                }
            }

            _plus_minus_clicked = false;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            _plus_minus_clicked=false;
        }
    }

    /// <summary>
    /// Reloads the sheet in place for a tapped suggested item, following the same steps as the two
    /// appearing-animation handlers combined.
    /// </summary>
    private async void ItemTapped(object sender, TappedEventArgs e)
    {
        try
        {
            RestartChopQueue();

            // Clearing ItemCode stops a later appearing-animation handler from reloading the
            // original item.
            ItemCode = "";

            // Muted so writing the new item's quantity into the entry does not sync the basket.
            _Inits = true;

            var found = e.Parameter as ItemViewModel;

            bin.IsBusy =true;

            if (!await LoadItemSelected(found.Itemcode))
            {
                bin.IsBusy = false;

                _Inits = false;
                return;
            }

            if (!bin.CurrentItem.IfWeight)
            {
                QtyEntry.Text = string.Format("{0:0}", bin.CurrentItem.UserQty);
            }
            else
            {
                QtyEntry.Text = string.Format("{0:0.##}", bin.CurrentItem.UserQty);
            }

            await LoadItems(found.Itemcode);

            await GetRecipes(found.Itemcode);

            // Returns the scroll position to the top so the new item's header is visible.
            await ScrollViewItem.ScrollToAsync(0, 0, false);

            bin.IsBusy=false;

            _Inits = false;

            // The binding context is set to the same instance again after the reload.
            this.BindingContext = bin;
        }
        catch (Exception ex)
        {
            _Inits = false;
            AppConstants._firebaseCrashlyticsService.Log(ex);
            bin.IsBusy = false;
        }
    }

    /// <summary>
    /// Sends an absolute quantity for one basket line and returns the service's boolean answer. A
    /// null item gives false without a call.
    /// </summary>
    private async Task<bool> InsertIntoBasket(ItemViewModel item)
    {
        AddToBasketDataContract input = new AddToBasketDataContract();

        try
        {
            if(item==null)
            {
                return false;
            }

            // PosPrice is filled from item.Price, which is the line total, not the unit price.
            // InsertDate is device local time in the "yyyy-MM-dd HH:mm" format.
            input = new AddToBasketDataContract()
            {
                Itemcode = item.Itemcode,
                OfferId = item.OfferID,
                PosPrice = item.Price,
                PromoId = item.Id,
                Qty = item.UserQty,
                Token = AppConstants.token256,
                InsertDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                SelectedChop = item.SelectedChop,
            };           

            // A false reply returns false silently; only exceptions show the alert.
            string jsonResponse = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "AddEshopItemToBasket", Singleton<JSonHandler>.Instance.Serialize(input));

            bool output = Singleton<JSonHandler>.Instance.Deserialize<bool>(jsonResponse);

            if (output == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);

            // Callers just see false, while the user sees a retry alert.
            customDisplayAlert.Show("Κάτι πήγε στραβά με την διαδικασία", "Δοκιμάστε ξανά", "", "OK", OnDismissAlert);

            return false;
        }
    }

    /// <summary>
    /// Asks the server to remove one basket line, and sends the remove-from-cart analytics only on
    /// success. A null item throws and is handled by the catch, which shows the alert.
    /// </summary>
    private async Task<bool> DeleteFromBasket(ItemViewModel item)
    {
        try
        {
            // The delete request sends Qty and PosPrice as 0 and identifies the line by Itemcode,
            // OfferId and PromoId.
            OrdersDataContract input = new OrdersDataContract()
            {
                Itemcode = item.Itemcode,
                OfferId = item.OfferID,
                PassKey = AppConstants.PassKey,
                PromoId = item.Id,
                Qty = 0,
                PosPrice = 0,
                Token = AppConstants.token256
            };

            string jsonResponse = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "DeleteEshopItemToBasket", Singleton<JSonHandler>.Instance.Serialize(input));

            bool output = Singleton<JSonHandler>.Instance.Deserialize<bool>(jsonResponse);

            if (output == true)
            {
                // When called from MinusClicked, UserQty has already been clamped to 0, so the
                // logged Quantity is "0".
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    { "Itemcode", item.Itemcode },
                    { "Quantity", item.UserQty.ToString() }
                };
                AppConstants._firebaseAnalytics.Log("remove_from_basket", parameters);

                List<FacebookContentItem> contentItems = new List<FacebookContentItem>()
                {
                    new FacebookContentItem { id = item.Itemcode, quantity = 0 }
                };

                AppConstants.FaceBookAnalytics.LogEventAsync(FacebookAppEventFactory.CreateRemoveFromCartEvent(contentItems));

                return true;
            }
            else
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);

            customDisplayAlert.Show("Κάτι πήγε στραβά με την διαδικασία", "Δοκιμάστε ξανά", "", "OK", OnDismissAlert);

            return false;
        }
    }

    /// <summary>
    /// Toggles favorite state for the sheet's main item, sending "DEL" when it is currently a
    /// favorite. The flag changes only after the server replies.
    /// </summary>
    private async void IsFavorite(object sender, EventArgs e)
    {
        OrdersDataContract input = new OrdersDataContract();

        try
        {
            var btn = (DXButton)sender;

            if (btn is not null)
            {
                // The CommandParameter is expected to be the sheet's SelectedItemViewModel; a
                // parameter of another type gives null and the next line throws into the catch.
                var xx = btn.CommandParameter as SelectedItemViewModel;

                if(xx.CurrentItem.IfFavorite == true)
                {
                    input = new OrdersDataContract()
                    {
                        Itemcode = xx.CurrentItem.Itemcode,
                        PassKey = AppConstants.PassKey,
                        Status = "DEL",
                        Token = AppConstants.token256
                    };
                }
                else
                {
                    input = new OrdersDataContract()
                    {
                        Itemcode = xx.CurrentItem.Itemcode,
                        PassKey = AppConstants.PassKey,
                        Token = AppConstants.token256
                    };
                }

                string jsonResponse = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "InsertFavoriteProduct", Singleton<JSonHandler>.Instance.Serialize(input));

                BooleanAnswerDataContract output = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(jsonResponse);

                // Both outcomes flip IfFavorite, so the flag toggles whenever a reply is parsed,
                // whatever IfOkFromService says.
                if (output.IfOkFromService == true)
                {
                    if (xx.CurrentItem.IfFavorite == true)
                    {
                        xx.CurrentItem.IfFavorite=false;
                    }
                    else
                    {
                        xx.CurrentItem.IfFavorite = true;
                    }
                }
                else
                {
                    if (xx.CurrentItem.IfFavorite == true)
                    {
                        xx.CurrentItem.IfFavorite=false;
                    }
                    else
                    {
                        xx.CurrentItem.IfFavorite = true;
                    }
                }
            }
        }
        catch(Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
        
    }  
}
