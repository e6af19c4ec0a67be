/*
 * Merges the server's e-shop basket into the app-wide AppConstants.UserBasket and into the copy
 * stored in Preferences under "userlocal_basket". GetBasket posts the pass key and token, reloads
 * the stored local basket, then for each returned line adds it, raises its quantity or removes it.
 * For an e-shop login it also sends locally flagged deletions to the server, saves the merged
 * basket and, when asked, calls InsertBasketFromCategories. When the service reports an empty or
 * missing basket, InsertBasketFromCategories is called for each local line instead. Exceptions are
 * logged and give false; every other path returns true.
 */
using CommunityToolkit.Maui.Core.Extensions;
using ObdeVio.Data;
using ObdeVio.ViewModels;
using Microsoft.Maui.Dispatching;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Storage;
using System.Collections.ObjectModel;
using FFImageLoading.Maui.Platform;
using FFImageLoading.Maui;
using FFImageLoading.Views;
using Microsoft.Maui.Graphics.Text;
using Plugin.Maui.BottomSheet;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Controls.Shapes;
using DevExpress.Maui.Controls.Internal;
using static Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.Application;
using static System.Net.WebRequestMethods;
using Microsoft.Maui.Controls.PlatformConfiguration;

namespace ObdeVio.SheetsAndPopUps;

public partial class LoginBottomSheetAndroid : BottomSheet
{


	public async Task<bool> GetBasket(bool IfCallBasket)
	{
		try
		{
			OrdersCouponsDataContract orders = new OrdersCouponsDataContract
			{
				PassKey = AppConstants.PassKey,
				Token = AppConstants.token256
			};

			// The request carries only the stored pass key and token, which the service uses to
			// find the user's basket.
			var results = await LorvitixWebClient.Client.ExecPostCallJson(
			                                                              AppConstants.EshopCtrl + "GetAllEshopItemsBasket",
			                                                              Singleton<JSonHandler>.Instance.Serialize(orders));
			ObservableCollection<PromoDataContract> result =
				Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<PromoDataContract>>(results);
			// The service's status travels on the first element. An empty list skips both branches
			// and ends in the final else, which returns true and changes nothing.
			if (result.Count > 0 && result[0].IfOkFromService)
			{
				if (result[0].IfOkFromService)
				{
					// The stored copy replaces the in-memory basket whenever it is not empty, so
					// the merge below starts from what was last saved on the device.
					var userlocalbasketString = Preferences.Get("userlocal_basket", "");
					if (!string.IsNullOrEmpty(userlocalbasketString))
						AppConstants.UserBasket =
							Singleton<JSonHandler>.Instance
							                     .Deserialize<ObservableCollection<ItemViewModel>>(userlocalbasketString);

					foreach (var item in result)
					{
						// A line with Id 0 means remove; any other Id means add or update. Lines
						// are matched to local ones by Itemcode.
						if (item.Id != 0)
						{
							if (AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode) == false)
							{
								// Nullable server fields fall back to defaults. Price is UserQty
								// times PosPrice, so 2 at 1.50 gives 3.00, and a null in either
								// gives 0. IfDiscount is false when the discount text contains
								// that Greek word in lower or upper case.
								ItemViewModel vm = new ItemViewModel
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
									Price = (item.UserQty * item.PosPrice) ?? 0m,
									IsBio = item.isBio,
									isGlutenFree = item.isGlutenFree,
									isHouseHold = item.isHouseHold,
									isVegan = item.isVegan,
									IsLowPriceFromSupplier = item.IsLowPriceFromSupplier,
									SelectedChop = item.SelectedChop,
									ifGrated = (item.ifGrated ?? false),
									IfSlice = (item.ifSlice ?? false),
									IfFetes = (item.ifFetes ?? false),
									IfPortion = (item.ifPortion ?? false),
									IfWeightChop = item.ifFetes == true || item.ifPortion == true ||
									               item.ifSlice == true || item.ifGrated == true,
									IsElveLor = item.IsElveLor ?? false,
									Itemcode = item.Itemcode,
									ItemQty = (item.ItemQty ?? 0),
									ItemVolume = item.ItemVolume,
									LateOrder = item.LateOrder,
									OrderQty = item.OrderQty ?? 0,
									MaxQty = item.MaxQty ?? 0,
									PosPrice = item.PosPrice ?? 0m,
									PageTitle = item.Page_Title,
									Point = item.Point,
									StartPrice = item.StartPrice ?? 0m,
									StartPrItemVolume = item.StartPrItemVolume,
									UserAmount = item.UserAmount ?? 0m,
									IfDiscount = item.Discount.Contains("μόνο") || item.Discount.Contains("ΜΟΝΟ") ? false : true,
									IfLogged = AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false,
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
								// For weighed cuts, all four selection flags are cleared and at
								// most one is set, matching the server's SelectedChop text. An
								// unknown text leaves every flag false.
								if (vm.IfWeightChop == true)
								{ 
									vm.IfFetesSelected = false;
									vm.IfPortionSelected = false;
									vm.IfSliceSelected = false;
									vm.IfGratedSelected = false;
									if (item.SelectedChop == "Φέτες")
									{
										vm.SelectedChop = item.SelectedChop;
										vm.IfFetesSelected = true;
									}
									else if (item.SelectedChop == "Μερίδα")
									{
										vm.SelectedChop = item.SelectedChop;
										vm.IfPortionSelected = true;
									}
									else if (item.SelectedChop == "Κομμάτι")
									{
										vm.SelectedChop = item.SelectedChop;
										vm.IfSliceSelected = true;
									}
									else if (item.SelectedChop == "Τριμμένο")
									{
										vm.SelectedChop = item.SelectedChop;
										vm.IfGratedSelected = true;
									}
									
								}
								AppConstants.UserBasket.Add(vm);
							}
							else
							{
								var ItemtoUpdate = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();
								if (ItemtoUpdate != null)
								{
									// The local quantity is raised only when the server's is
									// larger. For local 1 and server 3, UserQty becomes 3 and
									// Price becomes 3 × PosPrice. A larger local quantity, or a
									// null server quantity, is kept. SaleDate is filled only when
									// missing.
									if (ItemtoUpdate.UserQty < item.UserQty)
									{
										ItemtoUpdate.UserQty =(decimal)item.UserQty;
										ItemtoUpdate.Price = ItemtoUpdate.UserQty * item.PosPrice ?? 0m;
										if (ItemtoUpdate.SaleDate == null)
											ItemtoUpdate.SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
									}
									else
									{
										if (ItemtoUpdate.SaleDate == null)
											ItemtoUpdate.SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");

									}
									
									// The cut flags are re-synced only for weighed items that
									// offer a cut, using the same rules as for new lines.
									if (ItemtoUpdate.IfWeight)
									{
										if (ItemtoUpdate.IfWeightChop == true)
										{
											ItemtoUpdate.IfFetesSelected = false;
											ItemtoUpdate.IfPortionSelected = false;
											ItemtoUpdate.IfSliceSelected = false;
											ItemtoUpdate.IfGratedSelected = false;
											if (item.SelectedChop == "Φέτες")
											{
												ItemtoUpdate.SelectedChop = item.SelectedChop;
												ItemtoUpdate.IfFetesSelected = true;
											}
											else if (item.SelectedChop == "Μερίδα")
											{
												ItemtoUpdate.SelectedChop = item.SelectedChop;
												ItemtoUpdate.IfPortionSelected = true;
											}
											else if (item.SelectedChop == "Κομμάτι")
											{
												ItemtoUpdate.SelectedChop = item.SelectedChop;
												ItemtoUpdate.IfSliceSelected = true;
											}
											else if (item.SelectedChop == "Τριμμένο")
											{
												ItemtoUpdate.SelectedChop = item.SelectedChop;
												ItemtoUpdate.IfGratedSelected = true;
											}
											
										} 
									}
								}
							}
						}
						else
						{
							// When no local line has that code, FirstOrDefault returns null and
							// Remove simply returns false.
							AppConstants.UserBasket.Remove(AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault());
						}
					}

					// Runs only for an e-shop login without a card login. The deleted lines are
					// copied into a separate collection first, so removing them from UserBasket
					// does not disturb the loop.
					if (AppConstants.LoggedIn && AppConstants.BririLorLoggedIn == false &&
					    AppConstants.UserBasket.Where(x => x.IfDeleted == true).ToObservableCollection().Count > 0)
					{
						var olditems = AppConstants.UserBasket.Where(x => x.IfDeleted == true).ToObservableCollection();
						foreach (var item in olditems)
						{
							await DeleteFromBasket(item);
							AppConstants.UserBasket.Remove(item);
						}
					}



					// Saves the merged basket under the same key read above, so the next call
					// starts from this state.
					Preferences.Set("userlocal_basket",
					                Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));

					// The caller chooses whether the device basket is uploaded after the merge.
					if (IfCallBasket)
					{
						await InsertBasketFromCategories();
					}


					return true;
				}
				else
				{
					return true;
				}
			}
			else
			{
				// Matches the service's text for a basket with no items. A non-empty local basket
				// is then sent up, and the local basket is saved either way.
				if (result.Count > 0 && result[0].IfOkFromService == false &&
				    result[0].ServiceResponse.Contains("Δεν υπάρχει καθόλου είδη στο καλάθι"))
				{
					if (AppConstants.UserBasket.Count > 0)
					{
						foreach (var item in AppConstants.UserBasket)
						{
							await InsertBasketFromCategories();
						}
					}
					else
					{
						AppConstants.UserBasket.Clear();
					}

					Preferences.Set("userlocal_basket",
					                Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
					return true;
				}           
				else if (result.Count > 0 && result[0].IfOkFromService == false &&
				    result[0].ServiceResponse.Contains("Δεν υπάρχει ενεργό καλάθι"))
				{
					if (AppConstants.UserBasket.Count > 0)
					{
						foreach (var item in AppConstants.UserBasket)
						{
							await InsertBasketFromCategories();
						}
					}
					else
					{
						AppConstants.UserBasket.Clear();
					}

					Preferences.Set("userlocal_basket",
					                Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
					return true;
				}
				else
				{
					return true;
				}
			}
		}
		catch (Exception ex)
		{
			// Any exception, including a null reply failing at result.Count, clears navigated, is
			// logged and leads to the false below.
			navigated = false;
			AppConstants._firebaseCrashlyticsService.Log(ex, "C:\\Users\\developer\\Documents\\Projects\\LorvitixApp9\\SheetsAndPopUps\\LoginBottomSheetAndroid.xaml.cs", 1200, "GetBasket");
		}

		return false;
	}

	
}
