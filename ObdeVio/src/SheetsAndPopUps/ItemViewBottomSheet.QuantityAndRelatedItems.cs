/*
 * Handles quantity changes for the sheet's suggested-items list and for its main quantity entry,
 * keeping each item, the shared AppConstants.UserBasket and the "userlocal_basket" preference in
 * step. When LoggedIn is true and BririLorLoggedIn is false, a change goes to the server through
 * InsertIntoBasket or DeleteFromBasket first, and the local basket follows that result; otherwise
 * only the local basket changes. A weighed item that needs a chop is blocked until one is chosen,
 * and EnqueueNotificationChop tells the user. The file also loads an item's recipes into
 * bin.ItemRecipes and leaves the sheet for brand or energy item lists, using the navigated flag to
 * block repeat taps. Most failures are logged to crash reporting rather than shown.
 */
using DevExpress.Maui.Controls;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.EshopViews;
using ObdeVio.Interfaces;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Plugin.Maui.BottomSheet;
using System.Collections.ObjectModel;
using Entry = Microsoft.Maui.Controls.Entry;

namespace ObdeVio.SheetsAndPopUps;

public partial class ItemViewBottomSheet : Plugin.Maui.BottomSheet.BottomSheet
{
    #region UserQty Manipulation


    /// <summary>
    /// The button's CommandParameter holds an Itemcode, which is looked up in bin.SuggestedItems; a
    /// code with no match does nothing.
    /// </summary>
    private async void PlusClicked_List(object sender, EventArgs e)
    {
        try
        {
            var item = ((DevExpress.Maui.Core.DXButton)sender);
            var found = bin.SuggestedItems.Where(x => x.Itemcode == item.CommandParameter.ToString()).FirstOrDefault();
            if (found != null)
            {
                // The check runs before the add, so it stops a click only when one more step would
                // overshoot. With UserQty 9, OrderQty 1 and MaxQty 10, 10 > 10 is false and the
                // quantity becomes 10; at 10, 11 > 10 returns.
                if (found.UserQty + found.OrderQty > found.MaxQty)
                {
                    return;
                }
                if (found.IfWeight)
                {
                    if (found.IfWeightChop == true)
                    {
                        // A chop counts as unset when SelectedChop is null, empty or equal to the
                        // fixed text compared here; the quantity then stays unchanged.
                        if (found.SelectedChop == "Τρόπος κοπής" || found.SelectedChop == null || found.SelectedChop == "")
                        {
                            await EnqueueNotificationChop(found.Itemcode);
                            return;
                        }
                    }

                    // The quantity moves by OrderQty, and Price is recomputed from the total. With
                    // UserQty 0.5, OrderQty 0.5 and PosPrice 8, UserQty becomes 1.0 and Price 8.
                    found.UserQty += found.OrderQty;
                    found.Price = found.UserQty * found.PosPrice;
                    if (found.IfShowItemQty == true)
                    {
                        // ApproxQty is the count of pieces: UserQty 1.5 with ItemQty 0.5 gives 3,
                        // and a null ItemQty divides by 1.
                        found.ApproxQty = found.UserQty / (found.ItemQty ?? 1);
                    }

                }
                else
                {
                    found.UserQty += found.OrderQty;
                    found.Price = found.UserQty * found.PosPrice;
                }
                // For a logged-in user the local basket changes only after InsertIntoBasket
                // reports success.
                if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
                {
                    if (await InsertIntoBasket(found))
                    {
                        // Analytics events are sent only when the item first enters the basket,
                        // not on later increments.
                        if (!AppConstants.UserBasket.Any(x => x.Itemcode == found.Itemcode))
                        {
                            AppConstants.UserBasket.Add(found);
                            var param = new Dictionary<string, string>()
                     {
                            { "Itemcode", found.Itemcode },
                            { "Quantity", found.UserQty.ToString() }
                     };
                            AppConstants._firebaseAnalytics.Log("add_to_basket", param);

                            AppConstants.FaceBookAnalytics.LogEventAsync(FacebookAppEventFactory.CreateAddToCartEvent(
                                new List<FacebookContentItem>()
                                {
                           new FacebookContentItem()
                                  {
                                id = found.Itemcode,
                                quantity = found.UserQty
                                  }
                                }
                                ));
                        }
                        else
                        {
                            // An entry with this Itemcode is already in the basket, so its
                            // quantity and price are brought up to date in place.
                            var exists = AppConstants.UserBasket.Where(x => x.Itemcode == found.Itemcode).FirstOrDefault();
                            exists.UserQty = found.UserQty;
                            exists.Price = found.Price;
                        }
                    }
                }
                else
                {
                    // A guest basket is changed locally with no server call.
                    if (!AppConstants.UserBasket.Any(x => x.Itemcode == found.Itemcode))
                    {
                        AppConstants.UserBasket.Add(found);
                    }
                    else
                    {
                        var exists = AppConstants.UserBasket.Where(x => x.Itemcode == found.Itemcode).FirstOrDefault();
                        exists.UserQty = found.UserQty;
                        exists.Price = found.Price;
                    }
                }
                // The basket is saved after every change to a found item, even when the server
                // insert failed, so the saved copy matches the local basket.
                Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<ItemViewModel>>(AppConstants.UserBasket));
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }

    }
    /// <summary>
    /// Lowers a suggested item by one OrderQty step and keeps the basket in step; when the quantity
    /// reaches zero the item is removed instead of updated.
    /// </summary>
    private async void MinusClicked_List(object sender, EventArgs e)
    {
        try
        {
            var item = ((DevExpress.Maui.Core.DXButton)sender);
            var found = bin.SuggestedItems.Where(x => x.Itemcode == item.CommandParameter.ToString()).FirstOrDefault();
            if (found != null)
            {
                // An item already at zero is left alone, so no removal runs twice.
                if (found.UserQty == 0) { return; }
                if (found.IfWeight)
                {

                    if (found.IfWeightChop == true)
                    {
                       
                        if (found.SelectedChop == "Τρόπος κοπής" || found.SelectedChop == null || found.SelectedChop == "")
                        {
                            await EnqueueNotificationChop(found.Itemcode);
                            return;
                        }
                    }

                    // The chop check above runs before this line, so a weighed item with no chop
                    // cannot be lowered either.
                    found.UserQty -= found.OrderQty;
                    found.Price = found.UserQty * found.PosPrice;
                    if (found.IfShowItemQty == true)
                    {
                        found.ApproxQty = found.UserQty / (found.ItemQty ?? 1);
                    }
                }
                else
                {
                    found.UserQty = found.UserQty - found.OrderQty;
                    found.Price = found.UserQty * found.PosPrice;
                }
                // A step larger than what remains is clamped. With UserQty 0.3 and OrderQty 0.5
                // the result of -0.2 becomes 0, and the item leaves the basket.
                if (found.UserQty <= 0)
                {
                    found.UserQty = 0;
                    if (found.IfWeight)
                    {
                        // Clearing the chop and its flags means a later increase runs into the
                        // chop check again.
                        if (found.IfWeightChop == true)
                        {
                            found.SelectedChop = "";
                            found.IfFetesSelected = false;
                            found.IfPortionSelected = false;
                            found.IfSliceSelected = false;
                            found.IfGratedSelected = false;
                        }

                    }
                    if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
                    {
                        // A logged-in user's entry is removed locally only after the server delete
                        // succeeds.
                        if (await DeleteFromBasket(found))
                        {

                            AppConstants.UserBasket.Remove(AppConstants.UserBasket.Where(x => x.Itemcode == found.Itemcode).FirstOrDefault());
                        }
                    }
                    else
                    {
                        AppConstants.UserBasket.Remove(AppConstants.UserBasket.Where(x => x.Itemcode == found.Itemcode).FirstOrDefault());
                    }
                    Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<ItemViewModel>>(AppConstants.UserBasket));
                    // The return skips the update branch below, since the item is no longer in the
                    // basket.
                    return;
                }
                else
                {
                    // A lower but positive quantity is also sent through InsertIntoBasket; after
                    // success the local entry is updated, or added if it is missing.
                    if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
                    {
                        if (await InsertIntoBasket(found))
                        {
                            var fi = AppConstants.UserBasket.Where(x => x.Itemcode == found.Itemcode).FirstOrDefault();
                            if (fi != null)
                            {
                                fi.UserQty = found.UserQty;
                                fi.Price = found.Price;
                            }
                            else
                            {
                                AppConstants.UserBasket.Add(found);
                            }
                        }
                    }
                    else
                    {
                        // For a guest only an existing entry is updated; a missing one is not
                        // added here.
                        if (AppConstants.UserBasket.Any(x => x.Itemcode == found.Itemcode))
                        {
                            var exists = AppConstants.UserBasket.Where(x => x.Itemcode == found.Itemcode).FirstOrDefault();
                            exists.UserQty = found.UserQty;
                            exists.Price = found.Price;
                        }
                    }
                    Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<ItemViewModel>>(AppConstants.UserBasket));


                }
            }
        }
        catch (Exception ex)
        {

            AppConstants._firebaseCrashlyticsService.Log(ex);
        }

    }
    /// <summary>
    /// Focusing the quantity entry blanks its text so a new value can be typed, and marks the
    /// keyboard as shown.
    /// </summary>
    void Entry_Focused(object sender, FocusEventArgs e)
    {
        try
        {
            var _entry = (Entry)sender;
            _entry.Text = "";
            _isKeyboardVisible = true;
            _entry.Focus();
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }
    /// <summary>
    /// Applies a typed quantity to bin.CurrentItem, capped at MaxQty, and adds, updates or removes
    /// its basket entry to match.
    /// </summary>
    async void Entry_Completed(object sender, EventArgs e)
    {
        try
        {
            _isediting = false;
            // isCompleted stays true while the entry is handled and is set back to false at the
            // end, after a failed insert and in the catch.
            isCompleted = true;
            KeyboardHelper.HideKeyboard();
            KeyboardHelper.UnfocusAllEntries(null, this, null);
            // QtyEntry.Text is parsed by TryParseDecimalString and becomes the item's new quantity
            // before any check runs.
            bin.CurrentItem.UserQty = TryParseDecimalString(QtyEntry.Text);
            if (bin.CurrentItem.IfWeight == true)
            {
                if (bin.CurrentItem.IfWeightChop == true)
                {
                    // With no chop chosen for a weighed item, the quantity and the entry text go
                    // back to 0, and nothing is sent or saved.
                    if (bin.CurrentItem.SelectedChop == "Τρόπος κοπής" || bin.CurrentItem.SelectedChop == null || bin.CurrentItem.SelectedChop == "")
                    {
                        bin.CurrentItem.UserQty = 0;
                        QtyEntry.Text = bin.CurrentItem.UserQty.ToString();
                        await EnqueueNotificationChop(bin.CurrentItem.Itemcode);
                        return;
                    }
                }
            }
            // Typed values are capped: with MaxQty 5, typing 7 gives 5.
            if (bin.CurrentItem.UserQty >= bin.CurrentItem.MaxQty)
            {
                bin.CurrentItem.UserQty = bin.CurrentItem.MaxQty;
            }
            bin.CurrentItem.Price = bin.CurrentItem.UserQty * bin.CurrentItem.PosPrice;

            if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
            {
                if (bin.CurrentItem.UserQty > 0)
                {
                    // If the server insert fails, the method returns before the local basket or
                    // the saved preference changes.
                    if (await InsertIntoBasket(bin.CurrentItem) == false)
                    {
                        isCompleted = false;
                        return;
                    }
                    if (AppConstants.UserBasket.Any(x => x.Itemcode == bin.CurrentItem.Itemcode) == false)
                    {
                        AppConstants.UserBasket.Add(bin.CurrentItem);
                    }
                    else
                    {
                        var exists = AppConstants.UserBasket.Where(x => x.Itemcode == bin.CurrentItem.Itemcode).FirstOrDefault();
                        exists.UserQty = bin.CurrentItem.UserQty;
                        exists.Price = bin.CurrentItem.Price;
                        // Unlike the list buttons, this path also copies the chop choice and its
                        // index into the existing entry.
                        exists.SelectedChop = bin.CurrentItem.SelectedChop;
                        exists.SelectedChopIndex = bin.CurrentItem.SelectedChopIndex;
                    }

                }
                else
                {
                    // A zero quantity marks the entry IfDeleted and deletes it on the server; the
                    // local entry is removed whatever that call returns.
                    var exists = AppConstants.UserBasket.Where(x => x.Itemcode == bin.CurrentItem.Itemcode).FirstOrDefault();
                    if (exists != null)
                    {
                        exists.IfDeleted = true;
                        await DeleteFromBasket(exists);
                        AppConstants.UserBasket.Remove(exists);
                    }
                }
                Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<ItemViewModel>>(AppConstants.UserBasket));
            }
            else
            {
                // Guest path: the same add, update or remove, but local only.
                if (bin.CurrentItem.UserQty > 0)
                {
                    if (AppConstants.UserBasket.Any(x => x.Itemcode == bin.CurrentItem.Itemcode) == false)
                    {
                        AppConstants.UserBasket.Add(bin.CurrentItem);
                    }
                    else
                    {
                        var exists = AppConstants.UserBasket.Where(x => x.Itemcode == bin.CurrentItem.Itemcode).FirstOrDefault();
                        exists.UserQty = bin.CurrentItem.UserQty;
                        exists.Price = bin.CurrentItem.Price;
                        exists.SelectedChop = bin.CurrentItem.SelectedChop;
                        exists.SelectedChopIndex = bin.CurrentItem.SelectedChopIndex;
                    }

                }
                else
                {
                    // When no entry exists, Remove is given null, finds nothing and leaves the
                    // basket unchanged.
                    AppConstants.UserBasket.Remove(AppConstants.UserBasket.Where(x => x.Itemcode == bin.CurrentItem.Itemcode).FirstOrDefault());


                }
                Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<ItemViewModel>>(AppConstants.UserBasket));
            }
            isCompleted = false;
        }
        catch (Exception ex)
        {
            // The basket is saved even after an exception, so changes made before the failure are
            // kept.
            Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<ItemViewModel>>(AppConstants.UserBasket));
            AppConstants._firebaseCrashlyticsService.Log(ex);
            isCompleted = false;
        }
    }
    #endregion
    #region Item Recipes
    /// <summary>
    /// Fills bin.ItemRecipes with the recipes the server returns for an item code. It returns true
    /// on any parsed response, including an empty one, and false on a null response or an
    /// exception.
    /// </summary>
    private async Task<bool> GetRecipes(string itemcode)
    {
        try
        {
            // Clearing first means a failed or empty request never leaves another item's recipes
            // on screen.
            bin.ItemRecipes.Clear();


            ObdeVio.DataContracts.ItemsCouponsDataContract contract = new ObdeVio.DataContracts.ItemsCouponsDataContract()
            {
                Itemcode = itemcode,
                PassKey = AppConstants.PassKey
            };
            // The request posts an ItemsCouponsDataContract holding only the item code and
            // PassKey, serialized to JSON, to the recipes action of the shop controller.
            var json = await global::ObdeVio.Data.LorvitixWebClient.Client
                 .ExecPostCallJson(AppConstants.EshopCtrl + "ShowAllRecipesFromItemcode",
                 Singleton<JSonHandler>.Instance.Serialize<ObdeVio.DataContracts.ItemsCouponsDataContract>(contract));
            var List = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ObdeVio.DataContracts.ReturnRecipeItemsDataContract>>(json);
            // A null result gives false, while an empty list gives true with an empty collection.
            if (List != null)
            {
                if (List.Count > 0)
                {
                    foreach (var item in List)
                    {
                        // HasImage is false when Photo1 contains "youtube". The Easy, Medium and
                        // Hard flags come from substring matches on Difficulty, so a value
                        // matching none leaves all three false.
                        bin.ItemRecipes.Add(new ObdeVio.ViewModels.RecipeViewModel()
                        {
                            ItemCode = item.RecipeID.ToString(),
                            RecipeTitle = item.RecipeDescription,
                            Dificulty = item.Difficulty,
                            Image = item.Photo1,
                            Duration = item.Duration,
                            Portions = item.Portions,
                            PortionType = item.PortionType,
                            DurationType = item.DurationType,
                            Tip = item.Tip,
                            HasImage = !item.Photo1.Contains("youtube"),
                            Easy = item.Difficulty.Contains("Εύκολη"),
                            Medium = item.Difficulty.Contains("Μέτρια"),
                            Hard = item.Difficulty.Contains("Δύσκολη")
                        });

                    }
                    return true;
                }
                else
                {
                    bin.ItemRecipes.Clear();
                    return true;
                }
            }
            else
            {
                bin.ItemRecipes.Clear();
                return false;
            }
        }
        catch (Exception ex)
        {
            bin.ItemRecipes.Clear();
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return false;
        }
    }

    #endregion

    #region Brand Item Screen

    /// <summary>
    /// Opens an item list for the current item's brand after closing this sheet.
    /// </summary>
    private async void ShowAllBrand(object sender, TappedEventArgs e)
    {
        try
        {
            // The navigated flag lets only the first tap through; this method resets it only in
            // its catch.
            if (navigated == false)
            {
                navigated = true;

                // The tap's parameter must be a SelectedItemViewModel; for any other value nothing
                // is pushed.
                var param = e.Parameter as SelectedItemViewModel;
                if (param != null)
                {
                    ObdeVio.DataContracts.ItemsCouponsDataContract contract = new ObdeVio.DataContracts.ItemsCouponsDataContract()
                    {
                        IfWeight = "1",
                        ItemDescr = "0",
                        Itemcode = param.CurrentItem.BrandNameDesciption,
                        PassKey = AppConstants.PassKey,
                        Zip = AppConstants.ZipCode,
                        Token = AppConstants.token256,
                    };
                    // StopQueue and the sheet's closing run on the main thread, and the
                    // GoBackAsync task is not awaited.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        StopQueue();
                        _ = AppConstants._bottomSheetNavigationService.GoBackAsync();
    
                    });
                    
                    // The brand description is both the request's Itemcode and the list page's
                    // title argument.
                    await Shell.Current.Navigation.PushAsync(new ItemsListPage(contract, false, param.CurrentItem.BrandNameDesciption, true,false));
                    
                }
            }
        }
        catch (Exception ex)
        {
            // Clearing the flag after a failure lets the user tap again.
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
    }
    #endregion

    #region Energy Category
    /// <summary>
    /// Opens an item list for the current item's energy value after closing this sheet, guarded by
    /// the same navigated flag as the brand list.
    /// </summary>
    private async void ShowAllEnergy(object sender, TappedEventArgs e)
    {
        try
        {
            if (navigated == false)
            {
                navigated = true;
                var param = e.Parameter as SelectedItemViewModel;
                if (param != null)
                {
                    // The energy value is read from bin.CurrentItem.isEnergy, not from the tap
                    // parameter, and is null when that text can't be parsed.
                    ObdeVio.DataContracts.ItemsCouponsDataContract contract = new ObdeVio.DataContracts.ItemsCouponsDataContract()
                    {
                        IfWeight = "1",
                        ItemDescr = "0",
                        Itemcode = ExtractEnergyValue(bin.CurrentItem.isEnergy),
                        PassKey = AppConstants.PassKey,
                        Zip = AppConstants.ZipCode,
                        Token = AppConstants.token256,
                    };
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        StopQueue();
                        _ = AppConstants._bottomSheetNavigationService.GoBackAsync();
                       
                    });
                    
                    // This list uses OfferDescr as its title, and its last two flags are the
                    // reverse of the brand list's.
                    await Shell.Current.Navigation.PushAsync(new ItemsListPage(contract, false, param.CurrentItem.OfferDescr, false, true));
                }
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
    }
    /// <summary>
    /// Returns the "energy" query value of an absolute URL; a query such as ?energy=12&amp;x=1
    /// gives "12", and the value is null when the key is absent.
    /// </summary>
    public static string ExtractEnergyValue(string url)
    {
        try
        {
            // The Uri constructor throws for null or relative text, and the catch turns that into
            // a null result.
            Uri uri = new Uri(url);

            // Parse the query parameters
            var query = System.Web.HttpUtility.ParseQueryString(uri.Query);

            // Retrieve the energy value
            return query["energy"];
        }
        catch (Exception)
        {
            return null;
        }

    }
    #endregion
}
