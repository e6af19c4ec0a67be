/*
 * Routes a tapped quick-menu item to a shell tab, a pushed page or a login sheet. The target is
 * chosen by substring tests on TargetTypeName and Title, in a fixed order. The shared navigated
 * flag blocks repeat taps: most branches clear it through a one-second delayed continuation, while
 * the generic page branch clears it right after the push. For the coupons and shopping-list items
 * on Android, closing the login sheet runs an inline handler. That handler merges the locally
 * saved basket, refreshes the greeting and menu, reloads the home products and basket for a plain
 * login, and then pushes the requested page.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Extensions;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.EshopViews;
using ObdeVio.Models;
using ObdeVio.LorvitixViews;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using Mopups.Events;
using Mopups.Pages;
using Mopups.Services;
using Plugin.BottomSheet;
using Plugin.Maui.BottomSheet;
using Plugin.Maui.BottomSheet.Navigation;
using Plugin.Maui.BottomSheet.Navigation.Internals;
using System.Collections.ObjectModel;
using GraphicsColor = Microsoft.Maui.Graphics.Color;
using MauiApplication = Microsoft.Maui.Controls.Application;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
	/// <summary>
	/// async void event handler: callers cannot await it, and every failure is caught and logged at
	/// the bottom.
	/// </summary>
	private async void MoreMenuItemTapped(object sender, TappedEventArgs e)
	{
		// The as-cast yields null for any other parameter type. The Title read below then throws
		// inside the try, so the catch clears navigated.
		MoreMenuItem menuItem = e.Parameter as MoreMenuItem;
		try
		{
			// An item with a null Title is ignored entirely, and navigated is left as it was.
			if (menuItem.Title != null)
			{
				// Only one navigation runs at a time; a tap while navigated is true does nothing.
				if (navigated == false)
				{
					navigated = true;

					// TargetTypeName is tested before any Title test, so a BririLor target
					// switches to shell tab index 2 whatever its title says.
					if (menuItem.TargetTypeName.ToString().Contains("BririLor"))
					{
						((AppShell)MauiApplication.Current.MainPage).SwitchtoTab(2);
						// The continuation clears navigated one second after the tab switch, so
						// repeat taps within that second are ignored.
						await Task.Delay(1000).ContinueWith(t => { navigated = false; });
						return;
					}

					// Sign in and navigate to orders
					if (menuItem.Title.ToString().Contains("ιστορικό"))
					{
						// The orders page opens only for LoggedIn without BririLorLoggedIn; every
						// other combination, including both true, opens a login sheet instead.
						if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
						{
							// StopQueue runs before every page push in this method.
							StopQueue();
							await Shell.Current.Navigation.PushAsync(new EshopOrdersListPage(false));
							await Task.Delay(1000).ContinueWith(t => { navigated = false; });
							return;
						}
						else
						{
							// _bririlor is set to true while the sheet itself is built with false.
							// The coupon and shopping-list branches below build it with true.
							_bririlor = true;
							if (DeviceInfo.Platform == DevicePlatform.Android)
							{
								// Android presents through the bottom-sheet service on the main
								// thread and hooks LoginsheetAndr_Dismissed to its Closed event.
								loginsheetandr = new LoginBottomSheetAndroid(false);
								MainThread.BeginInvokeOnMainThread(() =>
								{
									AppConstants._bottomSheetNavigationService.NavigateToAsync(loginsheetandr, null, null, sheet =>
									{
										sheet.Closed += LoginsheetAndr_Dismissed;
										sheet.CurrentState = BottomSheetState.Large;
									});
								});
							}
							else
							{
								// On other platforms the Popped handler is attached before the
								// push, and here the push is awaited.
								var loginSheet = new LoginBottomSheet(false);
								MopupService.Instance.Popped += Loginsheet_Dismissed;
								await MopupService.Instance.PushAsync(loginSheet);
							}

							// The guard clears one second after the sheet opens, whether or not
							// the sheet has been closed by then.
							await Task.Delay(1000).ContinueWith(t => { navigated = false; });
							return;
						}
					}
					// A plain if instead of else-if is enough here, because the history branch
					// above always returns.
					if (menuItem.TargetTypeName.ToString().Contains("Flyer"))
					{
						((AppShell)MauiApplication.Current.MainPage).SwitchtoTab(3);
						await Task.Delay(1000).ContinueWith(t => { navigated = false; });
						return;
					}
					// Sign in and navigate to favorites
					else if (menuItem.Title.ToString().Contains("αγαπημένα"))
					{
						// Same login rule as the orders item: only LoggedIn without
						// BririLorLoggedIn goes straight to the list.
						if (AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true)
						{
							// The favourites list and the quick-basket list below share
							// ItemsListPage. They differ only in the literal Itemcode text and the
							// page title; IfWeight is the string "1" in both.
							var modelBarcode = new ItemsCouponsDataContract
							{
								IfWeight = "1",
								ItemDescr = "0",
								Itemcode = "?iffavorites=1",
								PassKey = AppConstants.PassKey,
								Zip = AppConstants.ZipCode,
								Token = AppConstants.token256
							};
							StopQueue();
							await Shell.Current.Navigation.PushAsync(new ItemsListPage(modelBarcode, false, "Λίστα Αγαπημένων"));
							await Task.Delay(1000).ContinueWith(t => { navigated = false; });
							return;
						}
						else
						{
							_bririlor = true;
							if (DeviceInfo.Platform == DevicePlatform.Android)
							{
								loginsheetandr = new LoginBottomSheetAndroid(false);
								MainThread.BeginInvokeOnMainThread(() =>
								{
									AppConstants._bottomSheetNavigationService.NavigateToAsync(loginsheetandr, null, null, sheet =>
									{
										sheet.Closed += LoginsheetAndr_Dismissed;
										sheet.CurrentState = BottomSheetState.Large;
									});
								});
							}
							else
							{
								var loginSheet = new LoginBottomSheet(false);
								MopupService.Instance.Popped += Loginsheet_Dismissed;
								await MopupService.Instance.PushAsync(loginSheet);
							}

							await Task.Delay(1000).ContinueWith(t => { navigated = false; });
							return;
						}
					}
					// Sign in and navigate to my quick basket
					else if (menuItem.Title.ToString().Contains("quick"))
					{
						// string.Contains is case-sensitive here, so a title whose only match is
						// "Quick" with a capital Q does not take this branch.
						if (AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true)
						{
							var modelBarcode = new ItemsCouponsDataContract
							{
								IfWeight = "1",
								ItemDescr = "0",
								Itemcode = "?ifquickbasket=1",
								PassKey = AppConstants.PassKey,
								Zip = AppConstants.ZipCode,
								Token = AppConstants.token256
							};
							StopQueue();
							await Shell.Current.Navigation.PushAsync(new ItemsListPage(modelBarcode, false, "Quick Basket"));
							await Task.Delay(1000).ContinueWith(t => { navigated = false; });
							return;
						}
						else
						{
							_bririlor = true;
							if (DeviceInfo.Platform == DevicePlatform.Android)
							{
								loginsheetandr = new LoginBottomSheetAndroid(false);
								MainThread.BeginInvokeOnMainThread(() =>
								{
									AppConstants._bottomSheetNavigationService.NavigateToAsync(loginsheetandr, null, null, sheet =>
									{
										sheet.Closed += LoginsheetAndr_Dismissed;
										sheet.CurrentState = BottomSheetState.Large;
									});
								});
							}
							else
							{
								var loginSheet = new LoginBottomSheet(false);
								MopupService.Instance.Popped += Loginsheet_Dismissed;
								await MopupService.Instance.PushAsync(loginSheet);
							}
							await Task.Delay(1000).ContinueWith(t => { navigated = false; });
							return;
						}
					}
					// Sign in and navigate to coupons
					else if (menuItem.TargetTypeName.ToString().Contains("Coupon"))
					{
						// Passes when exactly one of the two login flags is true. LoggedIn true
						// with BririLorLoggedIn false opens the page; both false or both true open
						// the login sheet.
						if ((AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true) ||
							(AppConstants.BririLorLoggedIn == true && AppConstants.LoggedIn == false))
						{
							StopQueue();
							await Shell.Current.Navigation.PushAsync(new LorvitixCouponsCategoriesPage());
							await Task.Delay(1000).ContinueWith(t => { navigated = false; });
							return;
						}
						else
						{
							_bririlor = true;
							if (DeviceInfo.Platform == DevicePlatform.Android)
							{
								// Unlike the earlier branches, this sheet is built with true, and
								// its close runs the inline handler below instead of
								// LoginsheetAndr_Dismissed.
								loginsheetandr = new LoginBottomSheetAndroid(true);
								MainThread.BeginInvokeOnMainThread(() =>
								{
									AppConstants._bottomSheetNavigationService.NavigateToAsync(loginsheetandr, null, null, sheet =>
									{
										sheet.Closed += async (s, @as) =>
										{
											// Cleared as soon as the sheet closes, before any
											// loading starts.
											navigated = false;
											// If either token is null or empty, closing the sheet
											// only clears navigated and nothing else runs.
											if (!string.IsNullOrEmpty(AppConstants.token256) && !string.IsNullOrEmpty(AppConstants.ElveLorToken))
											{
												binHome.MenuLoading = true;
												binHome.IsBusyDismissed = true;
												try
												{
													// The flag stays true for the whole reload and is
													// cleared on both the success path and in the catch.
													AppConstants.TaskForLoginOrLogOutRunning = true;
													navigated = false;
													binHome.CarouselLoaded = true;
													// If user is not logged as BririLor user anymore, then get user local basket data (If exist)
													if ((AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false))
													{
														// The saved basket is JSON under the
														// "userlocal_basket" preference key; an empty string
														// means there is nothing to merge.
														var localUserBasketJSon = Preferences.Get("userlocal_basket", "");
														if (!string.IsNullOrEmpty(localUserBasketJSon))
														{
															// A non-empty basket is merged item by item, while
															// an empty one is replaced wholesale. For example,
															// basket [A, B] merged with saved [B', C] gives [A,
															// B', C], with B' in B's old position.
															if (AppConstants.UserBasket.Count > 0)
															{
																// A null deserialization result makes this foreach
																// throw, which ends in the catch below.
																foreach (var item in Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemViewModel>>(localUserBasketJSon))
																{
																	if (!AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode))
																	{
																		// Cut-selection flags are rebuilt only for weighed
																		// items that offer a cut, using the same four
																		// literal values as the product loaders.
																		if (item.IfWeight)
																		{
																			if (item.IfWeightChop == true)
																			{
																				item.IfFetesSelected = false;
																				item.IfPortionSelected = false;
																				item.IfSliceSelected = false;
																				item.IfGratedSelected = false;
																				if (item.SelectedChop == "Φέτες")
																					item.IfFetesSelected = true;
																				else if (item.SelectedChop == "Μερίδα")
																					item.IfPortionSelected = true;
																				else if (item.SelectedChop == "Κομμάτι")
																					item.IfSliceSelected = true;
																				else if (item.SelectedChop == "Τριμμένο")
																					item.IfGratedSelected = true;
																			}
																		}
																		// New codes are appended at the end of the basket.
																		AppConstants.UserBasket.Add(item);
																	}
																	else
																	{
																		var vm = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();
																		if (vm != null)
																		{
																			// Writing through the indexer keeps the item's
																			// position, and the ObservableCollection raises a
																			// replace change for bound views.
																			AppConstants.UserBasket[AppConstants.UserBasket.IndexOf(vm)] = item;
																			// vm now refers to the saved copy, so the flag
																			// updates below apply to the item just placed in the
																			// basket.
																			vm = item;
																			if (vm.IfWeight)
																			{
																				if (vm.IfWeightChop == true)
																				{
																					vm.IfFetesSelected = false;
																					vm.IfPortionSelected = false;
																					vm.IfSliceSelected = false;
																					vm.IfGratedSelected = false;
																					if (vm.SelectedChop == "Φέτες")
																						vm.IfFetesSelected = true;
																					else if (vm.SelectedChop == "Μερίδα")
																						vm.IfPortionSelected = true;
																					else if (vm.SelectedChop == "Κομμάτι")
																						vm.IfSliceSelected = true;
																					else if (vm.SelectedChop == "Τριμμένο")
																						vm.IfGratedSelected = true;
																				}
																			}
																		}
																	}
																}
															}
															else
															{
																// The empty-basket path assigns the deserialized
																// collection as is, without rebuilding cut-selection
																// flags.
																AppConstants.UserBasket = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemViewModel>>(localUserBasketJSon);
															}
														}
													}

													// The greeting and menu refresh for either login
													// kind, i.e. when exactly one of the two flags is
													// true.
													if ((AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false) ||
														(AppConstants.LoggedIn == false && AppConstants.BririLorLoggedIn == true))
													{
														// EshopBririLor's first name is preferred over
														// CurrentBririLor's; when both are empty, the
														// greeting name is left unchanged.
														if (!string.IsNullOrEmpty(AppConstants.EshopBririLor.FirstName))
														{
															// Get time of day
															binHome.CheckTimeOfDay();
															binHome.FirstName = AppConstants.EshopBririLor.FirstName;
														}
														else if (!string.IsNullOrEmpty(AppConstants.CurrentBririLor.FirstName))
														{
															binHome.CheckTimeOfDay();
															binHome.FirstName = AppConstants.CurrentBririLor.FirstName;
														}

														// Get available menu items
														binHome.MenuItems = AppConstants.MainMenuItemsLogged.Where(x => x.IsAdded == true).ToObservableCollection();
														// Menu entries without a TargetType get one from
														// CheckTargetType, so the generic branch below has a
														// type to create.
														foreach (var item in binHome.MenuItems)
														{
															if (item.TargetType == null)
																item.TargetType = CheckTargetType(item);
														}
													}

													// Get products for main page
													if ((AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false))
													{
														// ZipCode is cleared before both request models are
														// built, so each of them sends an empty Zip.
														AppConstants.ZipCode = "";
														binHome.IsBusy = true;
														// Clearing the shared list first means the duplicate
														// checks in the fetch methods start from nothing, so
														// every product is rebuilt.
														AppConstants.MainPageProductsTemp.Clear();
														binHome.Items.Clear();
														// Inside this branch the condition always holds, so
														// IfWeight is true.
														var modelS = new ItemsDataContract
														{
															IfWeight = (AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true) ? true : false,
															ItemDescr = "0",
															Itemcode = "0",
															PassKey = AppConstants.PassKey,
															Zip = AppConstants.ZipCode,
															Token = AppConstants.token256
														};
														var modelBarcode = new ItemsDataContract
														{
															IfWeight = false,
															ItemDescr = "0",
															Itemcode = "?undefined",
															PassKey = AppConstants.PassKey,
															Zip = AppConstants.ZipCode,
															Token = AppConstants.token256
														};

														// The parameterless fetches run afterwards
														// regardless. They skip any Itemcode already in
														// MainPageProductsTemp, so they only add codes that
														// are not listed yet.
														if (await GetPromoHomePageItemsFirstPart(modelS))
														{
															await GetPromoHomePageItemsSecondPart(modelBarcode);
														}
														await GetPromoHomePageItemsFirstPart();
														await GetPromoHomePageItemsSecondPart();

														await ShowCustomerDeliveryEntry();

														// Get User Basket Items, If There Are Any
														if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
															await GetBasket(true);
														// Runs after GetBasket, so the sync sees the freshly
														// loaded basket.
														SyncItemsWithBasket();

														binHome.IsBusy = false;
														binHome.CarouselLoaded = false;
													}

													// These resets run for both login kinds, including a
													// BririLor login that skipped the product reload.
													AppConstants.TaskForLoginOrLogOutRunning = false;
													binHome.IsBusy = false;
													binHome.CarouselLoaded = false;
													// The page-level flag is true for either login kind,
													// while each product's IfLogged below is true only
													// for a plain login. For a BririLor-only login the
													// page shows as logged in but no item does.
													binHome.IfLogged = (AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true) || (AppConstants.BririLorLoggedIn == true && AppConstants.LoggedIn == false);
													StopQueue();
													// The coupon page is pushed after the busy state is
													// cleared. MenuLoading and IsBusyDismissed are reset
													// only once this push returns.
													await Shell.Current.Navigation.PushAsync(new LorvitixCouponsCategoriesPage());
													binHome.MenuLoading = false;
													binHome.IsBusyDismissed = false;
													// Items points at the shared MainPageProductsTemp
													// collection itself, so later changes to that list
													// show on the page.
													binHome.Items = AppConstants.MainPageProductsTemp;
													foreach (var modelm in binHome.Items)
													{
														modelm.IfLogged = (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false);
													}
													// Reassigning BindingContext makes the page rebind
													// to binHome after the property changes above.
													BindingContext = binHome;
												}
												catch (Exception ex)
												{
													// Resets every busy and guard flag the handler set
													// and reassigns BindingContext, so the page is left
													// usable after a failed reload.
													AppConstants._firebaseCrashlyticsService.Log(ex);
													binHome.IsBusy = false;
													binHome.MenuLoading = false;
													navigated = false;
													AppConstants.TaskForLoginOrLogOutRunning = false;
													binHome.IsBusyDismissed = false;
													binHome.CarouselLoaded = false;
													BindingContext = binHome;
												}
											}
										};
										// Set inside the configure callback, so the sheet opens at
										// its Large state.
										sheet.CurrentState = BottomSheetState.Large;
									});
								});
							}
							else
							{
								// On other platforms, CouponPopped takes the place of the inline
								// close handler.
								var loginSheet = new LoginBottomSheet(true);
								MopupService.Instance.Popped += CouponPopped;
								await MopupService.Instance.PushAsync(loginSheet);
							}
							// This clears navigated after one second, while the sheet may still be
							// open; the close handler clears it again.
							await Task.Delay(1000).ContinueWith(t => { navigated = false; });
							return;
						}
					}
					// Sign in and navigate to my ShoppingList
					else if (menuItem.TargetTypeName.ToString().Contains("ShoppingList"))
					{
						// The shopping-list item follows the coupon flow step for step; only the
						// pushed page and the order of a few flag resets differ.
						if ((AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true) ||
							(AppConstants.BririLorLoggedIn == true && AppConstants.LoggedIn == false))
						{
							StopQueue();
							await Shell.Current.Navigation.PushAsync(new ShoppingListPage(""));
							await Task.Delay(1000).ContinueWith(t => { navigated = false; });
							return;
						}
						else
						{
							_bririlor = true;
							if (DeviceInfo.Platform == DevicePlatform.Android)
							{
								loginsheetandr = new LoginBottomSheetAndroid(true);
								MainThread.BeginInvokeOnMainThread(() =>
								{
									AppConstants._bottomSheetNavigationService.NavigateToAsync(loginsheetandr, null, null, sheet =>
									{
										sheet.Closed += async (s, on) =>
										{
											navigated = false;
											if (!string.IsNullOrEmpty(AppConstants.token256) && !string.IsNullOrEmpty(AppConstants.ElveLorToken))
											{

												// The busy overlay and menu spinner turn on only
												// after the token check passes.
												binHome.IsBusyDismissed = true;
												binHome.MenuLoading = true;

												try
												{
													AppConstants.TaskForLoginOrLogOutRunning = true;
													navigated = false;
													binHome.CarouselLoaded = true;

													// If user is not logged as BririLor user anymore, then get user local basket data (If exist)
													if ((AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false))
													{
														var localUserBasketJSon = Preferences.Get("userlocal_basket", "");
														if (!string.IsNullOrEmpty(localUserBasketJSon))
														{
															if (AppConstants.UserBasket.Count > 0)
															{
																foreach (var item in Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemViewModel>>(localUserBasketJSon))
																{
																	if (!AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode))
																	{
																		if (item.IfWeight)
																		{
																			if (item.IfWeightChop == true)
																			{
																				item.IfFetesSelected = false;
																				item.IfPortionSelected = false;
																				item.IfSliceSelected = false;
																				item.IfGratedSelected = false;
																				if (item.SelectedChop == "Φέτες")
																					item.IfFetesSelected = true;
																				else if (item.SelectedChop == "Μερίδα")
																					item.IfPortionSelected = true;
																				else if (item.SelectedChop == "Κομμάτι")
																					item.IfSliceSelected = true;
																				else if (item.SelectedChop == "Τριμμένο")
																					item.IfGratedSelected = true;
																			}
																		}
																		AppConstants.UserBasket.Add(item);
																	}
																	else
																	{
																		var vm = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();
																		if (vm != null)
																		{
																			AppConstants.UserBasket[AppConstants.UserBasket.IndexOf(vm)] = item;
																			vm = item;
																			if (vm.IfWeight)
																			{
																				if (vm.IfWeightChop == true)
																				{
																					vm.IfFetesSelected = false;
																					vm.IfPortionSelected = false;
																					vm.IfSliceSelected = false;
																					vm.IfGratedSelected = false;
																					if (vm.SelectedChop == "Φέτες")
																						vm.IfFetesSelected = true;
																					else if (vm.SelectedChop == "Μερίδα")
																						vm.IfPortionSelected = true;
																					else if (vm.SelectedChop == "Κομμάτι")
																						vm.IfSliceSelected = true;
																					else if (vm.SelectedChop == "Τριμμένο")
																						vm.IfGratedSelected = true;
																				}
																			}
																		}
																	}
																}
															}
															else
															{
																AppConstants.UserBasket = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemViewModel>>(localUserBasketJSon);
															}
														}
													}

													if ((AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false) ||
														(AppConstants.LoggedIn == false && AppConstants.BririLorLoggedIn == true))
													{
														if (!string.IsNullOrEmpty(AppConstants.EshopBririLor.FirstName))
														{
															// Get time of day
															binHome.CheckTimeOfDay();
															binHome.FirstName = AppConstants.EshopBririLor.FirstName;
														}
														else if (!string.IsNullOrEmpty(AppConstants.CurrentBririLor.FirstName))
														{
															binHome.CheckTimeOfDay();
															binHome.FirstName = AppConstants.CurrentBririLor.FirstName;
														}

														// Get available menu items
														binHome.MenuItems = AppConstants.MainMenuItemsLogged.Where(x => x.IsAdded == true).ToObservableCollection();
														foreach (var item in binHome.MenuItems)
														{
															if (item.TargetType == null)
																item.TargetType = CheckTargetType(item);
														}
													}

													// Get products for main page
													if ((AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false))
													{
														AppConstants.ZipCode = "";
														binHome.IsBusy = true;
														AppConstants.MainPageProductsTemp.Clear();
														binHome.Items.Clear();
														var modelS = new ItemsDataContract
														{
															IfWeight = (AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true) ? true : false,
															ItemDescr = "0",
															Itemcode = "0",
															PassKey = AppConstants.PassKey,
															Zip = AppConstants.ZipCode,
															Token = AppConstants.token256
														};
														var modelBarcode = new ItemsDataContract
														{
															IfWeight = false,
															ItemDescr = "0",
															Itemcode = "?undefined",
															PassKey = AppConstants.PassKey,
															Zip = AppConstants.ZipCode,
															Token = AppConstants.token256
														};

														if (await GetPromoHomePageItemsFirstPart(modelS))
														{
															await GetPromoHomePageItemsSecondPart(modelBarcode);
														}
														await GetPromoHomePageItemsFirstPart();
														await GetPromoHomePageItemsSecondPart();
														await ShowCustomerDeliveryEntry();

														// Get User Basket Items, If There Are Any
														if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
															await GetBasket(true);
														SyncItemsWithBasket();

														binHome.IsBusy = false;
														binHome.CarouselLoaded = false;
													}

													AppConstants.TaskForLoginOrLogOutRunning = false;
													binHome.IsBusy = false;
													binHome.CarouselLoaded = false;
													binHome.IfLogged = (AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true) || (AppConstants.BririLorLoggedIn == true && AppConstants.LoggedIn == false);
													// Here MenuLoading is cleared before the push,
													// whereas the coupon flow clears it after.
													binHome.MenuLoading = false;
													StopQueue();
													// The empty-string argument matches the non-login
													// path above.
													await Shell.Current.Navigation.PushAsync(new ShoppingListPage(""));
													binHome.IsBusyDismissed = false;
													binHome.Items = AppConstants.MainPageProductsTemp;
													foreach (var model in binHome.Items)
													{
														model.IfLogged = (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false);
													}
													BindingContext = binHome;
												}
												catch (Exception ex)
												{
													AppConstants._firebaseCrashlyticsService.Log(ex);
													AppConstants.TaskForLoginOrLogOutRunning = false;
													binHome.IsBusyDismissed = false;
													navigated = false;
													binHome.CarouselLoaded = false;
													binHome.IsBusy = false;
													binHome.MenuLoading = false;
													BindingContext = binHome;
												}
											}
										};
										sheet.CurrentState = BottomSheetState.Large;
									});
								});
							}
							else
							{
								// ShoppingPopped handles the close on non-Android platforms.
								var loginSheet = new LoginBottomSheet(true);
								MopupService.Instance.Popped += ShoppingPopped;
								await MopupService.Instance.PushAsync(loginSheet);
							}
							await Task.Delay(1000).ContinueWith(t => { navigated = false; });
							return;
						}
					}
					// Navigate to recipes
					else if (menuItem.TargetTypeName.ToString().Contains("EshopRecipiesPage"))
					{
						// Recipes and stores need no login check and are pushed directly.
						StopQueue();
						await Shell.Current.Navigation.PushAsync(new EshopRecipiesPage(""));
						await Task.Delay(1000).ContinueWith(t => { navigated = false; });
						return;
					}
					// Navigate to LorvitixStoresPage
					else if (menuItem.TargetTypeName.ToString().Contains("LorvitixStoresPage"))
					{
						StopQueue();
						await Shell.Current.Navigation.PushAsync(new LorvitixStoresPage());
						await Task.Delay(1000).ContinueWith(t => { navigated = false; });
						return;
					}
					// Navigate to main menu items
					else
					{
						// Needs a parameterless constructor on TargetType. A null TargetType
						// throws into the catch, and a type that is not a Page gives null and
						// falls through.
						var page = Activator.CreateInstance(menuItem.TargetType) as Page;
						if (page != null)
						{
							Page pageToNavigate = new Page();
							pageToNavigate = page;
							StopQueue();
							await Shell.Current.Navigation.PushAsync(pageToNavigate);
							// This branch clears the guard right after the push, with no
							// one-second delay.
							navigated = false;
							return;
						}
					}

					// Reached only when no branch returned, e.g. when TargetType built something
					// that is not a Page.
					navigated = false;
				}
			}
		}
		catch (Exception ex)
		{
			// Any exception clears the guard before logging, so the menu accepts taps again.
			navigated = false;
			AppConstants._firebaseCrashlyticsService.Log(ex);
			navigated = false;
		}
	}
}
