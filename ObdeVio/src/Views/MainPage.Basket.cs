/*
 * Reconciles the shared in-memory basket, AppConstants.UserBasket, with the basket the e-shop
 * service holds for the current PassKey and token. GetBasket posts one request and then walks the
 * returned rows. Rows with a nonzero Id are added or merged by Itemcode, and rows with Id 0 remove
 * their item. While logged in to the e-shop, items flagged IfDeleted are also deleted through
 * DeleteFromBasket and removed locally. The result is serialized to the "userlocal_basket"
 * preference, the same key CouponPopped reads back and merges after a login. When the service
 * reports an empty or missing basket, local items are sent up through InsertBasketFromCategories
 * rather than discarded.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Core.Extensions;
using DevExpress.Maui.Core;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Microsoft.Maui.Controls.Shapes;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Data;
using ZXing.Net.Maui;
namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
	/// <summary>
	/// Returns false only when an exception is caught; every other path, including an empty reply
	/// or an unrecognised service message, returns true, so the result doesn't tell a caller
	/// whether the basket changed. PostalChanged and CouponPopped both pass true, and each calls
	/// this only when LoggedIn is set and BririLorLoggedIn is not.
	/// </summary>
	async Task<bool> GetBasket(bool IfCallBasket = false)
    {
        try
        {
			OrdersCouponsDataContract model = new OrdersCouponsDataContract();
            model.PassKey = AppConstants.PassKey;
			model.Token = AppConstants.token256;
			string json = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetAllEshopItemsBasket", JSonHandler.Instance.Serialize(model));
			ObservableCollection<PromoDataContract> osc = JSonHandler.Instance.Deserialize<ObservableCollection<PromoDataContract>>(json);

            // Only the first row's IfOkFromService is checked, and it stands for the whole reply.
            // An empty list matches none of the branches and returns true without touching
            // UserBasket or the stored preference.
            if (osc.Count > 0 && osc[0].IfOkFromService == true)
			{

				if (osc[0].IfOkFromService == true)
				{


					foreach (var item in osc)
					{
                        // A row with Id 0 marks an item that must leave the local basket; see the
                        // else branch below.
                        if (item.Id != 0)
                        {
                            // Items are matched by Itemcode alone, so this path keeps at most one
                            // basket entry per code.
                            if (!AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode))
                            {
                                // Nullable server fields get fallbacks: IfFavorite and IfWeight
                                // default to true, and quantities and prices default to 0. Price
                                // is UserQty times PosPrice, so 3 × 1.20 gives 3.60, and a null in
                                // either gives 0. IfWeightChop is true when any of the four chop
                                // options is offered. IfDiscount is false when Discount contains
                                // "μόνο" or "ΜΟΝΟ". SaleDate is stamped with local time as
                                // "yyyy-MM-dd HH:mm".
                                ItemViewModel itemView = new ItemViewModel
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
                                    IsBio = item.isBio,
                                    isGlutenFree = item.isGlutenFree,
                                    isHouseHold = item.isHouseHold,
                                    isVegan = item.isVegan,
                                    IsLowPriceFromSupplier = item.IsLowPriceFromSupplier,
                                    SelectedChop = item.SelectedChop,
                                    ifGrated = item.ifGrated ?? false,
                                    IfSlice = item.ifSlice ?? false,
                                    IfFetes = item.ifFetes ?? false,
                                    IfPortion = item.ifPortion ?? false,
                                    IfWeightChop = item?.ifFetes == true || item?.ifPortion == true || item?.ifSlice == true || item?.ifGrated == true ? true : false,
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
                                    IfDiscount = item.Discount.Contains("μόνο") || item.Discount.Contains("ΜΟΝΟ") ? false : true,
                                    IfLogged = AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false ? true : false,   
                                    OfferCategoryDescr = item.OfferCategoryDescr ,
                                    OfferID = item.OfferID ,
                                    OfferDescr = item.OfferDescr ,
                                    BrandNameDesciption = item.BrandNameDesciption ,
                                    BrandNameLink = item.BrandNameLink ,
                                    CouponCondition = item.CouponCondition ,
                                    CouponCountPerCustomer = item.CouponCountPerCustomer ,
                                    CouponTeam = item.CouponTeam ,
                                    CouponDescr = item.CouponDescr ,
                                    CouponDiscount = item.CouponDiscount ,
                                    CouponID = item.CouponID ,
                                    CouponDiscountKategory = item.CouponDiscountKategory ,
                                    CouponToDate = item.CouponToDate , 
                                    PhotoData = item.PhotoData , 
                                    PhotoLink = item.PhotoLink , 
                                    PhotoLink2 = item.PhotoLink2 , 
                                    PhotoLink3 = item.PhotoLink3 , 
                                    PhotoLink4 = item.PhotoLink4 , 
                                    PhotoLink5 = item.PhotoLink5 , 
                                    PhotoLink6 = item.PhotoLink6 , 
                                    SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm"),                           
                                };
                                var ItemToBasket = itemView;

                                // For weighed items with chop options, all four Selected flags are
                                // cleared and then only the one matching SelectedChop is set.
                                // "Κομμάτι" sets IfSliceSelected, and a SelectedChop matching none
                                // of the four strings leaves every flag false.
                                if (ItemToBasket.IfWeight == true && ItemToBasket.IfWeightChop == true)
                                {
                                    ItemToBasket.IfFetesSelected = false;
                                    ItemToBasket.IfPortionSelected = false;
                                    ItemToBasket.IfSliceSelected = false;
                                    ItemToBasket.IfGratedSelected = false;

                                    if (ItemToBasket.SelectedChop == "Φέτες")
                                    {
                                        ItemToBasket.IfFetesSelected = true;
                                    }
                                    else if (ItemToBasket.SelectedChop == "Μερίδα")
                                    {
                                        ItemToBasket.IfPortionSelected = true;
                                    }
                                    else if (ItemToBasket.SelectedChop == "Κομμάτι")
                                    {
                                        ItemToBasket.IfSliceSelected = true;
                                    }
                                    else if (ItemToBasket.SelectedChop == "Τριμμένο")
                                    {
                                        ItemToBasket.IfGratedSelected = true;
                                    }
                                }

                                AppConstants.UserBasket.Add(ItemToBasket);
                            }
                            else
                            {
                                // For an existing entry the server can only raise the local
                                // quantity, never lower it. With a local UserQty of 2 and a server
                                // value of 5, the entry becomes 5 and Price is recomputed. With a
                                // local 5 and a server 2, or a null server quantity, the lifted
                                // comparison is false: the 5 stays and Price is left alone.
                                // SaleDate is filled only when missing, so an earlier stamp is
                                // kept.
                                var ItemToBasket = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();
                                if(ItemToBasket != null)
                                {
                                    if (ItemToBasket.UserQty < item.UserQty)
                                    {
                                        ItemToBasket.UserQty = item.UserQty ?? 0;
                                        ItemToBasket.Price = ItemToBasket.UserQty * item.PosPrice ?? 0;
                                        if (ItemToBasket.SaleDate == null)
                                        {
                                            ItemToBasket.SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                        }
                                    }
                                    else
                                    {
                                        if (ItemToBasket.SaleDate == null)
                                        {
                                            ItemToBasket.SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                        }
                                    }

                                    // Applied again on every sync, so the kept entry's Selected
                                    // flags match its SelectedChop.
                                    if (ItemToBasket.IfWeight == true && ItemToBasket.IfWeightChop == true)
                                    {
                                        ItemToBasket.IfFetesSelected = false;
                                        ItemToBasket.IfPortionSelected = false;
                                        ItemToBasket.IfSliceSelected = false;
                                        ItemToBasket.IfGratedSelected = false;

                                        if (ItemToBasket.SelectedChop == "Φέτες")
                                        {
                                            ItemToBasket.IfFetesSelected = true;
                                        }
                                        else if (ItemToBasket.SelectedChop == "Μερίδα")
                                        {
                                            ItemToBasket.IfPortionSelected = true;
                                        }
                                        else if (ItemToBasket.SelectedChop == "Κομμάτι")
                                        {
                                            ItemToBasket.IfSliceSelected = true;
                                        }
                                        else if (ItemToBasket.SelectedChop == "Τριμμένο")
                                        {
                                            ItemToBasket.IfGratedSelected = true;
                                        }
                                    }
                                }                            
                            }
                        }
                        else
                        {
                            // Removes the first entry with this Itemcode; when there is none,
                            // nothing is removed.
                            AppConstants.UserBasket.Remove(AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault());
                        }                        
                    }

					//need to delete from basket items that maybe deleted from another device
                    if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false && AppConstants.UserBasket.Where(x => x.IfDeleted==true).ToObservableCollection().Count > 0)
                    {
						// Iterates over a snapshot made by ToObservableCollection, so removing
						// from UserBasket inside the loop doesn't disturb the enumeration. Each
						// item waits for its DeleteFromBasket call before it is removed locally,
						// one item at a time.
						foreach (var item in AppConstants.UserBasket.Where(x => x.IfDeleted == true).ToObservableCollection())
						{
                            await DeleteFromBasket(item);
                            AppConstants.UserBasket.Remove(item);
                        }
                        
                    }


                    // Persists the merged basket under the preference key that CouponPopped
                    // deserializes and merges back into UserBasket.
                    Preferences.Set("userlocal_basket", JSonHandler.Instance.Serialize(AppConstants.UserBasket));

                    if (IfCallBasket == true) //καλω το Basket μονο οταν κανει ανανεση απο το Menu 
                    {
                        // Runs after the preference is written, so the stored copy already holds
                        // the merge even if this call throws and the method returns false.
                        await InsertBasketFromCategories();
                    }

                    return true;
				}
			}
            else if (osc.Count > 0 && osc[0].IfOkFromService == false && osc[0].ServiceResponse.Contains("Δεν υπάρχει καθόλου είδη στο καλάθι"))
            {
                // The service reports no items in its basket. Local items, if there are any, are
                // sent up instead of being cleared, so here the local basket takes precedence. An
                // empty local basket is cleared again, which changes nothing, and the preference
                // is rewritten to match.
                if (AppConstants.UserBasket.Count > 0)
                {
                    await InsertBasketFromCategories();
                }
                else
                {
                    AppConstants.UserBasket.Clear();                  
                }
                Preferences.Set("userlocal_basket", JSonHandler.Instance.Serialize(AppConstants.UserBasket));
                return true;
            }
            else if(osc.Count > 0 && osc[0].IfOkFromService == false && osc[0].ServiceResponse.Contains("Δεν υπάρχει ενεργό καλάθι"))
            {
                // Handles the service's no-active-basket message the same way; the two branches
                // differ only in the text they match.
                if (AppConstants.UserBasket.Count > 0)
                {
                    await InsertBasketFromCategories();
                }
                else
                {
                    AppConstants.UserBasket.Clear();
                }
                Preferences.Set("userlocal_basket", JSonHandler.Instance.Serialize(AppConstants.UserBasket));
                return true;
            }
            else
            {
                // Any other reply, such as an error message, leaves UserBasket and the preference
                // as they were and still returns true.
                return true;
            }
		}
		catch (Exception ex)
		{
			// Log Crashlytics
            AppConstants._firebaseCrashlyticsService.Log(ex);
            // Exceptions from the request, the deserialization or the nested basket calls are
            // logged and reported as false. Changes already made to UserBasket before the failure
            // are kept.
            return false;
		}

        return true;
    }
}
