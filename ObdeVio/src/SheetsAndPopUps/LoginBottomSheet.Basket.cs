/*
 * Keeps the user's shopping basket in step between the server, device preferences and the shared
 * AppConstants.UserBasket collection. GetBasket fetches the server basket and reloads the copy
 * saved under "userlocal_basket". It then merges each server entry into that copy by Itemcode,
 * adding new lines, raising quantities, refreshing chop selections and dropping entries whose Id
 * is 0. For a logged-in user, lines flagged IfDeleted are removed on the server through
 * DeleteFromBasket and then locally; the result is written back to preferences before
 * InsertBasketFromCategories may push it up. SetBasketNotActive is a separate single call that
 * reports whether the getBSActivity service accepted the given model.
 */
using CommunityToolkit.Maui.Core.Extensions;
using DevExpress.Maui.Core;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace ObdeVio.SheetsAndPopUps;

public partial class LoginBottomSheet : Mopups.Pages.PopupPage
{
	/// <summary>
	/// Returns true when the basket was merged or the server reply needed no action, and false only
	/// when an exception was caught. IfCallBasket decides whether the merged basket is then sent on
	/// through InsertBasketFromCategories.
	/// </summary>
	public async Task<bool> GetBasket(bool IfCallBasket)
	{
        try
        {
            // The request carries only the pass key and the 256 token, so the server picks the
            // basket from those credentials.
            OrdersCouponsDataContract getalleshopitemsbasket = new OrdersCouponsDataContract()
            {
                PassKey = AppConstants.PassKey,
                Token = AppConstants.token256
            };
            string CatResponse = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetAllEshopItemsBasket"
                , Singleton<JSonHandler>.Instance.Serialize(getalleshopitemsbasket));

            // Each reply entry is one basket line, and the first entry also carries the service
            // status (IfOkFromService, ServiceResponse) for the whole reply.
            ObservableCollection<PromoDataContract> promosList = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(CatResponse);
            
            // Count is tested first so that promosList[0] is only read when at least one entry
            // exists.
            if (promosList.Count > 0 && promosList[0].IfOkFromService)
            {
                if (promosList[0].IfOkFromService)
                {
                    // When nothing is stored, the empty default leaves the AppConstants.UserBasket
                    // already in memory as the base for the merge. Otherwise it is replaced
                    // wholesale by the stored copy.
                    string user_basket = Preferences.Get("userlocal_basket","");
                    if (!string.IsNullOrEmpty(user_basket))
                    {
                        AppConstants.UserBasket = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemViewModel>>(user_basket);
                        //Reset chop flags for weight items when loading from storage
                        foreach (var storedItem in AppConstants.UserBasket)
                        {
                            // The four Selected flags are rebuilt from the SelectedChop text so
                            // that at most one is true. If the text matches none of the four
                            // labels, all four stay false.
                            if (storedItem.IfWeightChop == true)
                            {
                                // Reset all flags
                                storedItem.IfFetesSelected = false;
                                storedItem.IfPortionSelected = false;
                                storedItem.IfSliceSelected = false;
                                storedItem.IfGratedSelected = false;
                                
                                // Set appropriate flag based on SelectedChop
                                if (storedItem.SelectedChop == "Φέτες")
                                    storedItem.IfFetesSelected = true;
                                else if (storedItem.SelectedChop == "Μερίδα")
                                    storedItem.IfPortionSelected = true;
                                else if (storedItem.SelectedChop == "Κομμάτι")
                                    storedItem.IfSliceSelected = true;
                                else if (storedItem.SelectedChop == "Τριμμένο")
                                    storedItem.IfGratedSelected = true;
                            }
                        }
                    }
                    foreach (var item in promosList)
                    {
                        // A non-zero Id marks a live line to add or update, while Id 0 means the
                        // server wants the line with this Itemcode removed locally.
                        if (item.Id != 0)
                        {
                            //dhmioyrgia basket user local
                            bool ifExistInBasket = AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode);
                            // Matching is by Itemcode alone, so a server line whose code is
                            // already in the local basket never creates a second entry.
                            if (!ifExistInBasket)
                            {

                                // Nullable service values fall back to defaults here. Price is
                                // UserQty times PosPrice, or 0 if either is null; for example,
                                // UserQty 2 and PosPrice 1.5 give Price 3.0. IfWeightChop is true
                                // if any one of the four chop options is true, so ifSlice true
                                // with the rest null still gives true. IfDiscount is false when
                                // the discount text holds the marker word in lower or upper case,
                                // and IfLogged is true only for a logged-in user without the
                                // BririLor login.
                                ItemViewModel ItemToPut = new ItemViewModel()
                                {
                                    Id = item.Id,
                                    DetailDescription = item.DetailDescription,
                                    Discount = item.Discount,
                                    AmountWithCoupon = item.AmountWithCoupon,
                                    ItemDescr = item.ItemDescr,
                                    ItemDescrLink = item.ItemDescrLink,
                                    MetaDescription = item.Meta_Description,
                                    IfFavorite = item.ifFavorite ?? true,
                                    ExtraInfo = item.ExtraInfo,
                                    IfHasQty = item.IfHasQty,
                                    IFPackage = item.IFPackage,
                                    IfShowItemQty = item.ifShowItemQty,
                                    IfWeight = item.IfWeight ?? true,
                                    isEnergy = item.isEnergy,
                                    UserQty = item.UserQty ?? 0,
                                    Price = (item.UserQty * item.PosPrice) ?? 0,
                                    SelectedChop = item.SelectedChop,
                                    ifGrated = item.ifGrated ?? false,
                                    IfSlice = item.ifSlice ?? false,
                                    IfFetes = item.ifFetes ?? false,
                                    IfPortion = item.ifPortion ?? false,
                                    IfWeightChop = item.ifFetes == true || item.ifPortion == true || item.ifSlice == true || item.ifGrated == true,
                                    IsBio = item.isBio,
                                    isGlutenFree = item.isGlutenFree,
                                    isHouseHold = item.isHouseHold,
                                    isVegan = item.isVegan,
                                    IsLowPriceFromSupplier = item.IsLowPriceFromSupplier,
                                    IsElveLor = item.IsElveLor ?? false,
                                    Itemcode = item.Itemcode,
                                    ItemQty = item.ItemQty ?? 0,
                                    ItemVolume = item.ItemVolume,
                                    LateOrder = item.LateOrder,
                                    OrderQty = item.OrderQty ?? 0,
                                    MaxQty = item.MaxQty ?? 0,
                                    PosPrice = item.PosPrice ?? 0,
                                    PageTitle = item.Page_Title,
                                    Point = item.Point,
                                    StartPrice = item.StartPrice ?? 0,
                                    StartPrItemVolume = item.StartPrItemVolume,
                                    UserAmount = item.UserAmount ?? 0,
                                    IfDiscount= item.Discount.Contains("μόνο") || item.Discount.Contains("ΜΟΝΟ") ? false : true, //FLAG FOR BASKET ITEM 
                                    IfLogged = AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false, //FLAG FOR BASKET ITEM  
                                    OfferCategoryDescr = item.OfferCategoryDescr,
                                    OfferID = item.OfferID,
                                    OfferDescr = item.OfferDescr,
                                    BrandNameDesciption = item.BrandNameDesciption ,
                                    BrandNameLink = item.BrandNameLink, 
                                    CouponCondition = item.CouponCondition,
                                    CouponCountPerCustomer = item.CouponCountPerCustomer,
                                    CouponTeam = item.CouponTeam,
                                    CouponDescr = item.CouponDescr,
                                    CouponDiscount = item.CouponDiscount,
                                    CouponID = item.CouponID,
                                    CouponDiscountKategory = item.CouponDiscountKategory,
                                    CouponToDate = item.CouponToDate,
                                    PhotoData = item.PhotoData,
                                    PhotoLink  = item.PhotoLink,
                                    PhotoLink2 = item.PhotoLink2,
                                    PhotoLink3 = item.PhotoLink3,
                                    PhotoLink4 = item.PhotoLink4,
                                    PhotoLink5 = item.PhotoLink5,
                                    PhotoLink6 = item.PhotoLink6,
                                    SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm")
                                };
                                
                                //Set chop flags for weight items from service data
                                if (ItemToPut.IfWeightChop == true)
                                {
                                    // Reset all flags first
                                    ItemToPut.IfFetesSelected = false;
                                    // Same rule as for stored lines: SelectedChop from the service
                                    // picks the single Selected flag, and unknown text leaves all
                                    // four false.
                                    ItemToPut.IfPortionSelected = false;
                                    ItemToPut.IfSliceSelected = false;
                                    ItemToPut.IfGratedSelected = false;
                                    
                                    // Set appropriate flag based on SelectedChop from service
                                    if (item.SelectedChop == "Φέτες")
                                    {
                                        ItemToPut.SelectedChop = item.SelectedChop; // Ensure it's set
                                        ItemToPut.IfFetesSelected = true;
                                    }
                                    else if (item.SelectedChop == "Μερίδα")
                                    {
                                        ItemToPut.SelectedChop = item.SelectedChop; // Ensure it's set
                                        ItemToPut.IfPortionSelected = true;
                                    }
                                    else if (item.SelectedChop == "Κομμάτι")
                                    {
                                        ItemToPut.SelectedChop = item.SelectedChop; // Ensure it's set
                                        ItemToPut.IfSliceSelected = true;
                                    }
                                    else if (item.SelectedChop == "Τριμμένο")
                                    {
                                        ItemToPut.SelectedChop = item.SelectedChop; // Ensure it's set
                                        ItemToPut.IfGratedSelected = true;
                                    }
                                }
                                
                                // Adding to the ObservableCollection raises a change notification,
                                // so anything bound to the shared basket sees the new line at
                                // once.
                                AppConstants.UserBasket.Add(ItemToPut);
                            }
                            else
                            {
                                //if is on basket
                                //update qty
                                var RetrieveBasketElement = AppConstants.UserBasket
                                                .Where(x => x.Itemcode == item.Itemcode)
                                                .FirstOrDefault();
                                // Any() already found a match, so this is the first line with the
                                // code; with duplicate codes, only that first line is updated.
                                if (RetrieveBasketElement != null)
                                {
                                    // The quantity only ever rises here. With local 1 and server
                                    // 2, UserQty becomes 2 and Price becomes 2 × PosPrice; with
                                    // local 3 and server 2, the local value and price are kept. If
                                    // item.UserQty is null, the lifted comparison is false, so the
                                    // decimal cast below only runs on a value.
                                    if (RetrieveBasketElement.UserQty < item.UserQty)
                                    {
                                        RetrieveBasketElement.UserQty = (decimal)item.UserQty;
                                        RetrieveBasketElement.Price = (RetrieveBasketElement.UserQty * item.PosPrice) ?? 0;
                                        // SaleDate is stamped with the current minute only when
                                        // missing, so an existing sale time survives every later
                                        // sync.
                                        if (RetrieveBasketElement.SaleDate == null)
                                            RetrieveBasketElement.SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                    }
                                    else
                                    {
                                        // Even when the quantity is not raised, a line without a
                                        // SaleDate gets one, so after this block every matched
                                        // line has a sale time.
                                        if (RetrieveBasketElement.SaleDate == null)
                                            RetrieveBasketElement.SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                    }
                                    
                                    //Update chop flags for existing weight items from service
                                    if (RetrieveBasketElement.IfWeight == true && RetrieveBasketElement.IfWeightChop == true)
                                    {
                                        // Reset all flags first
                                        RetrieveBasketElement.IfFetesSelected = false;
                                        // Chop selections are refreshed only when the local line
                                        // is both weighed and choppable. The test uses the stored
                                        // line's own IfWeightChop, not flags recomputed from the
                                        // service entry.
                                        RetrieveBasketElement.IfPortionSelected = false;
                                        RetrieveBasketElement.IfSliceSelected = false;
                                        RetrieveBasketElement.IfGratedSelected = false;
                                        
                                        // Set appropriate flag based on SelectedChop from service
                                        if (item.SelectedChop == "Φέτες")
                                        {
                                            RetrieveBasketElement.SelectedChop = item.SelectedChop; // Ensure it's set
                                            RetrieveBasketElement.IfFetesSelected = true;
                                        }
                                        else if (item.SelectedChop == "Μερίδα")
                                        {
                                            RetrieveBasketElement.SelectedChop = item.SelectedChop; // Ensure it's set
                                            RetrieveBasketElement.IfPortionSelected = true;
                                        }
                                        else if (item.SelectedChop == "Κομμάτι")
                                        {
                                            RetrieveBasketElement.SelectedChop = item.SelectedChop; // Ensure it's set
                                            RetrieveBasketElement.IfSliceSelected = true;
                                        }
                                        else if (item.SelectedChop == "Τριμμένο")
                                        {
                                            RetrieveBasketElement.SelectedChop = item.SelectedChop; // Ensure it's set
                                            RetrieveBasketElement.IfGratedSelected = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                           //product deleted from basket by another email or myAccount
                            AppConstants.UserBasket.Remove(AppConstants.UserBasket
                                                            .Where(x => x.Itemcode == item.Itemcode)
                                                            .FirstOrDefault());
                        }

                    }
                    //remove deleted items from server-----------------------------------
                    if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false &&
                        AppConstants.UserBasket.Where(x => x.IfDeleted == true).ToObservableCollection().Count()>0 ) 
                    {
                        // The filter is copied into a new collection before looping, because
                        // removing from UserBasket while enumerating it directly would throw
                        // InvalidOperationException. Each line is deleted on the server first and
                        // then dropped locally.
                        foreach (var item in AppConstants.UserBasket.Where(x => x.IfDeleted == true).ToObservableCollection())
                        {
                            await DeleteFromBasket(item);
                            AppConstants.UserBasket.Remove(item);
                        }
                    }
                    //-----------------------------
                    Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));

                    // The merged basket has already been saved to preferences at this point, so
                    // InsertBasketFromCategories works from the persisted state.
                    if (IfCallBasket)
                        await InsertBasketFromCategories();

                    return true;
                }
            }
            else if (promosList.Count == 0)
                return true;
            else if(!promosList[0].IfOkFromService && promosList[0].ServiceResponse.Contains("Δεν υπάρχει καθόλου είδη στο καλάθι"))
            {
                if (AppConstants.UserBasket.Count > 0)
                {
                    // InsertBasketFromCategories takes no argument, so each pass of this loop
                    // sends the whole basket again rather than the single line i.
                    foreach (var i in AppConstants.UserBasket)
                    {
                        // τότε το insert θα ενεργοποιήσει πάλι το new basket
                        await InsertBasketFromCategories();
                    }
                }
                else
                {
                    AppConstants.UserBasket.Clear();
                }

                // The basket is saved even when it was not changed, so the stored copy matches
                // memory after this branch.
                Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
                return true;
            }
            else if(!promosList[0].IfOkFromService && promosList[0].ServiceResponse.Contains("Δεν υπάρχει ενεργό καλάθι"))
            {
                //αν δεν έχει η χωρα το basket ενεργο κάνε το ενεργό και βάλε το ολο
                if (AppConstants.UserBasket.Count > 0)
                {
                    // As in the branch above, the loop variable is unused and every pass calls
                    // InsertBasketFromCategories for the whole basket.
                    foreach (var i in AppConstants.UserBasket)
                    {
                        await InsertBasketFromCategories();
                    }
                }else 
                { 
                    AppConstants.UserBasket.Clear(); 
                }
                Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
                return true;
            }
            return true;
        }
        catch (Exception ex)
        {
            // The page's navigated flag is cleared before logging, so an error while reading the
            // basket also resets that state.
            navigated = false;
            // The exception goes to the Crashlytics service together with a fixed source path,
            // position and method name; false then tells the caller that the sync did not
            // complete.
            AppConstants._firebaseCrashlyticsService.Log(ex, "C:\\Users\\devuser\\Documents\\Projects\\LorvitixApp9\\SheetsAndPopUps\\LoginBottomSheet.xaml.cs", 1267, "GetBasket");
            return false;
        }
    }

    /// <summary>
    /// Posts the given model unchanged to the getBSActivity endpoint and returns the service's
    /// IfOkFromService answer from the first reply entry.
    /// </summary>
    private async Task<bool> SetBasketNotActive(ItemsDataContract model)
    {
        try
        {
            string CatResponse = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "getBSActivity",
                Singleton<JSonHandler>.Instance.Serialize(model));

            List<ItemsDataContract> lcat = Singleton<JSonHandler>.Instance.Deserialize<List<ItemsDataContract>>(CatResponse);
            // An empty list or a reply that cannot be parsed raises an exception here, which the
            // catch turns into false.
            return lcat[0].IfOkFromService;
        }
        catch (Exception ex)
        {
            // Failures are logged with this method's name and reported as false, the same result
            // the caller gets when the service declines.
            AppConstants._firebaseCrashlyticsService.Log(ex , "C:\\Users\\devuser\\Documents\\Projects\\LorvitixApp9\\SheetsAndPopUps\\LoginBottomSheet.xaml.cs" , 1355 , "SetBasketNotActive");
            return false;
        }
    }
}
