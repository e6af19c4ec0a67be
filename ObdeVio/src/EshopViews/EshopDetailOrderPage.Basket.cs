/*
 * Merges the server's basket (GetAllEshopItemsBasket) into the shared AppConstants.UserBasket,
 * which is first reloaded from the "userlocal_basket" preference. The first element of the reply
 * acts as the status for the whole reply. Server lines with a nonzero Id are added as new
 * ItemViewModels or update the device line with the same Itemcode, and lines with Id 0 remove it.
 * After the merge, lines marked IfDeleted are deleted on the server for a logged-in non-BririLor
 * user, and the basket is saved back to the preference. When asked, the basket is then pushed up
 * through InsertBasketFromCategories, which in turn calls GetBasket(false). Two "no basket"
 * replies from the server make local items get pushed up.
 */
using CommunityToolkit.Maui.Core.Extensions;
using Map =  Microsoft.Maui.Controls.Maps;
using ObdeVio.DataContracts;
using ObdeVio.Interfaces;
using ObdeVio.ViewModels;
using System.Collections.ObjectModel;
using Microsoft.Maui.Graphics.Text;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Maps;
using System.Net.Http.Json;
using ZXing.Net.Maui;
using System.Net.Mail;
using ObdeVio.Services;
using DevExpress.Maui.Mvvm;
using DevExpress.Maui.CollectionView;

namespace ObdeVio.EshopViews
{
    public partial class EshopDetailOrderPage : ContentPage
    {
        /// <summary>
        /// IfCallBasket is false when called from InsertBasketFromCategories, so the
        /// send-then-reload cycle runs only once and does not recurse.
        /// </summary>
        private async Task<bool> GetBasket(bool IfCallBasket = true)
        {
            try
            {
                // The request carries only the passkey and token, so the server picks the basket
                // from the token.
                OrdersCouponsDataContract _Basket = new OrdersCouponsDataContract
                {
                    PassKey = Data.AppConstants.PassKey,
                    Token = Data.AppConstants.token256
                };
                string response = await Data.LorvitixWebClient.Client.ExecPostCallJson($"{Data.AppConstants.EshopCtrl}GetAllEshopItemsBasket", JSonHandler.Instance.Serialize(_Basket));
                // Only basket[0].IfOkFromService and basket[0].ServiceResponse decide the branch
                // below; the other elements are just item lines.
                ObservableCollection<PromoDataContract> basket = JSonHandler.Instance.Deserialize<ObservableCollection<PromoDataContract>>(response);

                if(basket.Count > 0 && basket[0].IfOkFromService)
                {
                    if (basket[0].IfOkFromService)
                    {
                        // Replaces the in-memory basket with the saved copy when one exists, so
                        // the merge starts from what was last persisted. With no saved copy, the
                        // current in-memory basket is kept.
                        string UserBasket = Preferences.Get("userlocal_basket", "");
                        if (!string.IsNullOrEmpty(UserBasket))
                        {
                            Data.AppConstants.UserBasket = JSonHandler.Instance.Deserialize<ObservableCollection<ItemViewModel>>(UserBasket);
                        }
                        foreach (PromoDataContract item in basket)
                        {
                            // An Id of 0 marks a line to drop from the device basket (see the else
                            // branch below).
                            if (item.Id != 0)
                            {
                                // Lines are matched only by Itemcode, so one code can never appear
                                // twice in UserBasket through this path.
                                if (!(Data.AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode)))
                                {
                                    // Null server flags get fixed defaults: IfFavorite and
                                    // IfWeight become true, the four chop flags become false, and
                                    // quantities and prices become 0. Price is UserQty × PosPrice,
                                    // or 0 if either is null; for example, 2 × 1.50 gives 3.00.
                                    // IfWeightChop is true if any chop flag is true. IfDiscount is
                                    // false when Discount contains either form of "μόνο". IfLogged
                                    // requires LoggedIn without BririLorLoggedIn, and SaleDate is
                                    // stamped with the current time.
                                    ItemViewModel newProd = new ItemViewModel()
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
                                        IfDiscount = !(item.Discount.Contains("μόνο") || item.Discount.Contains("ΜΟΝΟ")),
                                        IfLogged = Data.AppConstants.LoggedIn && !Data.AppConstants.BririLorLoggedIn,
                                        OfferCategoryDescr = item.OfferCategoryDescr,
                                        OfferID = item.OfferID,
                                        OfferDescr = item.OfferDescr,
                                        BrandNameDesciption = item.BrandNameDesciption,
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
                                        PhotoLink = item.PhotoLink,
                                        PhotoLink2 = item.PhotoLink2,
                                        PhotoLink3 = item.PhotoLink3,
                                        PhotoLink4 = item.PhotoLink4,
                                        PhotoLink5 = item.PhotoLink5,
                                        PhotoLink6 = item.PhotoLink6,
                                        SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm")
                                    };

                                    var prod = newProd;
                                    #region SelectedChoop
                                    // All four Selected flags are cleared, then only the one
                                    // matching the server's SelectedChop string is set; for
                                    // example, "Κομμάτι" sets IfSliceSelected. An unmatched string
                                    // leaves all four false.
                                    if (prod.IfWeightChop == true)
                                    {
                                        prod.IfFetesSelected = false;
                                        prod.IfPortionSelected = false;
                                        prod.IfSliceSelected = false;
                                        prod.IfGratedSelected = false;
                                        if (item.SelectedChop == "Φέτες")
                                        {
                                            prod.SelectedChop = item.SelectedChop;
                                            prod.IfFetesSelected = true;
                                        }
                                        else if (item.SelectedChop == "Μερίδα")
                                        {
                                            prod.SelectedChop = item.SelectedChop;
                                            prod.IfPortionSelected = true;
                                        }
                                        else if (item.SelectedChop == "Κομμάτι")
                                        {
                                            prod.SelectedChop = item.SelectedChop;
                                            prod.IfSliceSelected = true;
                                        }
                                        else if (item.SelectedChop == "Τριμμένο")
                                        {
                                            prod.SelectedChop = item.SelectedChop;
                                            prod.IfGratedSelected = true;
                                        }
                                    }
                                    #endregion
                                    // Goes into the shared collection, so any view bound to
                                    // UserBasket sees the new line at once.
                                    Data.AppConstants.UserBasket.Add(prod);
                                }
                                else
                                {
                                    //justupdate
                                    var UpdateItem = Data.AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();
                                    // Null only if the line vanished between the Any check and
                                    // this lookup.
                                    if (UpdateItem != null)
                                    {
                                        // The server quantity wins only when it is larger. For
                                        // example, device 1 and server 2 gives 2, while device 3
                                        // and server 2 keeps 3. A null server UserQty makes the
                                        // comparison false, which also keeps the cast below from
                                        // meeting null.
                                        if (UpdateItem.UserQty < item.UserQty)
                                        {
                                            UpdateItem.UserQty = (decimal)item.UserQty;
                                            // Price is recomputed with the server's PosPrice, not
                                            // the device copy's, and falls to 0 if that price is
                                            // null.
                                            UpdateItem.Price = UpdateItem.UserQty * item.PosPrice ?? 0;
                                            // An existing SaleDate is kept, so the line keeps its
                                            // first timestamp.
                                            if (UpdateItem.SaleDate == null)
                                            {
                                                UpdateItem.SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                            }
                                        }
                                        else if (UpdateItem.SaleDate == null)
                                        {
                                            UpdateItem.SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                        }

                                        #region SelectedChoop
                                        // Only weighed lines whose device copy already has
                                        // IfWeightChop refresh the chop choice; the server's chop
                                        // flags are not re-read here.
                                        if (UpdateItem.IfWeight == true)
                                        {
                                            if (UpdateItem.IfWeightChop == true)
                                            {
                                                UpdateItem.IfFetesSelected = false;
                                                UpdateItem.IfPortionSelected = false;
                                                UpdateItem.IfSliceSelected = false;
                                                UpdateItem.IfGratedSelected = false;
                                                if (item.SelectedChop == "Φέτες")
                                                {
                                                    UpdateItem.SelectedChop = item.SelectedChop;
                                                    UpdateItem.IfFetesSelected = true;
                                                }
                                                else if (item.SelectedChop == "Μερίδα")
                                                {
                                                    UpdateItem.SelectedChop = item.SelectedChop;
                                                    UpdateItem.IfPortionSelected = true;
                                                }
                                                else if (item.SelectedChop == "Κομμάτι")
                                                {
                                                    UpdateItem.SelectedChop = item.SelectedChop;
                                                    UpdateItem.IfSliceSelected = true;
                                                }
                                                else if (item.SelectedChop == "Τριμμένο")
                                                {
                                                    UpdateItem.SelectedChop = item.SelectedChop;
                                                    UpdateItem.IfGratedSelected = true;
                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                }
                            }
                            else
                            {
                                // If no line has this Itemcode, FirstOrDefault yields null and
                                // nothing is removed.
                                Data.AppConstants.UserBasket.Remove(Data.AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault());
                            }
                        }
                        // Each IfDeleted line gets a zero-quantity delete request on the server.
                        // The loop walks a copied collection, and the boolean each call returns is
                        // not checked.
                        if (Data.AppConstants.LoggedIn && !Data.AppConstants.BririLorLoggedIn && Data.AppConstants.UserBasket.Where(x => x.IfDeleted == true).ToObservableCollection().Count > 0)
                        {
                            foreach (var item in Data.AppConstants.UserBasket.Where(x => x.IfDeleted == true).ToObservableCollection())
                            {
                                await DeleteFromBasket(item);
                            }
                        }
                        // Saved before InsertBasketFromCategories, because the nested GetBasket
                        // reloads UserBasket from this preference; without this save it would drop
                        // the merge just done.
                        Preferences.Set("userlocal_basket", JSonHandler.Instance.Serialize(Data.AppConstants.UserBasket));
                        // Skipped in the nested call, which keeps the chain to a single round
                        // trip.
                        if (IfCallBasket)
                        {
                            await InsertBasketFromCategories();
                        }
                        return true;
                    }
                }
                else if(basket.Count > 0 && !basket[0].IfOkFromService && basket[0].ServiceResponse.Contains("Δεν υπάρχει καθόλου είδη στο καλάθι"))
                {
                    //local items will be inserted in cloud
                    if (Data.AppConstants.UserBasket.Count > 0)
                    {
                        // The server holds no items, so the device lines are sent up and then read
                        // back.
                        await InsertBasketFromCategories();
                    }
                    else
                    {
                        Data.AppConstants.UserBasket.Clear();
                    }
                    // Persists the basket as it stands after the push, or as empty.
                    Preferences.Set("userlocal_basket", JSonHandler.Instance.Serialize(Data.AppConstants.UserBasket));
                    return true;
                }
                else if (basket.Count > 0 && !basket[0].IfOkFromService && basket[0].ServiceResponse.Contains("Δεν υπάρχει ενεργό καλάθι"))
                {
                    //local items will be inserted in cloud
                    if (Data.AppConstants.UserBasket.Count > 0)
                    {
                        // Same handling as the empty-basket reply, for the reply that reports no
                        // active basket.
                        await InsertBasketFromCategories();
                    }
                    else
                    {
                        Data.AppConstants.UserBasket.Clear();
                    }
                    
                    // Same persistence step as in the empty-basket branch.
                    Preferences.Set("userlocal_basket", JSonHandler.Instance.Serialize(Data.AppConstants.UserBasket));
                    return true;
                }
                // An empty reply or any other failure message also counts as success and leaves
                // the local basket untouched.
                return true;
            }
            catch (Exception ex)
            {
                // An exception can leave UserBasket partly merged and not saved to the preference;
                // callers only see false.
                Data.AppConstants._firebaseCrashlyticsService.Log(ex);
                return false;
            }
        }
    }
}
