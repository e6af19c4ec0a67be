using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Views;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Controls;
using DevExpress.Utils.Extensions;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Mopups.Pages;
using Mopups.Services;
using Debug = System.Diagnostics.Debug;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
	private async void Loginsheet_Dismissed(object sender, Mopups.Events.PopupNavigationEventArgs e)
    {
        try
        {
            MopupService.Instance.Popped -= ShoppingPopped;
            MopupService.Instance.Popped -= CouponPopped;
            MopupService.Instance.Popped -= Loginsheet_Dismissed;
            MopupService.Instance.Popped += PopUpsPopped;

            
            AppConstants.TaskForLoginOrLogOutRunning = true;
            
            navigated = false;
            
            binHome.MenuLoading = true;
            
            binHome.CarouselLoaded = true;
            
            if(AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
            {
                string basket_json = Preferences.Get("userlocal_basket", "");
                if(!string.IsNullOrEmpty(basket_json))
                {
                    if (AppConstants.UserBasket.Count > 0)
                    {
                        foreach (ItemViewModel item in Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemViewModel>>(basket_json))

                        {
                            if (!AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode))
                            {
                                if (item.IfWeight == true)
                                {
                                    if (item.IfWeightChop == true)
                                    {
                                        item.IfFetesSelected = false;
                                        item.IfPortionSelected = false;
                                        item.IfSliceSelected = false;
                                        item.IfGratedSelected = false;

                                        if (item.SelectedChop == "Φέτες")
                                        {
                                            item.IfFetesSelected = true;
                                        }
                                        else if (item.SelectedChop == "Μερίδα")
                                        {
                                            item.IfPortionSelected = true;
                                        }
                                        else if (item.SelectedChop == "Κομμάτι")
                                        {
                                            item.IfSliceSelected = true;
                                        }
                                        else if (item.SelectedChop == "Τριμμένο")
                                        {
                                            item.IfGratedSelected = true;
                                        }
                                    }
                                }
                                
                                AppConstants.UserBasket.Add(item);

                            }
                            else
                            {
                                ItemViewModel activeOfferProducts = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();
                                if(activeOfferProducts != null)
                                {
                                    int basketIndex = AppConstants.UserBasket.IndexOf(activeOfferProducts);
                                    activeOfferProducts = item;
                                    AppConstants.UserBasket[basketIndex] = item;
                                    
                                    if (activeOfferProducts.IfWeight == true)
                                    {
                                        if (activeOfferProducts.IfWeightChop == true)
                                        {
                                            activeOfferProducts.IfFetesSelected = false;
                                            activeOfferProducts.IfPortionSelected = false;
                                            activeOfferProducts.IfSliceSelected = false;
                                            activeOfferProducts.IfGratedSelected = false;

                                            if (activeOfferProducts.SelectedChop == "Φέτες")
                                            {
                                                activeOfferProducts.IfFetesSelected = true;
                                            }
                                            else if (activeOfferProducts.SelectedChop == "Μερίδα")
                                            {
                                                activeOfferProducts.IfPortionSelected = true;
                                            }
                                            else if (activeOfferProducts.SelectedChop == "Κομμάτι")
                                            {
                                                activeOfferProducts.IfSliceSelected = true;
                                            }
                                            else if (activeOfferProducts.SelectedChop == "Τριμμένο")
                                            {
                                                activeOfferProducts.IfGratedSelected = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {

                        AppConstants.UserBasket = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemViewModel>>(basket_json);
                    }
                }
            }

            if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn || !AppConstants.LoggedIn && AppConstants.BririLorLoggedIn)
            {
                if (!string.IsNullOrEmpty(AppConstants.EshopBririLor.FirstName))
                {
                    binHome.CheckTimeOfDay();
                    binHome.FirstName = AppConstants.EshopBririLor.FirstName;
                }
                else
                {
                    if (!string.IsNullOrEmpty(AppConstants.CurrentBririLor.FirstName))
                    {
                        binHome.CheckTimeOfDay();
                        binHome.FirstName = AppConstants.CurrentBririLor.FirstName;
                    }
                }
                
                binHome.MenuItems = AppConstants.MainMenuItemsLogged.Where(x => x.IsAdded == true).ToObservableCollection();

                foreach (MoreMenuItem item in binHome.MenuItems)
                {
                    if (item.TargetType == null)
                    {
                        item.TargetType = CheckTargetType(item);
                    }
                }
            }
            
            await GetCarouselItems();
            
            await GetCarouselItemsSecond();
            
            if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
            {
                AppConstants.ZipCode = "";
                
                binHome.IsBusy = true;
                
                AppConstants.MainPageProductsTemp!.Clear();
                binHome.Items.Clear();

                ItemsDataContract mod1 = new ItemsDataContract
                {
                    IfWeight = !AppConstants.BririLorLoggedIn && AppConstants.LoggedIn,
                    ItemDescr = "0",
                    Itemcode = "0",
                    PassKey = AppConstants.PassKey,
                    Zip = AppConstants.ZipCode,
                    Token = AppConstants.token256
                };

                ItemsDataContract modelS = new ItemsDataContract
                {
                    IfWeight = false,
                    ItemDescr = "0",
                    Itemcode = "?undefined",
                    PassKey = AppConstants.PassKey,
                    Zip = AppConstants.ZipCode,
                    Token = AppConstants.token256
                };
                
                if (await GetPromoHomePageItemsFirstPart(mod1))
                {
                    await GetPromoHomePageItemsSecondPart(modelS);
                }
                await GetPromoHomePageItemsFirstPart();
                await GetPromoHomePageItemsSecondPart();
                
                binHome.Items = AppConstants.MainPageProductsTemp!;

                foreach (ItemViewModel item in binHome.Items)
                {
                    item.IfLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn;
                }
                
                await ShowCustomerDeliveryEntry();

                if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                {
                    await GetBasket();
                }
                
                SyncItemsWithBasket();
            }
            
            navigated = false;
            
            binHome.IsBusy = false;

            binHome.CarouselLoaded = false;

            binHome.MenuLoading = false;

            AppConstants.TaskForLoginOrLogOutRunning = false;

            binHome.IfLogged = (!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn) || (AppConstants.BririLorLoggedIn && !AppConstants.LoggedIn);
            
#if ANDROID
            MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);
#endif

            BindingContext = binHome;

        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            
            binHome.IsBusy = false;
            
            binHome.MenuLoading = false;

            AppConstants.TaskForLoginOrLogOutRunning = false;
            
            navigated = false;
            
            binHome.CarouselLoaded = false;

            BindingContext = binHome;
        }
    }
	
                private void ItemTapped(object? sender, TappedEventArgs e)
    {
            try
            {

            if (e.Parameter is ItemViewModel selectedItem)
            {
                   if (navigated == false)
                   {
                      navigated = true;

                        ItemViewBottomSheet itemView = new ItemViewBottomSheet(selectedItem.Itemcode);

                        _item_Tapped = true;

                        MainThread.BeginInvokeOnMainThread(() =>
                       {
                             AppConstants._bottomSheetNavigationService.NavigateToAsync(itemView, null, null, sheet =>
                              {
                                  sheet.Closing += async (g, obj) =>
                                  {
                                      try
                                      {

                                          foreach (ItemViewModel item in AppConstants.UserBasket)
                                          {
                                              ItemViewModel activeOfferProducts = binHome.Items.FirstOrDefault(x => x.Itemcode == item.Itemcode);

                                              if (activeOfferProducts != null)
                                              {
                                                  activeOfferProducts.UserQty = item.UserQty;
                                                  activeOfferProducts.Price = item.Price;
                                                  
                                                  if(activeOfferProducts.IfShowItemQty)
                                                  {
                                                      activeOfferProducts.ApproxQty = activeOfferProducts.UserQty / (activeOfferProducts.ItemQty ?? 1);
                                                  }

                                                  if (activeOfferProducts.IfWeight == true)
                                                  {
                                                      if (activeOfferProducts.IfWeightChop == true)
                                                      {
                                                          activeOfferProducts.IfFetesSelected = false;
                                                          activeOfferProducts.IfPortionSelected = false;
                                                          activeOfferProducts.IfSliceSelected = false;
                                                          activeOfferProducts.IfGratedSelected = false;

                                                          if (item.SelectedChop == "Φέτες")
                                                          {
                                                              activeOfferProducts.SelectedChop = item.SelectedChop;
                                                              activeOfferProducts.IfFetesSelected = true;
                                                          }
                                                          else if (item.SelectedChop == "Μερίδα")
                                                          {
                                                              activeOfferProducts.SelectedChop = item.SelectedChop;
                                                              activeOfferProducts.IfPortionSelected = true;
                                                          }
                                                          else if (item.SelectedChop == "Κομμάτι")
                                                          {
                                                              activeOfferProducts.SelectedChop = item.SelectedChop;
                                                              activeOfferProducts.IfSliceSelected = true;
                                                          }
                                                          else if (item.SelectedChop == "Τριμμένο")
                                                          {
                                                              activeOfferProducts.SelectedChop = item.SelectedChop;
                                                              activeOfferProducts.IfGratedSelected = true;
                                                          }
                                                      }
                                                  }
                                              }
                                          }

                                          foreach (ItemViewModel emptyItem in binHome.Items.Where(x =>
                                                       AppConstants.UserBasket.All(b => b.Itemcode != x.Itemcode)).ToList())
                                          {
                                              emptyItem.Price = 1 * emptyItem.PosPrice;

                                              emptyItem.UserQty = 0;
                                              
                                              if(emptyItem.IfShowItemQty)
                                              {
                                                  emptyItem.ApproxQty = 0;
                                              }
                                              
                                              if (emptyItem.IfWeight == true)
                                              {
                                                  if (emptyItem.IfWeightChop == true)
                                                  {
                                                      emptyItem.SelectedChop = "";
                                                      emptyItem.IfFetesSelected = false;
                                                      emptyItem.IfPortionSelected = false;
                                                      emptyItem.IfSliceSelected = false;
                                                      emptyItem.IfGratedSelected = false;
                                                  }
                                              }
                                          }
                                          
                                          //Remove empty items from basket!!!

                                          List<ItemViewModel> emptyBasketItems = AppConstants.UserBasket.Where(s => s.UserQty <= 0).ToList();

                                          foreach (ItemViewModel emptyBasketItem in emptyBasketItems)
                                          {
                                              AppConstants.UserBasket.Remove(emptyBasketItem);
                                              
                                              //REMOVE FROM DATABASE BASKET

                                              if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                                              {
                                                  await DeleteFromBasket(emptyBasketItem);
                                              }
                                          }

                                          if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                                          {
                                              await GetBasket();
                                          }

                                          UpdateBadge();
                                      }
                                      catch (Exception ex)
                                      {
                                          AppConstants._firebaseCrashlyticsService.Log(ex);
                                          
                                      }
                                  };

                                  sheet.States = new List<Plugin.BottomSheet.BottomSheetState>
                                      { Plugin.BottomSheet.BottomSheetState.Full };
                                  
                                  sheet.CurrentState = Plugin.BottomSheet.BottomSheetState.Full;
                              });

                              navigated = false;

                              searchAnimationRunning = false;
                              SearchEntry.Placeholder = "Αναζήτηση προϊόντων...";
                              FirstCarouselView.SlideShowDuration = 0;
                              binHome.ItemSearchResults.Clear();
                              binHome.YouMeanResults.Clear();
                              binHome.PopularResults.Clear();
                              binHome.CategoriesResults.Clear();
                              binHome.SearchResults.Clear();
                              binHome.FoundResults = false;
                              binHome.IsSearching = false;
                          });

                  }
            }

            }
            catch (Exception ex)
            {
                navigated = false;
                AppConstants._firebaseCrashlyticsService.Log(ex);

                              navigated = false;
            }
	}
	
	private async Task<bool> InsertBasketFromCategories()
	{
		try
		{
			ObservableCollection<OrdersDataContract> orders = new ObservableCollection<OrdersDataContract>();

			foreach (ItemViewModel item in AppConstants.UserBasket)
			{
				orders.Add(new OrdersDataContract()
				{
					Itemcode = item.Itemcode,
					OfferId = item.OfferID,
					PassKey = AppConstants.PassKey,
					PosPrice = item.Price,
					PromoId = item.Id,
					Qty = item.UserQty,
					Token = AppConstants.token256,
					SaleDate = item.SaleDate,
					SelectedChop = item.SelectedChop
				});
			}

			string ResponseStatus = await LorvitixWebClient.Client.ExecPostCallJsonWithResponseStatus(AppConstants.EshopCtrl + "InsertBasketFromCategories", Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<OrdersDataContract>>(orders));

			if (ResponseStatus == "OK" || ResponseStatus == "Created")
			{
				await GetBasket(false);
			}

			return true;

		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
			return false;
		}
	}
	
	private async Task CheckAppCountAndRate()
    {
        MainThread.BeginInvokeOnMainThread(() =>
                    {
                        if(Preferences.Get("application_counter",0) >= 5)
                        {
                            customDisplayAlert.Show("","Αξιολογήστε την εμπειρία σας με το Lorvitix App!","Αργότερα","Αξιολόγηση",
                            (s, e) =>
                                {
                                    
                                    customDisplayAlert.Hide();
                                    RateApplicationInApp();
                                },
                                (s, e) =>
                                {
                                    
                                    customDisplayAlert.Hide();
                                    Preferences.Set("application_counter",0);
                                }, "", false);
                        }
                    });
                }
                
        private Task RateApplicationInApp()
        {

            MainThread.InvokeOnMainThreadAsync(async () =>
            {
                           await AppConstants._appRating.PerformInAppRateAsync(false);
            });

            Preferences.Set("application_rated",true);

            return Task.CompletedTask;
        }
}
