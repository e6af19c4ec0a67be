using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;

using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.ViewModels;
using ObdeVio.Services;
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using System.Net.Http;
using Microsoft.Maui.Storage;

using Android.Views;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.Internals;
using System.Linq.Expressions;
using DevExpress.Maui.Core.Native;
using DevExpress.Maui.Editors;
using Android.Widget;
using Mopups.Pages;

#if ANDROID
#elif IOS
#endif




namespace ObdeVio.EshopViews;

public partial class ItemsListPage : ContentPage
{

    #region Methods



#if false // another version's GetItemsFromService (E:GetEshopItemsByItemCodes into an order footer this page has not): nothing calls it
    private async Task<bool> GetItemsFromService(ItemsCouponsDataContract model)
    {
        try
        {


            string result = await Data.LorvitixWebClient.Client.ExecPostCallJson(string.Concat(AppConstants.EshopCtrl, "GetEshopItemsByItemCodes"), Singleton<JSonHandler>.Instance.Serialize(model));
            ObservableCollection<ItemsCouponsDataContract> list = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemsCouponsDataContract>>(result);
            if (list != null && list.Count > 0 && list[0].IfOkFromService)
            {
                ObservableCollection<ItemViewModel> ItemsList = new ObservableCollection<ItemViewModel>();
                ItemsList.Clear();



                string temp = AppConstants.connection.Table<OrderTypeDataContract>().FirstOrDefault().OrderType;

                if (temp == AppConstants.OrderWay1 && (bool)list[0].IfInstoreCanBuy)
                {
                    IfPickUpOrder = true;
                }
                else if (temp != AppConstants.OrderWay2)
                {
                    IfDeliveryOrder = true;
                }
                else
                {
                    IfDeliveryOrder = true;
                    IfTaxiOrder = true;

                }
                IfInstoreOrder = (bool)list[0].IfInstoreCanBuy;
                LblOpenTillTime.Text = list[0].DayToOrderFromShop;

                ObservableCollection<PromoDataContract> tmpPromos1 = new ObservableCollection<PromoDataContract>();
                tmpPromos1.Clear();

                if (list[0].EshopProducts != null)
                {
                    if (list[0].EshopProducts.Count > 0)
                    {
                        tmpPromos1 = list[0].EshopProducts;
                        await ClearLastBasketItemsFromNotExists(tmpPromos1);
                    }
                    LblOpenTill.Text = list[0].OpenTill;
                    OrderPrice = getFooterPrice((decimal)list[0].PriceInStore);

                    if (OrderPrice <= AppConstants.freeOrderPrice && !IfPickUpOrder)
                    {
                        OrderPriceTxt = "Η αξία της παραγγελίας πρέπει να είναι τουλάχιστον 30 \u20ac ή η αξία της παραγγελίας πρέπει να είναι τουλάχιστον 20 \u20ac, αν έχετε κάρτα μέλους Dravolio Costumer Club.";
                        BtnOrder.IsEnabled = false;
                    }
                    else
                    {
                        OrderPriceTxt = string.Empty;
                        BtnOrder.IsEnabled = true;
                    }


                    int countItems = AppConstants.UserBasket.Where(p => !p.IfDeleted && p.IfFoundInPromosBasket && p.CouponCondition != "3_6_f_t" && p.CouponCondition != "yes_yes_f_f_f").Count();
                    if (countItems > 0)
                    {
                        var selectionItemSet1 = from item in AppConstants.UserBasket
                                                where item.UserQty > 0 && item.IfDeleted == false && item.IfFoundInPromosBasket && !string.IsNullOrEmpty(item.ItemCodeFavorite) && !string.IsNullOrEmpty(item.CouponCondition) && item.CouponCondition != "3_6_f_t" && item.CouponCondition != "yes_yes_f_f_f"
                                                select item;
                        // get only unique items
                        List<ItemViewModel> uniqueListBasket = selectionItemSet1.Distinct(new linqItemsCoupons()).ToList();

                        string sBasketItemCodes = "";
                        for (int i = 0; i < uniqueListBasket.Count; i++)
                        {
                            if (i == uniqueListBasket.Count - 1)
                            {
                                sBasketItemCodes += uniqueListBasket[i].ItemCodeFavorite;
                            }
                            else
                            {
                                sBasketItemCodes += uniqueListBasket[i].ItemCodeFavorite + "_";
                            }
                        }

                        string sResult = await Data.LorvitixWebClient.Client.ExecGetCall(string.Concat(AppConstants.CouponsFavCtrl, "GetCouponsfromBasketItemsp", "/", sBasketItemCodes));
                        int ifOK;
                        if (int.TryParse(sResult, out ifOK))
                        {
                            AppConstants.CouponsFavorites = ifOK == 1 ? ifOK : 0;
                        }
                        else
                        {
                            AppConstants.CouponsFavorites = 0;
                        }
                    }
                    else
                    {
                        AppConstants.CouponsFavorites = 0;
                    }


                }
                return true;
            }

            return false;
        }
        catch (Exception x)
        {
            AppConstants._firebaseCrashlyticsService.Log(x, @"C:\Users\devuser\Documents\Projects\LorvitixApp9\EshopViews\ItemsListPage.xaml.cs",
            939, "GetItemsFromService");
            return false;
        }
    }

#endif
    public async Task<bool> GetBasket(bool IfCallBasket)
    {
        try
        {

            OrdersCouponsDataContract model = new OrdersCouponsDataContract()
            {
                PassKey = AppConstants.PassKey,
                Token = AppConstants.token256
            };
            string result = await Data.LorvitixWebClient.Client.ExecPostCallJson(string.Concat(AppConstants.EshopCtrl, "GetAllEshopItemsBasket"), Singleton<JSonHandler>.Instance.Serialize(model));

            // deserialize result
            ObservableCollection<PromoDataContract> itemsPromos = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(result);

            if (itemsPromos != null && itemsPromos.Count > 0)
            {
                if (itemsPromos.Count > 0 && itemsPromos[0].IfOkFromService == true)
                {
                    if (itemsPromos[0].IfOkFromService == true)
                    {
                        // get basket with user's selected items
                        string tempUserBasket = Preferences.Get("userlocal_basket", "");
                        if (!string.IsNullOrEmpty(tempUserBasket))
                        {
                            AppConstants.UserBasket = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemViewModel>>(tempUserBasket);
                        }
                        // handle the list of data from the server
                        // compare fields of recently user's selected data and the data from the server
                        foreach (var item in itemsPromos)
                        {

                            if (item.Id != 0)
                            {

                                if (!AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode))
                                {
                                    var promoBasket = new ItemViewModel
                                    {
                                        Id = item.Id,
                                        isEnergy = item.isEnergy,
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
                                        UserQty = item.UserQty ?? 0,
                                        Price = ((item.UserQty != null) && (item.PosPrice != null)) ? ((decimal)item.UserQty * (decimal)item.PosPrice) : 0,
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
                                        IfWeightChop = ((item?.ifFetes == true) || (item?.ifPortion == true) || (item?.ifSlice == true) || (item?.ifGrated == true)) ? true :
                                        false,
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
                                        LongDiscount = (item.Discount.Length > 7 && !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ")) ? true : false,
                                        IfDiscount = ((!item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ")) && (item.Discount.Length <= 7)) ? true : false,
                                        HasDiscount = ((item.StartPrice != item.PosPrice)) ? true : false,
                                        IfLogged = (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false) ? true : false,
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

                                    if (promoBasket.IfWeightChop == true)
                                    {
                                        promoBasket.IfFetesSelected = false;
                                        promoBasket.IfPortionSelected = false;
                                        promoBasket.IfSliceSelected = false;
                                        promoBasket.IfGratedSelected = false;

                                        if (promoBasket.SelectedChop == "Φέτες")
                                        {
                                            promoBasket.SelectedChop = item.SelectedChop;
                                            promoBasket.IfFetesSelected = true;
                                        }
                                        else if (item.SelectedChop == "Μερίδα")
                                        {
                                            promoBasket.SelectedChop = item.SelectedChop;
                                            promoBasket.IfPortionSelected = true;

                                        }
                                        else if (item.SelectedChop == "Κομμάτι")
                                        {
                                            promoBasket.SelectedChop = item.SelectedChop;
                                            promoBasket.IfSliceSelected = true;

                                        }
                                        else if (item.SelectedChop == "Τριμμένο")
                                        {
                                            promoBasket.SelectedChop = item.SelectedChop;
                                            promoBasket.IfGratedSelected = true;

                                        }
                                    }

                                    AppConstants.UserBasket.Add(promoBasket);
                                }
                                else
                                {
                                    var s = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();
                                    if (s != null)
                                    {
                                        if (s.UserQty < item.UserQty)
                                        {
                                            s.UserQty = item.UserQty ?? 0;
                                            s.Price = (s.UserQty * item.PosPrice) ?? 0;

                                            if (s.SaleDate == null)
                                            {
                                                s.SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");

                                            }
                                        }
                                        else
                                        {
                                            if (s.SaleDate == null)
                                            {
                                                s.SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                            }
                                        }


                                        if (s.IfWeight == true)
                                        {
                                            if (s.IfWeightChop == true)
                                            {
                                                s.IfFetesSelected = false;
                                                s.IfPortionSelected = false;
                                                s.IfSliceSelected = false;
                                                s.IfGratedSelected = false;

                                                if (item.SelectedChop == "Φέτες")
                                                {
                                                    s.SelectedChop = item.SelectedChop;
                                                    s.IfFetesSelected = true;
                                                }
                                                else if (item.SelectedChop == "Μερίδα")
                                                {
                                                    s.SelectedChop = item.SelectedChop;
                                                    s.IfPortionSelected = true;
                                                }
                                                else if (item.SelectedChop == "Κομμάτι")
                                                {
                                                    s.SelectedChop = item.SelectedChop;
                                                    s.IfSliceSelected = true;
                                                }
                                                else if (item.SelectedChop == "Τριμμένο")
                                                {
                                                    s.SelectedChop = item.SelectedChop;
                                                    s.IfGratedSelected = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var basketItem = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();
                                if (basketItem != null)
                                {
                                    AppConstants.UserBasket.Remove(basketItem);
                                }

                            }
                        }

                        if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
                        {
                            //  delete deleted items from Basket if logged in
                            foreach (ItemViewModel item in AppConstants.UserBasket.Where(x => x.IfDeleted == true).ToList())
                            {
                                await DeleteFromBasket(item);
                                AppConstants.UserBasket.Remove(item);

                            }
                        }

                        // save user's basket updated in mobile
                        Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));

                        if (IfCallBasket == true)
                        {
                            InsertBasketFromCategories();
                        }

                        return true;

                    }
                }
                else if (itemsPromos[0].IfOkFromService == false && itemsPromos[0].ServiceResponse.Contains("Δεν υπάρχει καθόλου είδη στο καλάθι") == true)
                {
                    if (AppConstants.UserBasket.Count > 0)
                    {

                        // call basket first time from categories
                        InsertBasketFromCategories();
                    }
                    else
                    {
                        // clean basket off items
                        AppConstants.UserBasket.Clear();
                    }

                    // save user's basket updated in mobile
                    Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
                    return true;


                }
                else if (itemsPromos[0].IfOkFromService == false && itemsPromos[0].ServiceResponse.Contains("Δεν υπάρχει ενεργό καλάθι") == true)
                {
                    if (AppConstants.UserBasket.Count > 0)
                    {

                        // call basket first time from categories
                        InsertBasketFromCategories();
                    }
                    else
                    {
                        // clean basket off items
                        AppConstants.UserBasket.Clear();
                    }

                    // save user's basket updated in mobile
                    Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
                    return true;


                }
            }

            return false;
        }
        catch (Exception x)
        {
            AppConstants._firebaseCrashlyticsService.Log(x, @"C:\Users\devuser\Documents\Projects\LorvitixApp9\EshopViews\ItemsListPage.xaml.cs",
            2112, "GetBasket");
            return false;
        }
    }


    #endregion
}
