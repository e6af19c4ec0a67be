/*
 * Loads paged promotional item lists from two more server actions, GetPromoItemsWithEnergys and
 * GetPromoItemQuickBasket, and appends them to the page's shared bin.Items. Both follow the same
 * steps as the other item loaders of ItemsListPage: clamp the page counter, post the caller's
 * model, compute the page count while page 1 loads, map each row to an ItemViewModel, then advance
 * ShowPageItems and rebind the page. The two differ only in the action name and in IsAdVertise,
 * which only the energy loader sets.
 */
using CommunityToolkit.Maui.Layouts;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Scheduler.Internal;
using FFImageLoading.Transformations;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using DevExpress.Maui.Editors;
using DevExpress.Maui.DataGrid;
using Mopups.Pages;
using ObdeVio.Data;
using static Microsoft.Maui.ApplicationModel.Permissions;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;

namespace ObdeVio.EshopViews;

public partial class ItemsListPage : ContentPage
{
    /// <summary>
    /// Returns true only when rows came back and the first row's IfOkFromService is set. An empty
    /// or rejected answer returns false without touching the list or the paging fields.
    /// </summary>
    private async Task<bool> GetItemsEnergy(ItemsCouponsDataContract model)
    {
     
        try
        {
            // Clamps the counter back to the last page once it has passed it. For example, 4
            // becomes 3 when there are 3 pages. Page 1 is exempt because ShowPageItemsMax may not
            // be computed yet.
            if (ShowPageItems > ShowPageItemsMax && ShowPageItems != 1)
            {
                ShowPageItems = ShowPageItemsMax;
            }
            string _serverAdress = AppConstants.EshopCtrl + "GetPromoItemsWithEnergys";
            string result = await LorvitixWebClient.Client.ExecPostCallJson(_serverAdress, Singleton<JSonHandler>.Instance.Serialize(model));
                // A null answer makes the Count check below throw into the catch.
                var promocollection = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(result);

                if (promocollection.Count > 0 && promocollection[0].IfOkFromService)
                {
                    foreach (PromoDataContract item in promocollection)
                    {
                        // On page 1, each row recomputes the page count from its PassKey, so the
                        // last row's value stands. Pages hold 50 items, rounded up, so 120 gives
                        // 3. PassKey is read without a null check here, so a null PassKey throws
                        // and the page ends in the catch. A value that doesn't parse sets the
                        // count to 0.
                        if (ShowPageItems==1)
                        {
                           int.TryParse(item.PassKey.ToString(), out ShowPageItemsMax);

                            int resQ = ShowPageItemsMax % 50;
                            ShowPageItemsMax = ShowPageItemsMax / 50;

                            if (resQ > 0)
                                ShowPageItemsMax = ShowPageItemsMax + 1;
                        }
                
                        // Marks the page being loaded as the last; with a count of 0 no page
                        // matches. The flag is never cleared here.
                        if (ShowPageItems == ShowPageItemsMax)
                        {
                            IfMaxPage = true;
                        }

                        // Missing flags become false and missing amounts 0, except IfWeight, which
                        // becomes true. IfWeightChop is true when any of the four cut options is
                        // offered. LongDiscount is set for Discount text over 7 characters and
                        // IfDiscount for 7 or fewer; text containing "μόνο" or "ΜΟΝΟ" sets
                        // neither. HasDiscount compares the raw nullable prices, so two nulls give
                        // false. IsAdVertise is a case-sensitive search for "ads" in
                        // CouponCondition. A null Discount or CouponCondition throws into the
                        // catch.
                        var bindItem = new ItemViewModel
                        {
                            Id = item.Id,
                            isEnergy = item.isEnergy,
                            DetailDescription = item.DetailDescription,
                            Discount = item.Discount,
                            AmountWithCoupon = item.AmountWithCoupon,
                            ItemDescr = item.ItemDescr,
                            ItemDescrLink = item.ItemDescrLink,
                            MetaDescription = item.Meta_Description,
                            IfFavorite = item.ifFavorite.GetValueOrDefault(),
                            ExtraInfo = item.ExtraInfo,
                            IfHasQty = item.IfHasQty,
                            IFPackage = item.IFPackage,
                            IfShowItemQty = item.ifShowItemQty,
                            IfWeight = item.IfWeight.GetValueOrDefault(true),
                            SelectedChop = item.SelectedChop,
                            ifGrated = item.ifGrated.GetValueOrDefault(),
                            IfSlice = item.ifSlice.GetValueOrDefault(),
                            IfFetes = item.ifFetes.GetValueOrDefault(),
                            IfPortion = item.ifPortion.GetValueOrDefault(),
                            IfWeightChop = item == null || (!item.ifFetes.GetValueOrDefault() && !item.ifPortion.GetValueOrDefault() && !item.ifSlice.GetValueOrDefault() && !item.ifGrated.GetValueOrDefault()) ? false : true,
                            IsBio = item.isBio,
                            isGlutenFree = item.isGlutenFree,
                            isHouseHold = item.isHouseHold,
                            isVegan = item.isVegan,
                            IsLowPriceFromSupplier = item.IsLowPriceFromSupplier,
                            IsElveLor = item.IsElveLor.GetValueOrDefault(),
                            Itemcode = item.Itemcode,
                            ItemQty = item.ItemQty.GetValueOrDefault(),
                            ItemVolume = item.ItemVolume,
                            LateOrder = item.LateOrder,
                            OrderQty = item.OrderQty.GetValueOrDefault(),
                            MaxQty = item.MaxQty.GetValueOrDefault(),
                            PosPrice = item.PosPrice.GetValueOrDefault(),
                            PageTitle = item.Page_Title,
                            Point = item.Point,
                            StartPrice = item.StartPrice.GetValueOrDefault(),
                            StartPrItemVolume = item.StartPrItemVolume,
                            UserAmount = item.UserAmount.GetValueOrDefault(),
                            UserQty = item.UserQty.GetValueOrDefault(),
                            LongDiscount = item.Discount.Length > 7 && !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ") ? true : false,
                            IfDiscount = item.Discount.Contains("μόνο") || item.Discount.Contains("ΜΟΝΟ") || item.Discount.Length > 7 ? false : true,
                            HasDiscount = item.StartPrice == item.PosPrice ? false : true,
                            IfLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn,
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
                            IsAdVertise = item.CouponCondition.Contains("ads") ? true : false,
                            PhotoData= item.PhotoData,
                            PhotoLink= item.PhotoLink,
                            PhotoLink2 = item.PhotoLink2,
                            PhotoLink3 = item.PhotoLink3,
                            PhotoLink4 = item.PhotoLink4,
                            PhotoLink5 = item.PhotoLink5,
                            PhotoLink6 = item.PhotoLink6

                        };

                        // IfWeightChop is nullable on the view model, so a null counts as no cut
                        // options. For cut-capable items all four selections are cleared, then at
                        // most one is set from SelectedChop. Unmatched or null text leaves none
                        // selected.
                        if (bindItem.IfWeightChop ?? false)
                        {
                            bindItem.IfFetesSelected = false;
                            bindItem.IfPortionSelected = false;
                            bindItem.IfSliceSelected = false;
                            bindItem.IfGratedSelected = false;

                            if (bindItem.SelectedChop == "Φέτες")
                            {
                                bindItem.IfFetesSelected = true;
                            }
                            else if (bindItem.SelectedChop == "Μερίδα")
                            {
                                bindItem.IfPortionSelected = true;
                            }
                            else if (bindItem.SelectedChop == "Κομμάτι")
                            {
                                bindItem.IfSliceSelected = true;
                            }

                            else if (bindItem.SelectedChop == "Τριμμένο")
                            {
                                bindItem.IfGratedSelected = true;
                            }
                        }
                        // Appended after the rows of earlier pages, in server order.
                        bin.Items.Add(bindItem);
                    }

                // The loading indicator is cleared only for pages after the first.
                if (ShowPageItems > 1)
                    IsListViewLoading = false;
                // Advances only after the whole page was mapped. A row that throws leaves the
                // counter unchanged, while the rows added before it remain in bin.Items.
                ShowPageItems = ShowPageItems + 1;
                this.BindingContext = bin;

                    return true;
                }
                return false;
                
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            // Failures are logged and shown as a generic alert with one OK button. Unlike
            // GetBrandItems, bin.IsBusy is not reset here.
            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", new EventHandler(DismissCustomDisplayAlert));

            return false;
        }
    }

    /// <summary>
    /// Same flow as GetItemsEnergy against GetPromoItemQuickBasket. It does not derive IsAdVertise,
    /// so a null CouponCondition is copied without failing the page.
    /// </summary>
    private async Task<bool> GetPromoItemQuickBasket(ItemsCouponsDataContract model)
    {

        try
        {
            // Counter clamp with the same page-1 exemption, so the first request is never clamped
            // to an uncomputed count of 0.
            if (ShowPageItems > ShowPageItemsMax && ShowPageItems != 1)
            {
                ShowPageItems = ShowPageItemsMax;
            }
            string _serverAdress = AppConstants.EshopCtrl + "GetPromoItemQuickBasket";
            string result = await LorvitixWebClient.Client.ExecPostCallJson(_serverAdress, Singleton<JSonHandler>.Instance.Serialize(model));
            // A null answer throws on the Count check below and is handled by the catch.
            var promocollection = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(result);

            if (promocollection.Count > 0 && promocollection[0].IfOkFromService)
            {
                foreach (PromoDataContract item in promocollection)
                {
                    if (ShowPageItems == 1)
                    {
                        // Page count in pages of 50, rounded up. For example, 250 divides evenly
                        // into 5 pages, while 251 leaves a remainder of 1 and gives 6. A null
                        // PassKey throws here.
                        int.TryParse(item.PassKey.ToString(), out ShowPageItemsMax);

                        int resQ = ShowPageItemsMax % 50;
                        ShowPageItemsMax = ShowPageItemsMax / 50;

                        if (resQ > 0)
                            ShowPageItemsMax = ShowPageItemsMax + 1;
                    }

                    // With 40 items the count is 1, so page 1 is already the last.
                    if (ShowPageItems == ShowPageItemsMax)
                    {
                        IfMaxPage = true;
                    }

                    // Same defaults and derived flags as in GetItemsEnergy. HasDiscount still
                    // compares the raw nullable prices, and a null Discount throws into the catch.
                    var bindItem = new ItemViewModel
                    {
                        Id=item.Id,
                        isEnergy=item.isEnergy,
                        DetailDescription = item.DetailDescription,
                        Discount = item.Discount,
                        AmountWithCoupon = item.AmountWithCoupon,
                        ItemDescr = item.ItemDescr,
                        ItemDescrLink = item.ItemDescrLink,
                        MetaDescription = item.Meta_Description,
                        IfFavorite = item.ifFavorite.GetValueOrDefault(),
                        ExtraInfo = item.ExtraInfo,
                        IfHasQty = item.IfHasQty,
                        IFPackage = item.IFPackage,
                        IfShowItemQty = item.ifShowItemQty,
                        IfWeight = item.IfWeight.GetValueOrDefault(true),
                        SelectedChop = item.SelectedChop,
                        ifGrated = item.ifGrated.GetValueOrDefault(),
                        IfSlice = item.ifSlice.GetValueOrDefault(),
                        IfFetes = item.ifFetes.GetValueOrDefault(),
                        IfPortion = item.ifPortion.GetValueOrDefault(),
                        IfWeightChop =item == null || (!item.ifFetes.GetValueOrDefault() && !item.ifPortion.GetValueOrDefault() && !item.ifSlice.GetValueOrDefault() && !item.ifGrated.GetValueOrDefault()) ? false:true,
                        IsBio = item.isBio,
                        isGlutenFree = item.isGlutenFree,
                        isHouseHold = item.isHouseHold,
                        isVegan = item.isVegan,
                        IsLowPriceFromSupplier = item.IsLowPriceFromSupplier,
                        IsElveLor = item.IsElveLor.GetValueOrDefault(),
                        Itemcode = item.Itemcode,
                        ItemQty = item.ItemQty.GetValueOrDefault(),
                        ItemVolume = item.ItemVolume,
                        LateOrder = item.LateOrder,
                        OrderQty = item.OrderQty.GetValueOrDefault(),
                        MaxQty = item.MaxQty.GetValueOrDefault(),
                        PosPrice = item.PosPrice.GetValueOrDefault(),
                        PageTitle = item.Page_Title,
                        Point = item.Point,
                        StartPrice = item.StartPrice.GetValueOrDefault(),
                        StartPrItemVolume = item.StartPrItemVolume,
                        UserAmount = item.UserAmount.GetValueOrDefault(),
                        UserQty = item.UserQty.GetValueOrDefault(),
                        LongDiscount = item.Discount.Length > 7 && !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ") ? true : false,
                        IfDiscount = item.Discount.Contains("μόνο") || item.Discount.Contains("ΜΟΝΟ") || item.Discount.Length > 7 ? false : true,
                        HasDiscount = item.StartPrice == item.PosPrice ? false : true,
                        IfLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn,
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
                        PhotoLink6 = item.PhotoLink6
                    };

                    // Selection flags are reset and then set from SelectedChop only for items
                    // offering a cut option.
                    if (bindItem.IfWeightChop ?? false)
                    {
                        bindItem.IfFetesSelected = false;
                        bindItem.IfPortionSelected = false;
                        bindItem.IfSliceSelected = false;
                        bindItem.IfGratedSelected = false;

                        if (bindItem.SelectedChop == "Φέτες")
                        {
                            bindItem.IfFetesSelected = true;
                        }
                        else if (bindItem.SelectedChop == "Μερίδα")
                        {
                            bindItem.IfPortionSelected = true;
                        }
                        else if (bindItem.SelectedChop == "Κομμάτι")
                        {
                            bindItem.IfSliceSelected = true;
                        }

                        else if (bindItem.SelectedChop == "Τριμμένο")
                        {
                            bindItem.IfGratedSelected = true;
                        }
                    }
                    // Rows accumulate across pages because bin.Items is never cleared here.
                    bin.Items.Add(bindItem);
                }

                if (ShowPageItems > 1)
                    IsListViewLoading = false;
                // Moves to the next page only after every row was mapped successfully.
                ShowPageItems = ShowPageItems + 1;
                this.BindingContext = bin;

                return true;
            }
            return false;

        }
        catch (Exception ex)
        {
            // Logs and alerts, then returns false; bin.IsBusy and the rows already added are left
            // as they are.
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", new EventHandler(DismissCustomDisplayAlert));

            return false;
        }
    }


}
