/*
 * Fetches one page of search results from the shop service, turns each returned PromoDataContract
 * into an ItemViewModel, appends it to bin.Items and sets bin as the page's BindingContext.
 * GetItems and GetItemsCoupons follow the same steps and differ only in the endpoint they post to
 * and in GetItemsCoupons clearing bin.IsBusy on an exception. Both read and write the same paging
 * fields: ShowPageItems is the page about to be fetched, with 1 marking a fresh search,
 * ShowPageItemsMax is the page count worked out from the first page's response, and IfMaxPage and
 * IsListViewLoading are set from these. Because every call appends to bin.Items and advances
 * ShowPageItems, a new search needs ShowPageItems back at 1 before the first call.
 */
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Core;
using DevExpress.Maui.CollectionView;
using ObdeVio;
using ObdeVio.Services;
using System.Diagnostics;
using Trace = System.Diagnostics.Trace;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Core;
using ObdeVio.DataContracts;
using ObdeVio.Data;
using ObdeVio.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using DevExpress.Maui.CollectionView;
using ObdeVio.DataContracts;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.ViewModels;
using System.Web;
using ObdeVio.Services;
using DevExpress.Maui.Controls;
using Microsoft.Maui.Platform;
using static Microsoft.Maui.Controls.Internals.Profile;

namespace ObdeVio.EshopViews
{
    public partial class ItemsListPage : ContentPage
    {

        /// <summary>
        /// Returns true only when the service sends at least one row and the first row's
        /// IfOkFromService is true. It returns false on an empty list, on a not-ok flag or on any
        /// exception. The model is serialized as passed, and no paging value is written into it
        /// here.
        /// </summary>
        async Task<bool> GetItems(ItemsCouponsDataContract model)
        {

            try
            {
                // If the counter has run past the known last page, it is pulled back to that page,
                // so 5 with a maximum of 4 becomes 4. Page 1 is exempt because the first response
                // recomputes ShowPageItemsMax for the new search.
                if (ShowPageItems > ShowPageItemsMax && ShowPageItems != 1)
                {
                    ShowPageItems = ShowPageItemsMax;
                }
                // The model is posted as JSON to the EshopCtrl base plus the method name, and the
                // raw JSON reply is awaited as a string.
                string jsonResult = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetPromoItemWithListCouponsSubCategoriesAutoPromosv2", Singleton<JSonHandler>.Instance.Serialize(model));

                ObservableCollection<PromoDataContract> result = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(jsonResult);


                // Only the first row's IfOkFromService is checked, and it stands for the whole
                // response.
                if (result.Count > 0 && result[0].IfOkFromService == true)
                {
                    // The page count is recomputed only on page 1, from the first row's PassKey.
                    // Later pages reuse the stored value.
                    if (ShowPageItems == 1)
                    {
                        // PassKey is split into pages of 50 by rounding up: 120 gives 120 / 50 = 2
                        // with remainder 20, so 3 pages, while 100 gives exactly 2. If parsing
                        // fails, TryParse writes 0, so the maximum becomes 0.
                        int.TryParse(result[0].PassKey.ToString(), out ShowPageItemsMax);
                        int mod = ShowPageItemsMax % 50;
                        ShowPageItemsMax = ShowPageItemsMax / 50;
                        if (mod > 0)
                        {
                            ShowPageItemsMax += 1;
                        }
                    }
                    // The check runs before ShowPageItems is incremented, so it flags the page
                    // just received as the last one. With 30 results the maximum is 1 and page 1
                    // sets IfMaxPage at once.
                    if (ShowPageItems == ShowPageItemsMax)
                    {
                        IfMaxPage = true;

                    }
                    // Nullable fields are flattened with GetValueOrDefault, so a missing value
                    // becomes 0 or false. IfWeight is the exception and defaults to true.
                    foreach (PromoDataContract item in result)
                    {
                        // LongDiscount is true for a Discount over 7 characters with neither
                        // "μόνο" nor "ΜΟΝΟ". IfDiscount is true only for a Discount of 7
                        // characters or fewer with neither marker. A 4-character "-25%" sets
                        // IfDiscount alone, and a marker clears both. A null Discount throws on
                        // Length and ends in the catch below, so the whole page fails. HasDiscount
                        // compares the nullable prices before defaulting, so null against 0 counts
                        // as a discount, and this choice decides which price area the card shows.
                        ItemViewModel __dravolioItem = new ItemViewModel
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
                            LongDiscount = item.Discount.Length > 7 && !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ"),
                            IfDiscount = !(item.Discount.Contains("μόνο") || item.Discount.Contains("ΜΟΝΟ") || item.Discount.Length > 7),
                            HasDiscount = item.StartPrice != item.PosPrice,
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
                            PhotoLink6 = item.PhotoLink6,
                            IfWeightChop = item.ifFetes == true || item.ifPortion == true || item.ifSlice == true || item.ifGrated == true ? true : false,
                            SelectedChop = item.SelectedChop,
                            ifGrated = item.ifGrated.GetValueOrDefault(),
                            IfSlice = item.ifSlice.GetValueOrDefault(),
                            IfFetes = item.ifFetes.GetValueOrDefault(),
                            IfPortion = item.ifPortion.GetValueOrDefault()

                        };

                        // For items that can be cut, all four selection flags are cleared and then
                        // at most one is set by an exact match of SelectedChop against the four
                        // fixed labels. Any other value, including null, leaves all four false.
                        if (__dravolioItem.IfWeightChop == true)
                        {
                            __dravolioItem.IfFetesSelected = false;
                            __dravolioItem.IfPortionSelected = false;
                            __dravolioItem.IfSliceSelected = false;
                            __dravolioItem.IfGratedSelected = false;
                            if (__dravolioItem.SelectedChop == "Φέτες")
                            {
                                __dravolioItem.IfFetesSelected = true;
                            }
                            else if (__dravolioItem.SelectedChop == "Μερίδα")
                            {
                                __dravolioItem.IfPortionSelected = true;
                            }
                            else if (__dravolioItem.SelectedChop == "Κομμάτι")
                            {
                                __dravolioItem.IfSliceSelected = true;
                            }
                            else if (__dravolioItem.SelectedChop == "Τριμμένο")
                            {
                                __dravolioItem.IfGratedSelected = true;
                            }
                        }


                        // Items are appended rather than replaced, so bin.Items grows by one page
                        // on each successful call.
                        bin.Items.Add(__dravolioItem);
                    }

                    // IsListViewLoading is cleared only after page 2 or later. A first-page load
                    // leaves it as it was.
                    if (ShowPageItems > 1)
                    {
                        IsListViewLoading = false;
                    }
                    // The counter moves on only after success, so the next call fetches the
                    // following page. Once the last page is loaded it goes one past the maximum,
                    // for example from 3 to 4, and the clamp at the top brings it back to 3 on the
                    // next call.
                    ShowPageItems += 1;
                    // BindingContext is reassigned to the same bin on every successful page.
                    BindingContext = bin;
                    return true;
                }
                else
                {
                    // An empty or not-ok response returns false without showing an alert and
                    // without changing the paging fields or bin.Items.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Network, deserialization and mapping errors are all logged through the
                // Crashlytics service, and the user sees a single-button alert. The paging fields
                // keep their values, so a retry asks for the same page.
                AppConstants._firebaseCrashlyticsService.Log(ex);
                customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα"
                    , "", "OK", DismissCustomDisplayAlert, null, "", false);
                return false;
            }
        }

        /// <summary>
        /// Runs the same paging, mapping and appending as GetItems against the
        /// SearchOnlyItemsWithCoupons endpoint. It shares the same counters and bin, so calling it
        /// after GetItems without resetting ShowPageItems to 1 continues from GetItems' page state
        /// and adds to its items.
        /// </summary>
        async Task<bool> GetItemsCoupons(ItemsCouponsDataContract model)
        {
            try
            {
                if (ShowPageItems > ShowPageItemsMax && ShowPageItems != 1)
                {
                    ShowPageItems = ShowPageItemsMax;
                }
                string jsonResult = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "SearchOnlyItemsWithCoupons", Singleton<JSonHandler>.Instance.Serialize(model));

                ObservableCollection<PromoDataContract> result = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(jsonResult);


                if (result.Count > 0 && result[0].IfOkFromService == true)
                {
                    if (ShowPageItems == 1)
                    {
                        // As in GetItems, PassKey is rounded up into pages of 50, and a failed
                        // parse leaves a maximum of 0.
                        int.TryParse(result[0].PassKey.ToString(), out ShowPageItemsMax);
                        int mod = ShowPageItemsMax % 50;
                        ShowPageItemsMax = ShowPageItemsMax / 50;
                        if (mod > 0)
                        {
                            ShowPageItemsMax += 1;
                        }
                    }
                    // IfMaxPage is only ever set to true here and never cleared, so it stays true
                    // until other code resets it.
                    if (ShowPageItems == ShowPageItemsMax)
                    {
                        IfMaxPage = true;

                    }
                    foreach (PromoDataContract item in result)
                    {
                        ItemViewModel __dravolioItem = new ItemViewModel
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
                            LongDiscount = item.Discount.Length > 7 && !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ"),
                            IfDiscount = !(item.Discount.Contains("μόνο") || item.Discount.Contains("ΜΟΝΟ") || item.Discount.Length > 7),
                            HasDiscount = item.StartPrice != item.PosPrice,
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
                            PhotoLink6 = item.PhotoLink6,
                            IfWeightChop = item.ifFetes == true || item.ifPortion == true || item.ifSlice == true || item.ifGrated == true ? true : false,
                            SelectedChop = item.SelectedChop,
                            ifGrated = item.ifGrated.GetValueOrDefault(),
                            IfSlice = item.ifSlice.GetValueOrDefault(),
                            IfFetes = item.ifFetes.GetValueOrDefault(),
                            IfPortion = item.ifPortion.GetValueOrDefault()
                        };


                        if (__dravolioItem.IfWeightChop == true)
                        {
                            __dravolioItem.IfFetesSelected = false;
                            __dravolioItem.IfPortionSelected = false;
                            __dravolioItem.IfSliceSelected = false;
                            __dravolioItem.IfGratedSelected = false;
                            if (__dravolioItem.SelectedChop == "Φέτες")
                            {
                                __dravolioItem.IfFetesSelected = true;
                            }
                            else if (__dravolioItem.SelectedChop == "Μερίδα")
                            {
                                __dravolioItem.IfPortionSelected = true;
                            }
                            else if (__dravolioItem.SelectedChop == "Κομμάτι")
                            {
                                __dravolioItem.IfSliceSelected = true;
                            }
                            else if (__dravolioItem.SelectedChop == "Τριμμένο")
                            {
                                __dravolioItem.IfGratedSelected = true;
                            }
                        }


                        // Coupon results go into the same bin.Items as ordinary results.
                        bin.Items.Add(__dravolioItem);
                    }

                    if (ShowPageItems > 1)
                    {
                        IsListViewLoading = false;
                    }
                    ShowPageItems += 1;
                    BindingContext = bin;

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
                customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα"
                    , "", "OK", DismissCustomDisplayAlert, null, "", false);

                // On failure this method also clears bin.IsBusy, which GetItems does not do.
                // Neither method changes IsBusy on success or on an empty result.
                bin.IsBusy = false;
                return false;
            }
        }
    }
}
