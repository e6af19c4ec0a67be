/*
 * Runs the paged, coupon-aware item search and handles two search-related UI events on the items
 * page. OnSearchV2 posts the request model and turns each returned promotion into an ItemViewModel
 * appended to bin.Items. It advances the shared ShowPageItems counter and learns the page total
 * from the first page's response. PopUpPopped reacts to a closed popup: when the zip flag is set,
 * it either restarts browsing from the category menu for a changed zip code or restores the list
 * layout. ShowSearchedItem clears every search result collection and then, after a delay, opens
 * the tapped item in a bottom sheet.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls.Shapes;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using TappedEventArgs = Microsoft.Maui.Controls.TappedEventArgs;
using epj.RadialDial.Maui;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using ObdeVio.ViewModels;

namespace ObdeVio.EshopViews;

public partial class ItemsListPage : ContentPage
{
    /// <summary>
    /// Returns true only when the service answers with at least one result and the first one
    /// reports success. Each successful call appends one page and moves ShowPageItems forward by
    /// one. Page 1 has to load first, because only that page sets ShowPageItemsMax.
    /// </summary>
    async Task<bool> OnSearchV2(ItemsCouponsDataContract model)
    {
        // Clamps a page counter that has run past the last known page. Page 1 is exempt because
        // ShowPageItemsMax is only set while page 1 loads.
        if (ShowPageItems > ShowPageItemsMax && ShowPageItems != 1)
        {
            ShowPageItems = ShowPageItemsMax;
        }
        try
        {
            // The model is serialized to JSON and posted. A failure here or while parsing goes to
            // the catch block, which logs it and shows a communication error.
            string diagnosticresultsString = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "SearchAllItemsWithCouponsV2", Singleton<JSonHandler>.Instance.Serialize(model));
            var diagnosticresults = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(diagnosticresultsString);
            // Only the first entry's IfOkFromService is checked. An empty list also returns false
            // and leaves bin.Items untouched.
            if (diagnosticresults.Count > 0 && diagnosticresults[0].IfOkFromService)
            {
                foreach (PromoDataContract aptresult in diagnosticresults)
                {
                    if (ShowPageItems == 1)
                    {
                        // On page 1, PassKey is read as a total item count and turned into a page
                        // count of 50 items each, rounding up. For example, 120 gives 120 / 50 = 2
                        // with remainder 20, so 3 pages. If parsing fails, TryParse sets
                        // ShowPageItemsMax to 0.
                        int.TryParse(aptresult.PassKey.ToString(), out ShowPageItemsMax);
                        int remains = ShowPageItemsMax % 50;
                        ShowPageItemsMax /= 50;
                        if (remains > 0)
                        {
                            ShowPageItemsMax++;
                        }
                    }
                    // IfMaxPage marks that the page being loaded is the last one, for example the
                    // 3rd page when the total is 3.
                    if (ShowPageItems == ShowPageItemsMax)
                    {
                        IfMaxPage = true;
                    }
                    // Nullable flags default to false, except IfWeight, which defaults to true.
                    // IfWeightChop is true when any of the four cut options is offered. A discount
                    // text containing μόνο or ΜΟΝΟ sets neither discount flag. Otherwise, texts of
                    // up to 7 characters set IfDiscount and longer ones set LongDiscount, so a
                    // 10-character text sets LongDiscount only. HasDiscount compares the nullable
                    // prices, so a null on only one side also counts as different.
                    ItemViewModel promo = new ItemViewModel()
                    {
                        Id = aptresult.Id,
                        isEnergy = aptresult.isEnergy,
                        DetailDescription = aptresult.DetailDescription,
                        Discount = aptresult.Discount,
                        AmountWithCoupon = aptresult.AmountWithCoupon,
                        ItemDescr = aptresult.ItemDescr,
                        ItemDescrLink = aptresult.ItemDescrLink,
                        MetaDescription = aptresult.Meta_Description,
                        IfFavorite = aptresult.ifFavorite.GetValueOrDefault(),
                        ExtraInfo = aptresult.ExtraInfo,
                        IfHasQty = aptresult.IfHasQty,
                        IFPackage = aptresult.IFPackage,
                        IfShowItemQty = aptresult.ifShowItemQty,
                        IfWeight = aptresult.IfWeight.GetValueOrDefault(true),
                        SelectedChop = aptresult.SelectedChop,
                        ifGrated = aptresult.ifGrated.GetValueOrDefault(),
                        IfSlice = aptresult.ifSlice.GetValueOrDefault(),
                        IfFetes = aptresult.ifFetes.GetValueOrDefault(),
                        IfPortion = aptresult.ifPortion.GetValueOrDefault(),
                        IfWeightChop = aptresult.ifFetes.GetValueOrDefault() || aptresult.ifPortion.GetValueOrDefault() || aptresult.ifSlice.GetValueOrDefault() || aptresult.ifGrated.GetValueOrDefault(),
                        IsBio = aptresult.isBio,
                        isGlutenFree = aptresult.isGlutenFree,
                        isHouseHold = aptresult.isHouseHold,
                        isVegan = aptresult.isVegan,
                        IsLowPriceFromSupplier = aptresult.IsLowPriceFromSupplier,
                        IsElveLor = aptresult.IsElveLor.GetValueOrDefault(),
                        Itemcode = aptresult.Itemcode,
                        ItemQty = aptresult.ItemQty.GetValueOrDefault(),
                        ItemVolume = aptresult.ItemVolume,
                        LateOrder = aptresult.LateOrder,
                        OrderQty = aptresult.OrderQty.GetValueOrDefault(),
                        MaxQty = aptresult.MaxQty.GetValueOrDefault(),
                        PosPrice = aptresult.PosPrice.GetValueOrDefault(),
                        PageTitle = aptresult.Page_Title,
                        Point = aptresult.Point,
                        StartPrice = aptresult.StartPrice.GetValueOrDefault(),
                        StartPrItemVolume = aptresult.StartPrItemVolume,
                        UserAmount = aptresult.UserAmount.GetValueOrDefault(),
                        UserQty = aptresult.UserQty.GetValueOrDefault(),
                        LongDiscount = aptresult.Discount.Length > 7 && !aptresult.Discount.Contains("μόνο") && !aptresult.Discount.Contains("ΜΟΝΟ"),
                        IfDiscount = !aptresult.Discount.Contains("μόνο") && !aptresult.Discount.Contains("ΜΟΝΟ") && aptresult.Discount.Length <= 7,
                        HasDiscount = aptresult.StartPrice != aptresult.PosPrice,
                        IfLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn,
                        OfferCategoryDescr = aptresult.OfferCategoryDescr,
                        OfferID = aptresult.OfferID,
                        OfferDescr = aptresult.OfferDescr,
                        BrandNameDesciption = aptresult.BrandNameDesciption,
                        BrandNameLink = aptresult.BrandNameLink,
                        CouponCondition = aptresult.CouponCondition,
                        CouponCountPerCustomer = aptresult.CouponCountPerCustomer,
                        CouponTeam = aptresult.CouponTeam,
                        CouponDescr = aptresult.CouponDescr,
                        CouponDiscount = aptresult.CouponDiscount,
                        CouponID = aptresult.CouponID,
                        CouponDiscountKategory = aptresult.CouponDiscountKategory,
                        CouponToDate = aptresult.CouponToDate,
                        PhotoData = aptresult.PhotoData,
                        PhotoLink = aptresult.PhotoLink,
                        PhotoLink2 = aptresult.PhotoLink2,
                        PhotoLink3 = aptresult.PhotoLink3,
                        PhotoLink4 = aptresult.PhotoLink4,
                        PhotoLink5 = aptresult.PhotoLink5,
                        PhotoLink6 = aptresult.PhotoLink6,
                    };
                    // For items that offer cuts, the four selection flags are reset and at most
                    // one is set to match SelectedChop. An unmatched or null value leaves all four
                    // false.
                    if (promo.IfWeightChop.GetValueOrDefault())
                    {
                        promo.IfFetesSelected = false;
                        promo.IfPortionSelected = false;
                        promo.IfSliceSelected = false;
                        promo.IfGratedSelected = false;
                        if (promo.SelectedChop == "Φέτες")
                        {
                            promo.IfFetesSelected = true;
                        }
                        else if (promo.SelectedChop == "Μερίδα")
                        {
                            promo.IfPortionSelected = true;
                        }
                        else if (promo.SelectedChop == "Κομμάτι")
                        {
                            promo.IfSliceSelected = true;
                        }
                        else if (promo.SelectedChop == "Τριμμένο")
                        {
                            promo.IfGratedSelected = true;
                        }
                    }

                    // Items are appended to the existing list, so earlier pages stay in place as
                    // more pages load.
                    bin.Items.Add(promo);
                }
                // The loading flag is cleared here only for pages after the first.
                if (ShowPageItems > 1)
                {
                    IsListViewLoading = false;
                }
                // After the increment, the counter names the next page to load.
                ShowPageItems++;
                bin.CurrentCategory = "Αναζήτηση: " + model.Itemcode.Trim();
                // Reassigning BindingContext after the list and category text change points the
                // page's bindings at bin again.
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
            // Clears the busy flag so the page does not stay in its loading state after an error.
            bin.IsBusy = false;
            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert);
            return false;
        }
    }
    private async void PopUpPopped(object? sender, Mopups.Events.PopupNavigationEventArgs e)
    {
        try
        {
            // The zip flag is cleared first, so later popup closings take the else branch unless
            // the flag is set again.
            if (zip)
            {
                zip = false;
                bin.IsSearching = false;
                SearchEntry.Unfocus();
                // A non-empty IfZipChanged applies the new zip code. The list and paging restart
                // at page 1, and the category menu state is reset before a fresh EshopMenuLevel
                // page is pushed.
                if (!string.IsNullOrEmpty(AppConstants.IfZipChanged))
                {
                    AppConstants.ZipCode = AppConstants.IfZipChanged;
                    bin.IsBusy = true;
                    bin.Items.Clear();
                    ShowPageItems = 1;
                    ItemsListComponent.ZIndex = 0;
                    if (DeviceInfo.Platform == DevicePlatform.iOS)
                    {
                        DravolioBorder.HeightRequest = 180;
                    }
                    else
                    {
                        DravolioBorder.HeightRequest = 160;
                    }
                    AppConstants.secondcategory = false;
                    AppConstants.categ = new CategoryViewModel();
                    AppConstants.EshopMenuLevel = 0;
                    if (EshopCategoryListPage.instance != null)
                        EshopCategoryListPage.instance.inited = false;
                    // The push is dispatched with short delays, so it runs after this handler
                    // returns. The return below skips the layout restore used when the zip is
                    // unchanged.
                    Dispatcher.Dispatch(async () =>
                    {
                        await Task.Delay(10);
                        EshopMenuLevel esml = new EshopMenuLevel();
                        await Task.Delay(10);
                        await Navigation.PushAsync(esml);
                    });
                    return;
                }
                // With the zip unchanged, the list gets ZIndex 1 and the border gets its taller
                // height: 200 on iOS and 230 elsewhere.
                ItemsListComponent.ZIndex = 1;
                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    DravolioBorder.HeightRequest = 200;
                }
                else
                {
                    DravolioBorder.HeightRequest = 230;
                }
            }
            else
            {
                // When the zip flag is not set, closing a popup only clears the busy flag.
                bin.IsBusy = false;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            bin.IsBusy = false;
        }
    }
    /// <summary>
    /// Only an ItemViewModel parameter opens an item; any other parameter does nothing.
    /// </summary>
    async void ShowSearchedItem(TappedEventArgs e)
    {
        try
        {
            if (e.Parameter is ItemViewModel crd)
            {
                ItemViewBottomSheet itemView = new ItemViewBottomSheet(crd.Itemcode);
                // _item_Tapped is set, the entry loses focus and all five search result
                // collections are cleared, so no old results remain when the search view reopens.
                _item_Tapped = true;
                SearchEntry.Unfocus();
                bin.IsSearching = false;
                bin.FoundResults = false;
                bin.ItemSearchResults.Clear();
                bin.YouMeanResults.Clear();
                bin.PopularResults.Clear();
                bin.CategoriesResults.Clear();
                bin.SearchResults.Clear();

                // Navigation runs on the main thread and waits 1000 ms after this reset before it
                // shows the bottom sheet built for the item's code.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await Task.Delay(1000);
                    await AppConstants._bottomSheetNavigationService.NavigateToAsync(itemView);
                });
            }
        }
        catch (Exception ex)
        {
            // Errors are only logged here; unlike OnSearchV2, no alert is shown and no busy flag
            // is changed.
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }
}
