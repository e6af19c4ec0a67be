/*
 * Fills the item sheet from the server. LoadItemSelected posts one item code, with PassKey,
 * ZipCode and token256, to GetOfferItemCustWithCoupons and builds bin.CurrentItem and
 * bin.ItemImages. LoadItems posts the code to GetOfferItemCustWithCouponsTeamRelated and rebuilds
 * bin.SuggestedItems. Both map each PromoDataContract to an ItemViewModel the same way: nullable
 * server fields get defaults, the four chop flags come from the server's SelectedChop, and then a
 * matching line in AppConstants.UserBasket overrides quantity, price and chop. Each method returns
 * true only when it filled something, and an exception is logged, shown through customDisplayAlert
 * and returns false.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Timers;
using CommunityToolkit.Maui.Views;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using epj.RadialDial.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.Xaml;
using Plugin.Maui.BottomSheet;
using Microsoft.Maui.Controls;
using Color = Microsoft.Maui.Graphics.Color;
using Size = Microsoft.Maui.Graphics.Size;
using Rect = Microsoft.Maui.Graphics.Rect;
using static Microsoft.Maui.Controls.Button;
using ObdeVio.Data;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls.Shapes;
using ObdeVio.ViewModels;
using View = Microsoft.Maui.Controls.View;
using Microsoft.Maui.Storage;
using DevExpress.Maui.Mvvm;
using ObdeVio.Services;
using Microsoft.Maui.Platform;
using e = Microsoft.Maui.Controls.Shapes;
using ObdeVio.DataContracts;

namespace ObdeVio.SheetsAndPopUps
{
    public partial class ItemViewBottomSheet : Plugin.Maui.BottomSheet.BottomSheet
    {
        /// <summary>
        /// These fields are static, so each queue and flag pair is shared by every
        /// ItemViewBottomSheet. ConcurrentQueue lets strings be queued from any thread, while the
        /// bool flags are plain fields with no locking.
        /// </summary>
        static ConcurrentQueue<string> notificationQueueChop = new ConcurrentQueue<string>();
        static bool isNotificationShowingChop = false;

        static ConcurrentQueue<string> notificationQueue = new ConcurrentQueue<string>();
        static bool isNotificationShowing = false;

        /// <summary>
        /// Returns true once bin.CurrentItem holds the item. An empty reply deserializes to null,
        /// because JSonHandler returns default for null or empty text, and gives false with no
        /// alert; only a thrown exception shows the not-found alert.
        /// </summary>
        public async Task<bool> LoadItemSelected(string _itemcode)
        {
            try
            {
                // Unlike the request in LoadItems, this one carries AppConstants.ZipCode along
                // with the item code, PassKey and token.
                ItemsCouponsDataContract ContractData = new ItemsCouponsDataContract()
                {
                    Itemcode = _itemcode,
                    PassKey = AppConstants.PassKey,
                    Zip = AppConstants.ZipCode,
                    Token = AppConstants.token256,


                };

                // The request body is the contract serialized by JSonHandler; the reply comes back
                // as text and is deserialized below.
                var _response = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetOfferItemCustWithCoupons", Singleton<JSonHandler>.Instance.Serialize(ContractData));


                PromoDataContract ItemData = Singleton<JSonHandler>.Instance.Deserialize<PromoDataContract>(_response);

                // With a null reply nothing on the sheet changes, not even the image list, and the
                // method falls through to return false.
                if (ItemData != null)
                {

                    // The image list is cleared before the new item is built, so photos of the
                    // previously shown item don't stay in it.
                    bin.ItemImages.Clear();
                    // Maps the reply field by field. Nullable flags and numbers get defaults:
                    // ifFavorite, IsElveLor and the four chop flags fall back to false, IfWeight
                    // to true, and the quantities and prices to 0. IfWeightChop is true when any
                    // of ifFetes, ifPortion, ifSlice or ifGrated is true. The discount text
                    // selects one display: "-20%" (4 characters, no "μόνο") sets IfDiscount, "2+1
                    // δώρο" (8 characters) sets LongDiscount, and text holding "μόνο" or "ΜΟΝΟ"
                    // sets neither. HasDiscount compares the raw StartPrice and PosPrice, so 2.50
                    // against 1.99 gives true.
                    bin.CurrentItem = new ItemViewModel()
                    {

                        Id = ItemData.Id,
                        isEnergy = ItemData.isEnergy,
                        DetailDescription = ItemData.DetailDescription,
                        Discount = ItemData.Discount,
                        AmountWithCoupon = ItemData.AmountWithCoupon,
                        ItemDescrLink = ItemData.ItemDescrLink,
                        ItemDescr = ItemData.ItemDescr,
                        MetaDescription = ItemData.Meta_Description,
                        IfFavorite = ItemData.ifFavorite ?? false,
                        ExtraInfo = ItemData.ExtraInfo,
                        IfHasQty = ItemData.IfHasQty,
                        IFPackage = ItemData.IFPackage,
                        IfShowItemQty = ItemData.ifShowItemQty,
                        IfWeight = ItemData.IfWeight ?? true,
                        IsBio = ItemData.isBio,
                        isGlutenFree = ItemData.isGlutenFree,
                        isHouseHold = ItemData.isHouseHold,
                        isVegan = ItemData.isVegan,
                        IsLowPriceFromSupplier = ItemData.IsLowPriceFromSupplier,
                        IsElveLor = ItemData.IsElveLor ?? false,
                        Itemcode = ItemData.Itemcode,
                        ItemQty = ItemData.ItemQty ?? 0,
                        ItemVolume = ItemData.ItemVolume,
                        LateOrder = ItemData.LateOrder,
                        OrderQty = ItemData.OrderQty ?? 0,
                        MaxQty = ItemData.MaxQty ?? 0,
                        PosPrice = ItemData.PosPrice ?? 0,
                        PageTitle = ItemData.Page_Title,
                        Point = ItemData.Point,
                        StartPrice = ItemData.StartPrice ?? 0,
                        StartPrItemVolume = ItemData.StartPrItemVolume,
                        UserAmount = ItemData.UserAmount ?? 0,
                        UserQty = ItemData.UserQty ?? 0,
                        SelectedChop = ItemData .SelectedChop,
                        ifGrated = ItemData.ifGrated ?? false,
                        IfSlice = ItemData.ifSlice ?? false,
                        IfFetes = ItemData.ifFetes ?? false,
                        IfPortion = ItemData.ifPortion ?? false,
                        IfWeightChop = (ItemData?.ifFetes ?? false) || (ItemData?.ifPortion ?? false) || (ItemData?.ifSlice ?? false) || (ItemData?.ifGrated ?? false) ? true : false,
                        LongDiscount = ItemData.Discount.Length > 7 && !ItemData.Discount.Contains("μόνο") && !ItemData.Discount.Contains("ΜΟΝΟ") ? true : false,
                        IfDiscount = (ItemData.Discount.Contains("μόνο") || ItemData.Discount.Contains("ΜΟΝΟ") || ItemData.Discount.Length > 7) ? false : true,
                        HasDiscount = ItemData.StartPrice != ItemData.PosPrice ? true : false,

                        OfferCategoryDescr = ItemData.OfferCategoryDescr,
                        BreadcrumbLink = ItemData.breadcrumbLink,
                        OfferID = ItemData.OfferID,
                        OfferDescr = ItemData.OfferDescr,
                        BrandNameDesciption = ItemData.BrandNameDesciption,
                        BrandNameLink = ItemData.BrandNameLink,
                        CouponCondition = ItemData.CouponCondition,
                        CouponCountPerCustomer = ItemData.CouponCountPerCustomer,
                        CouponTeam = ItemData.CouponTeam,
                        CouponDescr = ItemData.CouponDescr,
                        CouponDiscount = ItemData.CouponDiscount,
                        CouponID = ItemData.CouponID,
                        CouponDiscountKategory = ItemData.CouponDiscountKategory,
                        CouponToDate = ItemData.CouponToDate,
                        PhotoData = ItemData.PhotoData,
                        PhotoLink = ItemData.PhotoLink,
                        PhotoLink2 = ItemData.PhotoLink2,
                        PhotoLink3 = ItemData.PhotoLink3,
                        PhotoLink4 = ItemData.PhotoLink4,
                        PhotoLink5 = ItemData.PhotoLink5,
                        PhotoLink6 = ItemData.PhotoLink6,

                    };
                    // For a product that can be cut, the four selected flags are cleared and only
                    // the one whose Greek label matches SelectedChop is set: "Φέτες" slices,
                    // "Μερίδα" portion, "Κομμάτι" piece, "Τριμμένο" grated. Any other value, null
                    // included, leaves all four false.
                    if (bin.CurrentItem.IfWeightChop == true)
                    {
                        bin.CurrentItem.IfFetesSelected = false;
                        bin.CurrentItem.IfPortionSelected = false;
                        bin.CurrentItem.IfSliceSelected = false;
                        bin.CurrentItem.IfGratedSelected = false;
                        if (bin.CurrentItem.SelectedChop == "Φέτες")
                        {
                            // SelectedChop is assigned again from ItemData, the same value it was
                            // built with, so the label and its flag agree.
                            bin.CurrentItem.SelectedChop = ItemData.SelectedChop;
                            bin.CurrentItem.IfFetesSelected = true;
                        }
                        else if (bin.CurrentItem.SelectedChop == "Μερίδα")
                        {
                            bin.CurrentItem.SelectedChop = ItemData.SelectedChop;
                            bin.CurrentItem.IfPortionSelected = true;
                        }
                        else if (bin.CurrentItem.SelectedChop == "Κομμάτι")
                        {
                            bin.CurrentItem.SelectedChop = ItemData.SelectedChop;
                            bin.CurrentItem.IfSliceSelected = true;
                        }
                        else if (bin.CurrentItem.SelectedChop  == "Τριμμένο")
                        {
                            bin.CurrentItem.SelectedChop = ItemData.SelectedChop;
                            bin.CurrentItem.IfGratedSelected = true;
                        }
                    }
                    // Lists the seven photo slots in a fixed order, PhotoData first; null becomes
                    // "" so the loop below skips it. Position counts only the links kept, so
                    // positions run 0, 1, 2 without gaps: with PhotoData empty and only PhotoLink
                    // and PhotoLink3 set, those two get positions 0 and 1.
                    string[] imageLinks = {
                                        bin.CurrentItem.PhotoData ?? "",
                                        bin.CurrentItem.PhotoLink ?? "",
                                        bin.CurrentItem.PhotoLink2 ?? "",
                                        bin.CurrentItem.PhotoLink3 ?? "",
                                        bin.CurrentItem.PhotoLink4 ?? "",
                                        bin.CurrentItem.PhotoLink5 ?? "",
                                        bin.CurrentItem.PhotoLink6 ?? ""
                                    };

                    int imagePosition = 0;
                    if (imageLinks.Count() > 0)
                    {
                        foreach (var link in imageLinks)
                        {
                            if (!string.IsNullOrEmpty(link))
                            {
                                bin.ItemImages.Add(new ImageModel()
                                {
                                    PhotoData = link,

                                    Position = imagePosition
                                });

                                imagePosition++;
                            }
                        }
                        // The first kept image starts with SelectedColor set; with no photos at
                        // all the list stays empty and nothing is marked.
                        if (bin.ItemImages.Count > 0)
                            bin.ItemImages[0].SelectedColor = Color.FromHex("#d8d8d8");
                    }

                    // The device basket takes precedence over the server reply. The first basket
                    // line with the same Itemcode supplies UserQty and Price, and, for a weighed
                    // line that can be cut, its chop. This runs after the server's chop was
                    // applied, so a chop the customer picked in the basket replaces it.
                    var basketItemInside = AppConstants.UserBasket.Where(x => x.Itemcode == ItemData.Itemcode).FirstOrDefault();

                    if (basketItemInside != null)
                    {
                        // Quantity and price are taken from any matching line, weighed or not.
                        bin.CurrentItem.UserQty = basketItemInside.UserQty;
                        bin.CurrentItem.Price = basketItemInside.Price;
                        // The basket chop replaces the server's only when the basket line has both
                        // IfWeight and IfWeightChop true; otherwise the server chop set above
                        // stays, even though quantity and price came from the basket.
                        if (basketItemInside.IfWeight == true)
                        {

                            if (basketItemInside.IfWeightChop == true)
                            {
                                bin.CurrentItem.IfFetesSelected = false;
                                bin.CurrentItem.IfPortionSelected = false;
                                bin.CurrentItem.IfSliceSelected = false;
                                bin.CurrentItem.IfGratedSelected = false;
                                if (basketItemInside.SelectedChop == "Φέτες")
                                {
                                    bin.CurrentItem.SelectedChop = basketItemInside.SelectedChop;
                                    bin.CurrentItem.IfFetesSelected = true;
                                }
                                else if (basketItemInside.SelectedChop == "Μερίδα")
                                {
                                    bin.CurrentItem.SelectedChop = basketItemInside.SelectedChop;
                                    bin.CurrentItem.IfPortionSelected = true;
                                }
                                else if (basketItemInside.SelectedChop == "Κομμάτι")
                                {
                                    bin.CurrentItem.SelectedChop = basketItemInside.SelectedChop;
                                    bin.CurrentItem.IfSliceSelected = true;
                                }
                                else if (basketItemInside.SelectedChop == "Τριμμένο")
                                {
                                    bin.CurrentItem.SelectedChop = basketItemInside.SelectedChop;
                                    bin.CurrentItem.IfGratedSelected = true;
                                }
                            }
                        }
                    }


                    // CurrentPhoto starts as the PhotoData slot itself, which may be null or empty
                    // even when ItemImages holds photos from the other slots.
                    bin.CurrentPhoto = bin.CurrentItem.PhotoData;
                    // IfLogged is true only for a customer logged in to the e-shop and not through
                    // BririLor; LoadItems applies the same rule to each suggested item.
                    bin.CurrentItem.IfLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn;
                    // The label reads "Ενεργειακή κλάση" (energy class), followed by what
                    // ExtractEnergyValue returns for isEnergy.
                    EnergyLabel.Text = string.Format("Ενεργειακή κλάση {0}", ExtractEnergyValue(bin.CurrentItem.isEnergy));
                    return true;
                }
                // Reached when the reply deserialized to null.
                return false;

            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
                // Shows "Δεν βρέθηκε το προϊόν" (product not found) with an OK button, passing
                // OnDismissAlertNotFound along.
                customDisplayAlert.Show("Δεν βρέθηκε το προϊόν", "", "", "OK", OnDismissAlertNotFound, null);

                return false;
            }
        }
        /// <summary>
        /// Loads the products related to _itemcode into bin.SuggestedItems and returns true when at
        /// least one came back. A null or empty reply returns false without clearing the list, so
        /// the previous suggestions stay; an exception is logged, shows a retry alert and returns
        /// false.
        /// </summary>
        public async Task<bool> LoadItems(string _itemcode)
        {
            {
                try
                {

                    // No ZipCode is sent here, only PassKey, the item code and the token.
                    ItemsCouponsDataContract ContractData = new ItemsCouponsDataContract()
                    {
                        PassKey = AppConstants.PassKey,
                        Itemcode = _itemcode,
                        Token = AppConstants.token256,

                    };


                    var _response = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetOfferItemCustWithCouponsTeamRelated", Singleton<JSonHandler>.Instance.Serialize(ContractData));

                    // The reply is a list; for empty text JSonHandler gives null, which the count
                    // check below treats like an empty list.
                    var ItemData = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(_response);

                    if (ItemData != null && ItemData.Count > 0)
                    {
                        // Cleared only after a non-empty list has arrived; each product is then
                        // mapped and added in reply order.
                        bin.SuggestedItems.Clear();
                        foreach (var prod in ItemData)
                        {
                            // Uses the same mapping as LoadItemSelected: defaults for nullable
                            // fields, IfWeightChop from the four chop flags, and LongDiscount,
                            // IfDiscount and HasDiscount from the discount text and prices.
                            // IfLogged is set here in the initializer, whereas LoadItemSelected
                            // sets it after the basket overlay.
                            var tempItem = new ItemViewModel
                            {

                                Id = prod.Id,
                                isEnergy = prod.isEnergy,
                                DetailDescription = prod.DetailDescription,
                                Discount = prod.Discount,
                                AmountWithCoupon = prod.AmountWithCoupon,
                                ItemDescr = prod.ItemDescr,
                                ItemDescrLink = prod.ItemDescrLink,
                                MetaDescription = prod.Meta_Description,
                                IfFavorite = prod.ifFavorite ?? false,
                                ExtraInfo = prod.ExtraInfo,
                                IfHasQty = prod.IfHasQty,
                                IFPackage = prod.IFPackage,
                                IfShowItemQty = prod.ifShowItemQty,
                                IfWeight = prod.IfWeight ?? true,
                                SelectedChop = prod.SelectedChop,
                                ifGrated = prod.ifGrated ?? false,
                                IfSlice = prod.ifSlice ?? false,
                                IfFetes = prod.ifFetes ?? false,
                                IfPortion = prod.ifPortion ?? false,
                                IfWeightChop = (prod?.ifFetes ?? false) || (prod?.ifPortion ?? false) || (prod?.ifSlice ?? false) || (prod?.ifGrated ?? false) ? true : false,
                                IsBio = prod.isBio,
                                isGlutenFree = prod.isGlutenFree,
                                isHouseHold = prod.isHouseHold,
                                isVegan = prod.isVegan,
                                IsLowPriceFromSupplier = prod.IsLowPriceFromSupplier,
                                IsElveLor = prod.IsElveLor ?? false,
                                Itemcode = prod.Itemcode,
                                ItemQty = prod.ItemQty ?? 0,
                                ItemVolume = prod.ItemVolume,
                                LateOrder = prod.LateOrder,
                                OrderQty = prod.OrderQty ?? 0,
                                MaxQty = prod.MaxQty ?? 0,
                                PosPrice = prod.PosPrice ?? 0,
                                PageTitle = prod.Page_Title,
                                Point = prod.Point,
                                StartPrice = prod.StartPrice ?? 0,
                                StartPrItemVolume = prod.StartPrItemVolume,
                                UserAmount = prod.UserAmount ?? 0,
                                UserQty = prod.UserQty ?? 0,
                                LongDiscount = prod.Discount.Length > 7 && !prod.Discount.Contains("μόνο") && !prod.Discount.Contains("ΜΟΝΟ") ? true : false,
                                IfDiscount = (prod.Discount.Contains("μόνο") || prod.Discount.Contains("ΜΟΝΟ") || prod.Discount.Length > 7) ? false : true,
                                HasDiscount = prod.StartPrice != prod.PosPrice ? true : false,
                                IfLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn,


                                OfferCategoryDescr = prod.OfferCategoryDescr,
                                OfferID = prod.OfferID,
                                OfferDescr = prod.OfferDescr,
                                BrandNameDesciption = prod.BrandNameDesciption,
                                BrandNameLink = prod.BrandNameLink,
                                CouponCondition = prod.CouponCondition,
                                CouponCountPerCustomer = prod.CouponCountPerCustomer,
                                CouponTeam = prod.CouponTeam,
                                CouponDescr = prod.CouponDescr,
                                CouponDiscount = prod.CouponDiscount,
                                CouponID = prod.CouponID,
                                CouponDiscountKategory = prod.CouponDiscountKategory,
                                CouponToDate = prod.CouponToDate,
                                PhotoData = prod.PhotoData,
                                PhotoLink = prod.PhotoLink,
                                PhotoLink2 = prod.PhotoLink2,
                                PhotoLink3 = prod.PhotoLink3,
                                PhotoLink4 = prod.PhotoLink4,
                                PhotoLink5 = prod.PhotoLink5,
                                PhotoLink6 = prod.PhotoLink6,

                            };

                            // Reads prod.SelectedChop, the server's value, to set exactly one
                            // selected flag, or none when it matches no label.
                            if (tempItem.IfWeightChop == true)
                            {
                                tempItem.IfFetesSelected = false;
                                tempItem.IfPortionSelected = false;
                                tempItem.IfSliceSelected = false;
                                tempItem.IfGratedSelected = false;
                                if (prod.SelectedChop == "Φέτες")
                                {
                                    tempItem.SelectedChop = prod.SelectedChop;
                                    tempItem.IfFetesSelected = true;
                                }
                                else if (prod.SelectedChop == "Μερίδα")
                                {
                                    tempItem.SelectedChop = prod.SelectedChop;
                                    tempItem.IfPortionSelected = true;
                                }
                                else if (prod.SelectedChop == "Κομμάτι")
                                {
                                    tempItem.SelectedChop = prod.SelectedChop;
                                    tempItem.IfSliceSelected = true;
                                }
                                else if (prod.SelectedChop == "Τριμμένο")
                                {
                                    tempItem.SelectedChop = prod.SelectedChop;
                                    tempItem.IfGratedSelected = true;
                                }
                            }

                            // As for the main item, a matching device basket line replaces UserQty
                            // and Price and, for a weighed line that can be cut, the chop, so each
                            // suggestion shows what the customer already has in the basket.
                            var basketItemInside = AppConstants.UserBasket.Where(x => x.Itemcode == prod.Itemcode).FirstOrDefault();

                            if (basketItemInside != null)
                            {

                                tempItem.UserQty = basketItemInside.UserQty;
                                tempItem.Price = basketItemInside.Price;
                                if (basketItemInside.IfWeight == true)
                                {

                                    if (basketItemInside.IfWeightChop == true)
                                    {
                                        tempItem.IfFetesSelected = false;
                                        tempItem.IfPortionSelected = false;
                                        tempItem.IfSliceSelected = false;
                                        tempItem.IfGratedSelected = false;
                                        if (basketItemInside.SelectedChop == "Φέτες")
                                        {
                                            tempItem.SelectedChop = basketItemInside.SelectedChop;
                                            tempItem.IfFetesSelected = true;
                                        }
                                        else if (basketItemInside.SelectedChop == "Μερίδα")
                                        {
                                            tempItem.SelectedChop = basketItemInside.SelectedChop;
                                            tempItem.IfPortionSelected = true;
                                        }
                                        else if (basketItemInside.SelectedChop == "Κομμάτι")
                                        {
                                            tempItem.SelectedChop = basketItemInside.SelectedChop;
                                            tempItem.IfSliceSelected = true;
                                        }
                                        else if (basketItemInside.SelectedChop == "Τριμμένο")
                                        {
                                            tempItem.SelectedChop = basketItemInside.SelectedChop;
                                            tempItem.IfGratedSelected = true;
                                        }
                                    }
                                }
                            }
                            bin.SuggestedItems.Add(tempItem);
                        }
                        return true;

                    }
                    // Reached for a null or empty list.
                    return false;

                }
                catch (Exception ex)
                {
                    AppConstants._firebaseCrashlyticsService.Log(ex);
                    // Shows "Κάτι πήγε στραβά με την διαδικασία" (something went wrong with the
                    // process) and "Δοκιμάστε ξανά" (try again) with an OK button.
                    customDisplayAlert.Show("Κάτι πήγε στραβά με την διαδικασία", "Δοκιμάστε ξανά", "", "OK", OnDismissAlert, null);

                    return false;

                }
            }
        }
    }

}
