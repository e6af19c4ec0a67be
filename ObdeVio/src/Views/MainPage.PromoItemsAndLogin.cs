/*
 * Loads the home-page promotion products in two server calls and opens the login sheet. Each fetch
 * posts a serialized ItemsDataContract to an EshopCtrl endpoint named after the method. It turns
 * every returned PromoDataContract into an ItemViewModel and appends it to the shared
 * AppConstants.MainPageProductsTemp list, unless that Itemcode is already listed, and then calls
 * SyncItemsWithBasket. The two login entry points share the navigated flag with the page's other
 * tap handlers, so a true value blocks a second open. On Android the sheet goes through the
 * bottom-sheet navigation service; other platforms push a Mopups popup.
 */
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using FFImageLoading;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Microsoft.Maui.Controls.Shapes;
using Newtonsoft.Json;
using Plugin.Maui.BottomSheet;
using Plugin.Maui.BottomSheet.Navigation;
using SkiaSharp.Extended.UI.Controls;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.IO.Compression;
using System.Net.Mail;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;
using Plugin.Maui.AppRating;
using static ObdeVio.Data.AppConstants;
using Point = Microsoft.Maui.Graphics.Point;
using static ObdeVio.Data.AppConstants;
using static ObdeVio.Data.LorvitixWebClient;
using static Microsoft.Maui.ApplicationModel.Permissions;
using static System.Runtime.InteropServices.JavaScript.JSType;
using Plugin.BottomSheet;
using Mopups.Pages;
using Mopups.Services;
using Mopups.Events;
using ZXing.Net.Maui;
using ZXing.Net.Maui.Controls;
using SkiaSharp;
using DevExpress.Maui.Scheduler;
using DevExpress.Maui.Data;
using System.Timers;
using DevExpress.Maui.Scheduler.Internal;
using Microsoft.Maui;
using System.Text.Json;
using System.Threading.Tasks;
using System.Timers;
using CommunityToolkit.Maui.Converters;
using System.Diagnostics.Contracts;
using System.Dynamic;
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;
using ObdeVio.Data;
using Microsoft.Maui.Controls.Internals;
using ZXing;
using ZXing.QrCode;
using Microsoft.Maui.Devices;
using CommunityToolkit.Maui.Extensions;

using ZXingBarcodeFormat = ZXing.BarcodeFormat;
using Android.Content.Res;
using Microsoft.Maui.Controls.Xaml;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
    /// <summary>
    /// Returns true only when the reply holds at least one item. A null or empty reply returns
    /// false, and an exception is logged, clears navigated and also returns false.
    /// </summary>
    private async Task<bool> GetPromoHomePageItemsFirstPart()
    {
        try
        {
            // The first request sends IfWeight false and Itemcode "0"; the second part sends
            // IfWeight true and "?undefined". Zip and token are read from AppConstants at call
            // time, so whatever values are current then go to the server.
            var model = new ItemsDataContract
            {
                IfWeight = false,
                ItemDescr = "0",
                Itemcode = "0", //ignore
                PassKey = AppConstants.PassKey,
                Zip = AppConstants.ZipCode,
                Token = AppConstants.token256
            };


            // The URL is EshopCtrl followed by nameof this method, so renaming the method changes
            // the endpoint it calls.
            var response = await Client.ExecPostCallJson($"{AppConstants.EshopCtrl}{nameof(GetPromoHomePageItemsFirstPart)}",
                Services.Singleton<JSonHandler>.Instance.Serialize(model));

            var items = Services.Singleton<JSonHandler>.Instance.Deserialize<
                ObservableCollection<PromoDataContract>>(response);

            // A null reply and an empty list both take the false branch, so nothing is added and
            // SyncItemsWithBasket is not called.
            if (items != null && items.Count > 0)
            {

                // Computed once per reply: true only for a plain login (LoggedIn) without
                // BririLorLoggedIn, and every item built below gets this same value.
                bool _ifLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn;

                // Items are handled in reply order, so if the reply repeats an Itemcode only the
                // first copy is kept: the check below also sees items added earlier in this loop.
                foreach (var item in items)
                {

                    // Items already in the list from an earlier call keep their existing view
                    // model. Because the first part runs first, its copy wins over the second
                    // part's for a shared code.
                    if (!AppConstants.MainPageProductsTemp.Any(x => x.Itemcode == item.Itemcode))
                    {
                        // Null booleans become false except IfWeight, which becomes true; null
                        // numbers become 0. Discount "-20%" (length 4) gives IfDiscount true and
                        // LongDiscount false; a Discount longer than 7 characters gives
                        // LongDiscount true and IfDiscount false; text containing "μόνο" or "ΜΟΝΟ"
                        // makes both false. A null Discount throws here and lands in the catch.
                        // HasDiscount is true when StartPrice and PosPrice differ, e.g. 2.50
                        // against 1.99.
                        var prd = new ItemViewModel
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
                            IfWeightChop = ((item?.ifFetes ?? false) || (item?.ifPortion ?? false)
                                || (item?.ifSlice ?? false) || (item?.ifGrated ?? false)),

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
                            UserQty = item.UserQty ?? 0,
                            LongDiscount = item.Discount.Length <= 7 || item.Discount.Contains("μόνο") || item.Discount.Contains("ΜΟΝΟ") ? false : true,
                            IfDiscount = item.Discount.Contains("μόνο") || item.Discount.Contains("ΜΟΝΟ") || item.Discount.Length > 7 ? false : true,
                            HasDiscount = item.StartPrice == item.PosPrice ? false : true,

                            IfLogged = _ifLogged,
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

                            PhotoData = item.PhotoData
                        };

                        // Only items that offer at least one cut option get selection flags. All
                        // four are cleared first, so at most one ends up true.
                        if (prd.IfWeightChop == true)
                        {
                            prd.IfFetesSelected = false;
                            prd.IfPortionSelected = false;
                            prd.IfSliceSelected = false;
                            prd.IfGratedSelected = false;

                            // Each of the four literal SelectedChop values turns on one flag; any
                            // other value, including null, leaves all four false.
                            if (prd.SelectedChop == "Φέτες")
                            {
                                prd.IfFetesSelected = true;
                            }

                            else if (prd.SelectedChop == "Μερίδα")
                            {
                                prd.IfPortionSelected = true;
                            }

                            else if (prd.SelectedChop == "Κομμάτι")
                            {
                                prd.IfSliceSelected = true;
                            }

                            else if (prd.SelectedChop == "Τριμμένο")
                            {
                                prd.IfGratedSelected = true;
                            }
                        }

                        // Adds to the same list the dedup check reads, which is what keeps later
                        // duplicates in this reply out.
                        MainPageProductsTemp.Add(prd);
                    }
                }

                // Runs once after the whole batch rather than per item, so the basket sync sees
                // every newly added product.
                SyncItemsWithBasket();

                return true;
            }
            else
            {
                return false;
            }

        }
        catch (Exception ex)
        {
            // Logs the exception through the Crashlytics service together with the method name.
            AppConstants._firebaseCrashlyticsService.Log(ex, filePath: "C:\\Users\\developer\\Documents\\Projects\\LorvitixApp9\\Views\\MainPage.xaml.cs",
                        lineNumber: 2697, methodName: nameof(GetPromoHomePageItemsFirstPart));

            // Clears the shared navigation guard so the page's tap handlers accept taps again
            // after a failed load.
            navigated = false;
            return false;
        }
    }

    /// <summary>
    /// Unlike the first part, this returns true for a null or empty reply as well; only an
    /// exception makes it return false.
    /// </summary>
    private async Task<bool> GetPromoHomePageItemsSecondPart()
    {
        try
        {
            // Same request shape as the first part, except IfWeight is true and Itemcode is
            // "?undefined".
            var model = new ItemsDataContract
            {
                IfWeight = true,
                ItemDescr = "0",
                Itemcode = "?undefined", //ignore
                PassKey = AppConstants.PassKey,
                Zip = AppConstants.ZipCode,
                Token = AppConstants.token256
            };


            var response = await Client.ExecPostCallJson($"{AppConstants.EshopCtrl}{nameof(GetPromoHomePageItemsSecondPart)}",
                Services.Singleton<JSonHandler>.Instance.Serialize(model));

            var items = Services.Singleton<JSonHandler>.Instance.Deserialize<
                ObservableCollection<PromoDataContract>>(response);

            if (items != null && items.Count > 0)
            {

                bool _ifLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn;

                foreach (var item in items)
                {

                    if (!AppConstants.MainPageProductsTemp.Any(x => x.Itemcode == item.Itemcode))
                    {
                        // The same mapping as the first part, plus the six PhotoLink fields, which
                        // only this part copies.
                        var prd = new ItemViewModel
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
                            IfWeightChop = ((item?.ifFetes ?? false) || (item?.ifPortion ?? false)
                                || (item?.ifSlice ?? false) || (item?.ifGrated ?? false)),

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
                            UserQty = item.UserQty ?? 0,
                            LongDiscount = item.Discount.Length <= 7 || item.Discount.Contains("μόνο") || item.Discount.Contains("ΜΟΝΟ") ? false : true,
                            IfDiscount = item.Discount.Contains("μόνο") || item.Discount.Contains("ΜΟΝΟ") || item.Discount.Length > 7 ? false : true,
                            HasDiscount = item.StartPrice == item.PosPrice ? false : true,

                            IfLogged = _ifLogged,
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

                        if (prd.IfWeightChop == true)
                        {
                            prd.IfFetesSelected = false;
                            prd.IfPortionSelected = false;
                            prd.IfSliceSelected = false;
                            prd.IfGratedSelected = false;

                            if (prd.SelectedChop == "Φέτες")
                            {
                                prd.IfFetesSelected = true;
                            }

                            else if (prd.SelectedChop == "Μερίδα")
                            {
                                prd.IfPortionSelected = true;
                            }

                            else if (prd.SelectedChop == "Κομμάτι")
                            {
                                prd.IfSliceSelected = true;
                            }

                            else if (prd.SelectedChop == "Τριμμένο")
                            {
                                prd.IfGratedSelected = true;
                            }
                        }


                        MainPageProductsTemp.Add(prd);
                    }
                }

                // As in the first part, the basket sync runs once after every new item has been
                // appended.
                SyncItemsWithBasket();
                return true;
            }
            else
            {
                // An empty or null reply still counts as success, so callers go on as if items
                // loaded.
                return true;
            }

        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex, filePath: "C:\\Users\\developer\\Documents\\Projects\\LorvitixApp9\\Views\\MainPage.xaml.cs",
                        lineNumber: 2851, methodName: nameof(GetPromoHomePageItemsSecondPart));


            navigated = false;
            return false;
        }
    }

    /// <summary>
    /// async void, so callers cannot await it; nothing inside is awaited either, and the method
    /// returns as soon as the sheet has been requested.
    /// </summary>
    public async void LoginFromCreation()
    {
        try
        {
            // While another handler has navigated set, this call does nothing at all. navigated
            // stays true after a successful open, because this method never clears it on that
            // path.
            if (!navigated)
            {
                navigated = true;

                // The busy flag is cleared again at the end of this block, right after the sheet
                // is requested rather than after it closes.
                binHome.IsBusy = true;
                // _bririlor is set to true before the sheet is built and is passed to its
                // constructor.
                _bririlor = true;

                if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    // The Android sheet is kept in the loginsheetandr field rather than a local.
                    loginsheetandr = new(_bririlor);

                    // Presentation is queued to the main thread, so this method continues before
                    // the sheet is shown.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        // The configure callback runs on the sheet being shown: it hooks the close
                        // handler and opens the sheet at its Large state.
                        AppConstants._bottomSheetNavigationService.NavigateToAsync(loginsheetandr, null, null, sheet =>
                        {
                            sheet.Closed += LoginsheetAndr_Dismissed;
                            sheet.CurrentState = Plugin.BottomSheet.BottomSheetState.Large;
                        });
                    });
                }

                else
                {
                    LoginBottomSheet lgsheet = new(_bririlor);

                    // The Popped handler is added before the push, so it is already attached when
                    // the popup is popped.
                    MopupService.Instance.Popped += Loginsheet_Dismissed;
                    // The push is not awaited, so a failure inside it does not reach the catch
                    // below.
                    MopupService.Instance.PushAsync(lgsheet);
                }

                binHome.IsBusy = false;
            }

        }
        catch (Exception ex)
        {
            // Logs through Crashlytics, then resets both navigated and _bririlor so a later
            // attempt starts clean.
            AppConstants._firebaseCrashlyticsService.Log(ex, filePath: "C:\\Users\\developer\\Documents\\Projects\\LorvitixApp9\\Views\\MainPage.xaml.cs",
                        lineNumber: 4859, methodName: nameof(LoginFromCreation));
            navigated = false;

            _bririlor = false;
        }
    }

    /// <summary>
    /// Same flow as LoginFromCreation, but it does not toggle the busy indicator. navigated also
    /// stays true after a successful open.
    /// </summary>
    public async void OnLoginTapped(object sender, TappedEventArgs e)
    {
        try
        {
            if (!navigated)
            {
                // Set before any sheet work, so a second tap during presentation is ignored.
                navigated = true;

                _bririlor = true;

                if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    loginsheetandr = new(_bririlor);

                    // As above, the sheet is shown later on the main thread and this handler
                    // returns right away.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        AppConstants._bottomSheetNavigationService.NavigateToAsync(loginsheetandr, null, null, sheet =>
                        {
                            sheet.Closed += LoginsheetAndr_Dismissed;
                            sheet.CurrentState = Plugin.BottomSheet.BottomSheetState.Large;
                        });
                    });
                }

                else
                {
                    LoginBottomSheet lgsheet = new(_bririlor);

                    // The handler is attached before the unawaited push, so it is in place when
                    // the popup is popped.
                    MopupService.Instance.Popped += Loginsheet_Dismissed;
                    MopupService.Instance.PushAsync(lgsheet);
                }
            }
        }

        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex, filePath: "C:\\Users\\developer\\Documents\\Projects\\LorvitixApp9\\Views\\MainPage.xaml.cs",
                        lineNumber: 5628, methodName: nameof(OnLoginTapped));
            // Only navigated is reset here, so _bririlor keeps the true value it got above.
            navigated = false;
        }
    }

}
