/*
 * Loads one page of promotional items from one of two server actions, a brand-filtered list or the
 * user's favorite products, and appends each row to the page's shared bin.Items as an
 * ItemViewModel. Both methods share the paging fields of ItemsListPage: ShowPageItems is the page
 * being requested, ShowPageItemsMax is the page count worked out while page 1 loads, and IfMaxPage
 * marks the last page. Each method serializes the caller's model, posts it, maps the rows with
 * null defaults and derived display flags, then advances ShowPageItems and rebinds the page to
 * bin. Exceptions are logged and shown to the user as an alert.
 */
#nullable disable
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using DevExpress.Maui.Controls;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using System.Collections.ObjectModel;

namespace ObdeVio.EshopViews
{
    public partial class ItemsListPage : ContentPage
    {
        #region GetPromoItems
        /// <summary>
        /// Posts the request to GetPromoItemsWithListBrands and appends the returned page to
        /// bin.Items. Returns true only when at least one row came back and the first row's
        /// IfOkFromService is set; the flags of the other rows are not checked. Nothing here clears
        /// bin.Items, so repeated calls accumulate pages.
        /// </summary>
        public async Task<bool> GetBrandItems(ItemsCouponsDataContract model)
        {
            try
            {
                // Pulls the page counter back to the last page once it has run past it. For
                // example, after page 3 of 3 the counter reads 4 and is reset to 3. The
                // ShowPageItems != 1 guard keeps the first request from being clamped while
                // ShowPageItemsMax is not yet computed and may still be 0.
                if (ShowPageItems > ShowPageItemsMax)
                {
                    if (ShowPageItems != 1)
                        ShowPageItems = ShowPageItemsMax;
                }
                string jsonItems = await LorvitixWebClient.Client.ExecPostCallJson(
                    AppConstants.EshopCtrl + "GetPromoItemsWithListBrands",
                    Singleton<JSonHandler>.Instance.Serialize(model));

                // If the answer deserializes to null, the Count check below throws and the catch
                // reports it as a communication problem.
                var items = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(jsonItems);

                if (items.Count > 0 && items[0].IfOkFromService)
                {
                    foreach (var item in items)
                    {
                        // While page 1 loads, every row recomputes the page count from its
                        // PassKey, so the last row's value stands. The count is the total divided
                        // into pages of 50, rounded up. For example, 120 gives 120 / 50 = 2 with
                        // remainder 20, so 3 pages, while 100 gives exactly 2. A PassKey that
                        // doesn't parse leaves ShowPageItemsMax at 0.
                        if (ShowPageItems == 1)
                        {
                            int.TryParse(item.PassKey?.ToString(), out ShowPageItemsMax);
                            int itemMod = ShowPageItemsMax % 50;
                            ShowPageItemsMax = ShowPageItemsMax / 50;
                            if (itemMod > 0)
                                ShowPageItemsMax = ShowPageItemsMax + 1;
                        }

                        // With 30 items the count is 1, so page 1 already sets IfMaxPage. With a
                        // count of 0 no page matches. This method only ever sets the flag to true
                        // and never clears it.
                        if (ShowPageItems == ShowPageItemsMax)
                            IfMaxPage = true;

                        // Missing nullable bools become false, except IfWeight, which becomes
                        // true. Missing amounts and quantities become 0, so these view-model
                        // fields are never null.
                        var itemViewModel = new ItemViewModel
                        {
                            Id = item.Id,
                            isEnergy = item.isEnergy,
                            DetailDescription = item.DetailDescription,
                            Discount = item.Discount,
                            AmountWithCoupon = item.AmountWithCoupon,
                            ItemDescr = item.ItemDescr,
                            ItemDescrLink = item.ItemDescrLink,
                            MetaDescription = item.Meta_Description,
                            IfFavorite = item.ifFavorite == true,
                            ExtraInfo = item.ExtraInfo,
                            IfHasQty = item.IfHasQty,
                            IFPackage=item.IFPackage,
                            IfShowItemQty = item?.ifShowItemQty == true,
                            IfWeight = item.IfWeight == null ? true : (bool)item.IfWeight,
                            IsBio = item.isBio,
                            isGlutenFree = item.isGlutenFree,
                            isHouseHold = item.isHouseHold,
                            isVegan = item.isVegan,
                            IsLowPriceFromSupplier = item.IsLowPriceFromSupplier,
                            IsElveLor = item.IsElveLor == null ? false : (bool)item.IsElveLor,
                            Itemcode = item.Itemcode,
                            ItemQty = item.ItemQty == null ? 0 : (decimal)item.ItemQty,
                            ItemVolume = item.ItemVolume,
                            LateOrder = item.LateOrder,
                            MaxQty = item.MaxQty == null ? 0 : (decimal)item.MaxQty,
                            OrderQty = item.OrderQty == null ? 0 : (decimal)item.OrderQty,
                            PosPrice = item.PosPrice == null ? 0 : (decimal)item.PosPrice,
                            PageTitle = item.Page_Title,
                            Point = item.Point,
                            SelectedChop = item.SelectedChop,
                            StartPrice = item.StartPrice == null ? 0 : (decimal)item.StartPrice,
                            StartPrItemVolume = item.StartPrItemVolume,
                            UserAmount = item.UserAmount == null ? 0 : (decimal)item.UserAmount,
                            UserQty = item.UserQty == null ? 0 : (decimal)item.UserQty,
                            ifGrated = item.ifGrated == null ? false : (bool)item.ifGrated,
                            IfSlice = item.ifSlice == null ? false : (bool)item.ifSlice,
                            IfFetes = item.ifFetes == null ? false : (bool)item.ifFetes,
                            IfPortion = item.ifPortion == null ? false : (bool)item.ifPortion
                        };
                        // The Discount text selects one of two badges: LongDiscount when it is
                        // over 7 characters, IfDiscount when it is 7 or fewer. For example, "-20%"
                        // (4 characters) sets IfDiscount. Text containing "μόνο" or "ΜΟΝΟ" sets
                        // neither. A null Discount throws here and ends the whole page in the
                        // catch.
                        itemViewModel.LongDiscount = item.Discount.Length > 7 && !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ") ? true : false;
                        itemViewModel.IfDiscount = !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ") && item.Discount.Length <= 7 ? true : false;
                        // Compares the raw nullable prices, not the 0-defaulted copies above. Two
                        // nulls count as equal and give false, while a null against 0 gives true.
                        itemViewModel.HasDiscount = item.StartPrice != item.PosPrice ? true : false;

                        // IfLogged depends only on the two global login flags, so every row of the
                        // page gets the same value.
                        itemViewModel.IfLogged = AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false;
                        // True when any one of the four cut options is offered for the item; a
                        // null option counts as not offered.
                        itemViewModel.IfWeightChop = item.ifFetes == true || item.ifPortion == true || item.ifSlice == true || item.ifGrated == true ? true : false;
                        itemViewModel.OfferCategoryDescr = item.OfferCategoryDescr;
                        itemViewModel.OfferID = item.OfferID;
                        itemViewModel.OfferDescr = item.OfferDescr;
                        itemViewModel.BrandNameDesciption = item.BrandNameDesciption;
                        itemViewModel.BrandNameLink = item.BrandNameLink;
                        itemViewModel.CouponCondition = item.CouponCondition;
                        itemViewModel.CouponCountPerCustomer = item.CouponCountPerCustomer;
                        itemViewModel.CouponTeam = item.CouponTeam;
                        itemViewModel.CouponDescr = item.CouponDescr;
                        itemViewModel.CouponDiscount = item.CouponDiscount;
                        itemViewModel.CouponID = item.CouponID;
                        itemViewModel.CouponDiscountKategory = item.CouponDiscountKategory;
                        itemViewModel.CouponToDate = item.CouponToDate;
                        itemViewModel.PhotoData = item.PhotoData;
                        itemViewModel.PhotoLink = item.PhotoLink;
                        itemViewModel.PhotoLink2 = item.PhotoLink2;
                        itemViewModel.PhotoLink3 = item.PhotoLink3;
                        itemViewModel.PhotoLink4 = item.PhotoLink4;
                        itemViewModel.PhotoLink5 = item.PhotoLink5;
                        itemViewModel.PhotoLink6 = item.PhotoLink6;
                        ItemViewModel item_ = itemViewModel;
                        // For cut-capable items, all four selection flags are cleared and at most
                        // one is set again from SelectedChop. A null SelectedChop, or one matching
                        // none of the four texts, leaves all four false. Items without cut options
                        // keep the ItemViewModel defaults for these flags.
                        if (item_.IfWeightChop == true)
                        {
                            item_.IfFetesSelected = false;
                            item_.IfPortionSelected = false;
                            item_.IfSliceSelected = false;
                            item_.IfGratedSelected = false;
                            if (item_.SelectedChop == "Φέτες")
                                item_.IfFetesSelected = true;
                            else if (item_.SelectedChop == "Μερίδα")
                                item_.IfPortionSelected = true;
                            else if (item_.SelectedChop == "Κομμάτι")
                                item_.IfSliceSelected = true;
                            else if (item_.SelectedChop == "Τριμμένο")
                                item_.IfGratedSelected = true;
                        }
                        // Rows are appended in server order, after the rows of earlier pages.
                        bin.Items.Add(item_);
                    }
                    // The loading indicator is cleared only for follow-up pages; on page 1 it is
                    // left as it is.
                    if (ShowPageItems > 1)
                        IsListViewLoading = false;
                    // The counter advances only after the whole page was mapped. A row that throws
                    // midway leaves the counter unchanged, but the rows already added stay in
                    // bin.Items.
                    ShowPageItems = ShowPageItems + 1;
                    BindingContext = bin;
                    return true;
                }
                else
                {
                    // An empty answer, or a first row without IfOkFromService, ends here with the
                    // list and the paging fields unchanged.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Clears bin.IsBusy so the busy state does not stay on after a failure. Then it
                // shows a generic alert whose OK button is handled by DismissCustomDisplayAlert.
                AppConstants._firebaseCrashlyticsService.Log(ex);
                bin.IsBusy = false;
                customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert, null);
                return false;
            }
        }

        #endregion GetPromoItems

        #region GetPromoItemsWithFavorites
        /// <summary>
        /// Same flow as GetBrandItems against GetPromoItemFavoriteProducts, with the same paging
        /// rules, null defaults and derived flags. Here part of the field copying happens after the
        /// initializer instead of inside it.
        /// </summary>
        public async Task<bool> GetFavoritesItems(ItemsCouponsDataContract model)
        {
            try
            {
          
                // Same clamp as in GetBrandItems: once the counter passes the last page it is
                // pulled back, except on page 1.
                if (ShowPageItems > ShowPageItemsMax)
                {
                    if (ShowPageItems != 1)
                        ShowPageItems = ShowPageItemsMax;
                }
                string jsonItems = await LorvitixWebClient.Client.ExecPostCallJson(
                    AppConstants.EshopCtrl + "GetPromoItemFavoriteProducts",
                    Singleton<JSonHandler>.Instance.Serialize(model));

                var items = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(jsonItems);

                if (items.Count > 0 && items[0].IfOkFromService)
                {
                    foreach (var item in items)
                    {
                        // Page count from PassKey, rounded up to pages of 50. For example, 51
                        // items give one full page plus a remainder of 1, so 2 pages.
                        if (ShowPageItems == 1)
                        {
                            int.TryParse(item.PassKey?.ToString(), out ShowPageItemsMax);
                            int itemMod = ShowPageItemsMax % 50;
                            ShowPageItemsMax = ShowPageItemsMax / 50;
                            if (itemMod > 0)
                                ShowPageItemsMax = ShowPageItemsMax + 1;
                        }

                        // Marks the page being loaded as the last one; the flag is never cleared
                        // here.
                        if (ShowPageItems == ShowPageItemsMax)
                            IfMaxPage = true;

                        var itemViewModel = new ItemViewModel
                        {
                            Id = item.Id,
                            isEnergy = item.isEnergy,
                            DetailDescription = item.DetailDescription,
                            Discount = item.Discount,
                            AmountWithCoupon = item.AmountWithCoupon,
                            ItemDescr = item.ItemDescr,
                            ItemDescrLink = item.ItemDescrLink,
                            MetaDescription = item.Meta_Description,
                            IfFavorite = item.ifFavorite == true,
                            ExtraInfo = item.ExtraInfo,
                            IfHasQty = item.IfHasQty,
                            IFPackage = item.IFPackage,
                            IfShowItemQty = item?.ifShowItemQty == true,
                            IfWeight = item.IfWeight == null ? true : (bool)item.IfWeight,
                            SelectedChop = item.SelectedChop,
                            ifGrated = item.ifGrated == null ? false : (bool)item.ifGrated,
                            IfSlice = item.ifSlice == null ? false : (bool)item.ifSlice,
                            IfFetes = item.ifFetes == null ? false : (bool)item.ifFetes,
                            IfPortion = item.ifPortion == null ? false : (bool)item.ifPortion
                        };
                        // Same badge split as in GetBrandItems. A null Discount throws into the
                        // catch.
                        itemViewModel.LongDiscount = item.Discount.Length > 7 && !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ") ? true : false;
                        itemViewModel.IfDiscount = !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ") && item.Discount.Length <= 7 ? true : false;
                        // Uses the raw nullable prices, so a null price compared with 0 still
                        // counts as a discount.
                        itemViewModel.HasDiscount = item.StartPrice != item.PosPrice ? true : false;

                        itemViewModel.IfLogged = AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false;
                        itemViewModel.IfWeightChop = item.ifFetes == true || item.ifPortion == true || item.ifSlice == true || item.ifGrated == true ? true : false;
                        // The remaining fields get the same defaults as in GetBrandItems: a null
                        // IsElveLor becomes false, and null quantities and prices become 0.
                        itemViewModel.IsBio = item.isBio;
                        itemViewModel.isGlutenFree = item.isGlutenFree;
                        itemViewModel.isHouseHold = item.isHouseHold;
                        itemViewModel.isVegan = item.isVegan;
                        itemViewModel.IsLowPriceFromSupplier = item.IsLowPriceFromSupplier;
                        itemViewModel.IsElveLor = item.IsElveLor == null ? false : (bool)item.IsElveLor;
                        itemViewModel.Itemcode = item.Itemcode;
                        itemViewModel.ItemQty = item.ItemQty == null ? 0 : (decimal)item.ItemQty;
                        itemViewModel.ItemVolume = item.ItemVolume;
                        itemViewModel.LateOrder = item.LateOrder;
                        itemViewModel.MaxQty = item.MaxQty == null ? 0 : (decimal)item.MaxQty;
                        itemViewModel.OrderQty = item.OrderQty == null ? 0 : (decimal)item.OrderQty;
                        itemViewModel.PosPrice = item.PosPrice == null ? 0 : (decimal)item.PosPrice;
                        itemViewModel.PageTitle = item.Page_Title;
                        itemViewModel.Point = item.Point;
                        itemViewModel.StartPrice = item.StartPrice == null ? 0 : (decimal)item.StartPrice;
                        itemViewModel.StartPrItemVolume = item.StartPrItemVolume;
                        itemViewModel.UserAmount = item.UserAmount == null ? 0 : (decimal)item.UserAmount;
                        itemViewModel.UserQty = item.UserQty == null ? 0 : (decimal)item.UserQty;

                        itemViewModel.OfferCategoryDescr = item.OfferCategoryDescr;
                        itemViewModel.OfferID = item.OfferID;
                        itemViewModel.OfferDescr = item.OfferDescr;
                        itemViewModel.BrandNameDesciption = item.BrandNameDesciption;
                        itemViewModel.BrandNameLink = item.BrandNameLink;
                        itemViewModel.CouponCondition = item.CouponCondition;
                        itemViewModel.CouponCountPerCustomer = item.CouponCountPerCustomer;
                        itemViewModel.CouponTeam = item.CouponTeam;
                        itemViewModel.CouponDescr = item.CouponDescr;
                        itemViewModel.CouponDiscount = item.CouponDiscount;
                        itemViewModel.CouponID = item.CouponID;
                        itemViewModel.CouponDiscountKategory = item.CouponDiscountKategory;
                        itemViewModel.CouponToDate = item.CouponToDate;
                        itemViewModel.PhotoData = item.PhotoData;
                        itemViewModel.PhotoLink = item.PhotoLink;
                        itemViewModel.PhotoLink2 = item.PhotoLink2;
                        itemViewModel.PhotoLink3 = item.PhotoLink3;
                        itemViewModel.PhotoLink4 = item.PhotoLink4;
                        itemViewModel.PhotoLink5 = item.PhotoLink5;
                        itemViewModel.PhotoLink6 = item.PhotoLink6;
                        ItemViewModel item_ = itemViewModel;
                        // Only cut-capable items get their selection flags reset. Then the one
                        // matching SelectedChop is switched on, or none if the text matches no
                        // option.
                        if (item_.IfWeightChop == true)
                        {
                            item_.IfFetesSelected = false;
                            item_.IfPortionSelected = false;
                            item_.IfSliceSelected = false;
                            item_.IfGratedSelected = false;
                            if (item_.SelectedChop == "Φέτες")
                                item_.IfFetesSelected = true;
                            else if (item_.SelectedChop == "Μερίδα")
                                item_.IfPortionSelected = true;
                            else if (item_.SelectedChop == "Κομμάτι")
                                item_.IfSliceSelected = true;
                            else if (item_.SelectedChop == "Τριμμένο")
                                item_.IfGratedSelected = true;
                        }
                        // Appended after the rows of earlier pages.
                        bin.Items.Add(item_);
                    }
                    if (ShowPageItems > 1)
                        IsListViewLoading = false;
                    // Advances to the next page only after every row of this page was mapped.
                    ShowPageItems = ShowPageItems + 1;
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
                // Any failure, from the network call to a null Discount, is logged and alerted and
                // returns false. Rows already appended stay in the list, and unlike GetBrandItems,
                // bin.IsBusy is left unchanged.
                AppConstants._firebaseCrashlyticsService.Log(ex);
                customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert, null);
                return false;
            }
        }
        #endregion GetPromoItemsWithFavorites
    }
}
