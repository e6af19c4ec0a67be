using DevExpress.Maui.CollectionView;
using Microsoft.Maui.Animations;
using ObdeVio.CustomControls;
using ObdeVio.Interfaces;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;
using Microsoft.Maui.Storage;
using ObdeVio.Data;
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Core.Extensions;
using Mopups.Events;
using Mopups.Interfaces;
using Mopups.Services;
using Network = Microsoft.Maui.Networking;
#if ANDROID
#elif IOS
#endif

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
    void OnCloseSearch(object sender, TappedEventArgs e)
    {
        try
        {
            if (sender is Grid && SearchBorder.IsVisible)
            {
                KeyboardHelper.HideKeyboard();
            }
            else
            {
                KeyboardHelper.HideKeyboard();

                SearchEntry.Unfocus();
                navigated = false;

                binHome.IsSearching = false;
                binHome.FoundResults = false;
                binHome.ItemSearchResults.Clear();
                binHome.YouMeanResults.Clear();
                binHome.PopularResults.Clear();
                binHome.CategoriesResults.Clear();
                binHome.SearchResults.Clear();
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
    }

    public async void OnRefreshMenuAndroid()
    {
        try
        {
            navigated = false;
            MopupService.Instance.Popped += PopUpsPopped;

            binHome.CarouselLoaded = true;

            if (!_menuLoaded)
            {
                binHome.MenuLoading = true;
                _menuLoaded = true;

                await ((AppShell)Application.Current.MainPage).InitCompletion;
            }

            if (!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn || AppConstants.BririLorLoggedIn && !AppConstants.LoggedIn)
            {
                var temp = Preferences.Get("mainMenuItemsLogged", "");

                if (!String.IsNullOrEmpty(temp))
                {
                    binHome.MenuItems = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<MoreMenuItem>>(temp)
                        .Where(x => x.IsAdded).ToObservableCollection();
                }
                else
                {
                    binHome.MenuItems = AppConstants.MainMenuItemsLogged.Where(x => x.IsAdded).ToObservableCollection();
                }

                foreach (var item in binHome.MenuItems)
                {
                    if (item.TargetType == null)
                    {
                        item.TargetType = CheckTargetType(item);
                    }
                }
            }
            else
            {
                var temp = Preferences.Get("mainMenuItems", "");

                if (!String.IsNullOrEmpty(temp))
                {
                    binHome.MenuItems = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<MoreMenuItem>>(temp)
                        .Where(x => x.IsLogin == false && x.IsAdded == true).ToObservableCollection();
                }
                else
                {
                    binHome.MenuItems = AppConstants.MainMenuItems.Where(x => x.IsLogin == false && x.IsAdded == true).ToObservableCollection();
                }

                foreach (var item in binHome.MenuItems)
                {
                    if (item.TargetType == null)
                    {
                        item.TargetType = CheckTargetType(item);
                    }
                }
            }

            if(!String.IsNullOrEmpty(AppConstants.EshopBririLor.FirstName))
            {
                binHome.CheckTimeOfDay();
                binHome.FirstName = AppConstants.EshopBririLor.FirstName;
            }
            else if(!String.IsNullOrEmpty(AppConstants.CurrentBririLor.FirstName))
            {
                binHome.CheckTimeOfDay();
                binHome.FirstName = AppConstants.CurrentBririLor.FirstName;
            }

            SearchEntry.Placeholder = "Αναζήτηση προϊόντων...";
            searchAnimationRunning = true;

            if (((AppShell)Application.Current.MainPage).lastUpdated.AddHours(2) < DateTime.Now)
            {
                binHome.IsBusy = true;
                AppConstants.MainPageProductsTemp.Clear();
                binHome.Items.Clear();
                AppConstants.MainPageCarouselItemsTempFirst.Clear();
                AppConstants.MainPageCarouselItemsTempSecond.Clear();
                binHome.FirstCarousel.Clear();
                binHome.SecondCarousel.Clear();
                binHome.Captions.Clear();
                ((AppShell)Application.Current.MainPage).lastUpdated = DateTime.Now;
            }

            if (binHome.FirstCarousel.Count <= 0 && binHome.SecondCarousel.Count <= 0)
            {
                await GetCarouselItems();
                await Task.Delay(500);
                await GetCarouselItemsSecond();
                binHome.CarouselLoaded = false;
            }


            if (binHome.Items.Count <= 0)
            {
                await GetPromoHomePageItemsFirstPart(null);
                await GetPromoHomePageItemsSecondPart(null);
                await GetPromoHomePageItemsFirstPart();
                await GetPromoHomePageItemsSecondPart();
                binHome.Items = AppConstants.MainPageProductsTemp;
            }
            else if (binHome.Captions.Count <= 0)
            {
                await GetPromoHomePageItemsFirstPart(null);
                await GetPromoHomePageItemsSecondPart(null);
            }

            AnimateText();

            binHome.IfLogged = !AppConstants.BririLorLoggedIn && AppConstants.LoggedIn || AppConstants.BririLorLoggedIn && !AppConstants.LoggedIn;

            await ShowCustomerDeliveryEntry();
                
            if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
            {
                await GetBasket(true);
            }
                
            foreach (var item in binHome.Items)
            {
                item.IfLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn;
            }
                
            SyncItemsWithBasket();

            binHome.MenuLoading = false;
            binHome.CarouselLoaded = false;
            binHome.MenuLoading = false;
            binHome.IsBusy = false;

            app_resumed = false;
            BindingContext = binHome;
        }


        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
            SearchEntry.Placeholder = "";
            searchAnimationRunning = true;
            
            binHome.CarouselLoaded = false;
            binHome.MenuLoading = false;
            binHome.IsBusy = false;
            BindingContext = binHome;
        }
    }

    void ItemsListFirst_Scrolled(object sender, DXCollectionViewScrolledEventArgs e)
    {
        try
        {
            if (e.Offset > 0)
            {
                FirstCarouselView.SlideShowDuration = 0;
            }
            else if (e.Offset <= 0)
            {
                FirstCarouselView.SlideShowDuration = 8000;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
    }

    Type CheckTargetType(MoreMenuItem menuItem)
    {
        switch (menuItem.Title)
        {
            case "bririlor":
                menuItem.TargetType = typeof(BririLorPage);
                return menuItem.TargetType;
            case "προσφορές":
                menuItem.TargetType = typeof(ObdeVio.LorvitixViews.LorvitixOffersPage);
                return menuItem.TargetType;
            case "κουπόνια":
                menuItem.TargetType = typeof(ObdeVio.LorvitixViews.LorvitixCouponsCategoriesPage);
                return menuItem.TargetType;
            case "φυλλάδια":
                menuItem.TargetType = typeof(ObdeVio.LorvitixViews.LorvitixFlyersPage);
                return menuItem.TargetType;
            case "ωράριο":
                menuItem.TargetType = typeof(ObdeVio.LorvitixViews.LorvitixStoreHoursPage);
                return menuItem.TargetType;
            case "λίστα":
                menuItem.TargetType = typeof(ObdeVio.LorvitixViews.ShoppingListPage);
                return menuItem.TargetType;
            case "καταστήματα":
                menuItem.TargetType = typeof(ObdeVio.LorvitixViews.LorvitixStoresPage);
                return menuItem.TargetType;
            case "τα νέα μας":
                menuItem.TargetType = typeof(ObdeVio.LorvitixViews.LorvitixNewsPage);
                return menuItem.TargetType;
            case "συνταγές":
                menuItem.TargetType = typeof(ObdeVio.EshopViews.EshopRecipiesPage);
                return menuItem.TargetType;
            case "αγαπημένα":
                menuItem.TargetType = typeof(ObdeVio.EshopViews.ItemsListPage);
                return menuItem.TargetType;
            case "quick basket":
                menuItem.TargetType = typeof(ObdeVio.EshopViews.ItemsListPage);
                return menuItem.TargetType;
            case "notifications":
                menuItem.TargetType = typeof(NotificationsPage);
                return menuItem.TargetType;
            case "ιστορικό":
                menuItem.TargetType = typeof(ObdeVio.EshopViews.EshopOrdersListPage);
                return menuItem.TargetType;
            default:
                menuItem.TargetType = null;
                return menuItem.TargetType;
        }
    }

    void PreviousImage(System.Object sender, System.EventArgs e)
    {
        try
        {
            int itemsCount = (FirstCarouselView.ItemsSource as IEnumerable<object>)?.Count() ?? 0;
            if(FirstCarouselView.SelectedIndex == 0)
                FirstCarouselView.SelectedIndex = itemsCount - 1;
            else
                FirstCarouselView.SelectedIndex--;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
    }

    void NextImage(System.Object sender, System.EventArgs e)
    {
        try
        {
            int itemsCount = (FirstCarouselView.ItemsSource as IEnumerable<object>)?.Count() ?? 0;
            if(FirstCarouselView.SelectedIndex == (itemsCount - 1))
                FirstCarouselView.SelectedIndex = 0;
            else
                FirstCarouselView.SelectedIndex++;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
    }

    void NextImageSecond(System.Object sender, System.EventArgs e)
    {
        try
        {
            int itemsCount = (SecondCarouselView.ItemsSource as IEnumerable<object>)?.Count() ?? 0;
            if(SecondCarouselView.SelectedIndex == (itemsCount - 1))
                SecondCarouselView.SelectedIndex = 0;
            else
                SecondCarouselView.SelectedIndex++;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
    }

    void PreviousImageSecond(System.Object sender, System.EventArgs e)
    {
        try
        {
            int itemsCount = (SecondCarouselView.ItemsSource as IEnumerable<object>)?.Count() ?? 0;
            if(SecondCarouselView.SelectedIndex == 0)
                SecondCarouselView.SelectedIndex = itemsCount - 1;
            else
                SecondCarouselView.SelectedIndex--;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
    }

    async Task<bool> GetCarouselItems()
    {
        try
        {
            var productsCont = new DataContracts.ItemsDataContract()
            {
                PassKey = AppConstants.PassKey,
            };

            var response = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "ShowHomePageCarouselFirstPart",
                Singleton<JSonHandler>.Instance.Serialize(productsCont));

            var tempsItems = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<CarouselItem>>(response);

            if (tempsItems != null && tempsItems.Count > 0)
            {
                AppConstants.MainPageCarouselItemsTempFirst.Clear();
                binHome.FirstCarousel.Clear();
                
                if (DeviceInfo.Current.Idiom != DeviceIdiom.Tablet)
                {
                    foreach (var item in tempsItems)
                    {
                        AppConstants.MainPageCarouselItemsTempFirst.Add(new CarouselItem()
                        {
                            ItemLinkS = item.ItemLinkS,
                            Id = item.Id,
                            ItemOpenLink = item.ItemOpenLink,
                            ItemTitle = item.ItemTitle,
                            ServiceResponse = item.ServiceResponse,
                            IfOkFromService = item.IfOkFromService
                        });
                    }
                    binHome.FirstCarousel = AppConstants.MainPageCarouselItemsTempFirst;
                }
                else
                {
                    foreach (var item in tempsItems)
                    {
                        AppConstants.MainPageCarouselItemsTempFirst.Add(new CarouselItem()
                        {
                            ItemLinkS = item.ItemLink,
                            Id = item.Id,
                            ItemOpenLink = item.ItemOpenLink,
                            ItemTitle = item.ItemTitle,
                            ServiceResponse = item.ServiceResponse,
                            IfOkFromService = item.IfOkFromService
                        });
                    }
                    binHome.FirstCarousel = AppConstants.MainPageCarouselItemsTempFirst;
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
            return false;
        }
    }

    async Task<bool> GetCarouselItemsSecond()
    {
        try
        {
            var productsCont = new DataContracts.ItemsDataContract()
            {
                PassKey = AppConstants.PassKey,
            };

            var response = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "ShowHomePageCarouselSecondPart",
                Singleton<JSonHandler>.Instance.Serialize(productsCont));

            var tempsItems = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<CarouselItem>>(response);

            if (tempsItems != null && tempsItems.Count > 0 && tempsItems[0].IfOkFromService)
            {
                AppConstants.MainPageCarouselItemsTempSecond.Clear();
                binHome.SecondCarousel.Clear();
                
                if (tempsItems.Count > 0)
                {
                    foreach (var item in tempsItems)
                    {
                        AppConstants.MainPageCarouselItemsTempSecond.Add(item);
                    }
                    binHome.SecondCarousel = AppConstants.MainPageCarouselItemsTempSecond;
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
            return false;
        }
    }
}
