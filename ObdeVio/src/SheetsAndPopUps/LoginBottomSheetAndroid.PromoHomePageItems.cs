/*
 * Fetches the home page's promoted items in two server calls and turns each returned record into
 * an ItemViewModel that is appended to the shared AppConstants.MainPageProductsTemp list. Both
 * methods build a default request when given none, post it as JSON to the e-shop controller, and
 * map every field of each PromoDataContract. They also derive display flags for discount, login
 * state and cut choice. Neither clears the shared list, so calling the first part and then the
 * second leaves the first batch ahead of the second. An exception is logged, resets navigated and
 * returns false.
 */
using System.Linq;
using System.Timers;
using System.Collections.ObjectModel;
using ObdeVio.DataContracts;
using ObdeVio.Data;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Plugin.Maui.BottomSheet;
using ObdeVio.SheetsAndPopUps;

namespace ObdeVio.SheetsAndPopUps
{
  public partial class LoginBottomSheetAndroid : BottomSheet
  {
    /// <summary>
    /// Returns true only when the server sends at least one item. A null or empty answer returns
    /// false, unlike the second part, which treats it as success.
    /// </summary>
    public async Task<bool> GetPromoHomePageItemsFirstPart(ItemsDataContract model)
    {
      bool IsOk;
      try
      {
        // A null model is replaced by a default request: the stored pass key, zip code and token,
        // placeholder description and code, and IfWeight false.
        if (model == null)
        {
          model = new ItemsDataContract
          {
            IfWeight = false,
            ItemDescr = "0",
            Itemcode = "0",
            PassKey = AppConstants.PassKey,
            Zip = AppConstants.ZipCode,
            Token = AppConstants.token256,
          };
        }
        // The request is serialized, posted and the reply parsed as a collection of
        // PromoDataContract. A reply that fails to parse throws into the catch below.
        string result = await LorvitixWebClient.Client.ExecPostCallJson($"{AppConstants.EshopCtrl}GetPromoHomePageItemsFirstPart", Singleton<JSonHandler>.Instance.Serialize(model));
        var items = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(result);
        if (items != null && items.Count > 0)
        {
          foreach (var item in items)
          {
            // Nullable flags and amounts fall back to false or 0, except IfWeight, which falls
            // back to true. Of the two discount flags, IfDiscount is set for a short Discount text
            // (7 characters or fewer) and LongDiscount for a longer one. Either spelling of the
            // excluded word clears both, so they are never both true. HasDiscount compares the raw
            // nullable prices, so two nulls count as equal and give false. IfLogged is true only
            // when logged in to the e-shop but not to BririLor.
            var cc = new ItemViewModel()
            {
              Id = item.Id,
              isEnergy = item.isEnergy,
              DetailDescription = item.DetailDescription,
              Discount = item.Discount,
              AmountWithCoupon = item.AmountWithCoupon,
              ItemDescr = item.ItemDescr,
              ItemDescrLink = item.ItemDescrLink,
              MetaDescription = item.Meta_Description,
              IfFavorite = item.ifFavorite ?? false,
              ExtraInfo = item.ExtraInfo,
              IfHasQty = item.IfHasQty,
              IFPackage = item.IFPackage,
              IfShowItemQty = item.ifShowItemQty,
              IfWeight = item.IfWeight ?? true,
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
              IfWeightChop = item is { ifFetes: true } || item is { ifPortion: true } || item is { ifSlice: true } || item is { ifGrated: true },
              IsElveLor = item.IsElveLor == true,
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
              UserQty = item.UserQty ?? 0,
              LongDiscount = (item.Discount.Length > 7 && !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ")) ? true : false,
              IfDiscount = (!item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ") && item.Discount.Length <= 7) ? true : false,
              HasDiscount = item.StartPrice == item.PosPrice ? false : true,
              IfLogged = AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true ? true : false,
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
            };
            var item1 = cc;
            // For an item that can be cut, all four selection flags are cleared and at most one is
            // set, matching the record's SelectedChop. A value matching none of the four names
            // leaves all four false. SelectedChop itself already holds the record's value from the
            // initializer.
            if (item1.IfWeightChop == true)
            {
              item1.IfFetesSelected = false;
              item1.IfPortionSelected = false;
              item1.IfSliceSelected = false;
              item1.IfGratedSelected = false;
              if (item.SelectedChop == "Φέτες")
              {
                item1.SelectedChop = item.SelectedChop;
                item1.IfFetesSelected = true;
              }
              else if (item.SelectedChop == "Μερίδα")
              {
                item1.SelectedChop = item.SelectedChop;
                item1.IfPortionSelected = true;
              }
              else if (item.SelectedChop == "Κομμάτι")
              {
                item1.SelectedChop = item.SelectedChop;
                item1.IfSliceSelected = true;
              }
              else if (item.SelectedChop == "Τριμμένο")
              {
                item1.SelectedChop = item.SelectedChop;
                item1.IfGratedSelected = true;
              }
            }
            // Items are appended one at a time, so an exception on a later record (for example a
            // null Discount text) leaves the earlier ones in the shared list while the method
            // returns false.
            AppConstants.MainPageProductsTemp.Add(item1);
          }
          
          IsOk = true;
        }
        else
          IsOk = false;
      }
      catch (Exception ex)
      {
        // Logged under the method's name; navigated is reset as on the sheet's other error paths.
        AppConstants._firebaseCrashlyticsService.Log(ex, "GetPromoHomePageItemsFirstPart");
        navigated = false;
        IsOk = false;
      }
      return IsOk;
    }

    /// <summary>
    /// Same mapping as the first part, plus the six photo links. The difference in outcome is that
    /// an empty or null answer still returns true, so only an exception yields false.
    /// </summary>
    public async Task<bool> GetPromoHomePageItemsSecondPart(ItemsDataContract model)
    {
      bool IsOk;
      try
      {
        // This default request differs from the first part's: IfWeight is true and the item code
        // placeholder is another value.
        if (model == null)
        {
          model = new ItemsDataContract
          {
            IfWeight = true,
            ItemDescr = "0",
            Itemcode = "?undefined",
            PassKey = AppConstants.PassKey,
            Zip = AppConstants.ZipCode,
            Token = AppConstants.token256,
          };
        }
        // Posted to the second-part endpoint with the same serializer, so the reply has the same
        // PromoDataContract shape as the first part's.
        string result = await LorvitixWebClient.Client.ExecPostCallJson($"{AppConstants.EshopCtrl}GetPromoHomePageItemsSecondPart", Singleton<JSonHandler>.Instance.Serialize(model));
        var items = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(result);
        if (items != null && items.Count > 0)
        {
          foreach (PromoDataContract item in items)
          {
            var cc = new ItemViewModel()
            {
              Id = item.Id,
              isEnergy = item.isEnergy,
              DetailDescription = item.DetailDescription,
              Discount = item.Discount,
              AmountWithCoupon = item.AmountWithCoupon,
              ItemDescr = item.ItemDescr,
              ItemDescrLink = item.ItemDescrLink,
              MetaDescription = item.Meta_Description,
              IfFavorite = item.ifFavorite ?? false,
              ExtraInfo = item.ExtraInfo,
              IfHasQty = item.IfHasQty,
              IFPackage = item.IFPackage,
              IfShowItemQty = item.ifShowItemQty,
              IfWeight = item.IfWeight ?? true,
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
              IfWeightChop = (item is { ifFetes: true } || item is { ifPortion: true } || item is { ifSlice: true } || item is { ifGrated: true }),
              IsElveLor = item.IsElveLor == true,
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
              UserQty = item.UserQty ?? 0,
              LongDiscount = (item.Discount.Length > 7 && !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ")) ? true : false,
              IfDiscount = (!item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ") && item.Discount.Length <= 7) ? true : false,
              HasDiscount = item.StartPrice == item.PosPrice ? false : true,
              IfLogged = AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true ? true : false,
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
            };
            var item1 = cc;
            // Same cut-selection rule as the first part: flags are cleared, then the one matching
            // SelectedChop is set, or none if nothing matches.
            if (item1.IfWeightChop == true)
            {
              item1.IfFetesSelected = false;
              item1.IfPortionSelected = false;
              item1.IfSliceSelected = false;
              item1.IfGratedSelected = false;
              if (item.SelectedChop == "Φέτες")
              {
                item1.SelectedChop = item.SelectedChop;
                item1.IfFetesSelected = true;
              }
              else if (item.SelectedChop == "Μερίδα")
              {
                item1.SelectedChop = item.SelectedChop;
                item1.IfPortionSelected = true;
              }
              else if (item.SelectedChop == "Κομμάτι")
              {
                item1.SelectedChop = item.SelectedChop;
                item1.IfSliceSelected = true;
              }
              else if (item.SelectedChop == "Τριμμένο")
              {
                item1.SelectedChop = item.SelectedChop;
                item1.IfGratedSelected = true;
              }
            }
            // Appended after whatever the first part or earlier calls already put in the shared
            // list.
            AppConstants.MainPageProductsTemp.Add(item1);
          }
          IsOk = true;
        }
        else
        {
          // An empty or null answer counts as success here, so the caller can go on even when the
          // second batch is empty.
          IsOk = true;
        }
      }
      catch (Exception ex)
      {
        // Logged under this method's name; any items already added stay in the shared list.
        AppConstants._firebaseCrashlyticsService.Log(ex, "GetPromoHomePageItemsSecondPart");
        navigated = false;
        IsOk = false;
      }
      return IsOk;
    }
  }
}
