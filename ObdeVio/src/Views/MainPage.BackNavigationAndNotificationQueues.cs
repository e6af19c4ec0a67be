using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core.Extensions;
using DevExpress.Maui.Core;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Interfaces;
using ObdeVio.Models;
using ObdeVio.LorvitixViews;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using Mopups.Events;
using Mopups.Services;
using System.Collections.Concurrent;
using ObdeVio.EshopViews;
using Microsoft.Maui.Devices;
using Plugin.Maui.BottomSheet.Navigation;
using System.Collections.ObjectModel;
using Mopups.Pages;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Shapes;
using DevExpress.Maui.CollectionView;
using System.Net.Http;
#if ANDROID
using Java.Interop;
using ObdeVio.Platforms.Android;
#endif

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
	public bool OnBackPressed()
	{
		try
		{
            if (_bririlor)
            {
                navigated = false;
                _bririlor = false;

                if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    if (AppConstants.Options != AppConstants.LoginOptions.LoggedInEshop && AppConstants.Options != AppConstants.LoginOptions.LoggedInLorvitix)
                    {
                        if (AppConstants.Options == AppConstants.LoginOptions.Login)
                        {
                            navigated = false;
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                _ = AppConstants._bottomSheetNavigationService.GoBackAsync();
                            });
                        }
                        else if (AppConstants.Options == AppConstants.LoginOptions.RegisterOldDravolio)
                        {
                            navigated = false;
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                _ = AppConstants._bottomSheetNavigationService.GoBackAsync();
                            });
                        }
                        else if (AppConstants.Options == AppConstants.LoginOptions.RegisterNewDravolio)
                        {
                            navigated = false;
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                _ = AppConstants._bottomSheetNavigationService.GoBackAsync();
                            });
                        }
                        else if (AppConstants.Options == AppConstants.LoginOptions.ForgotBririLor)
                        {
                            navigated = false;
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                _ = AppConstants._bottomSheetNavigationService.GoBackAsync();
                            });
                        }
                        else
                        {
                            navigated = false;
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                _ = AppConstants._bottomSheetNavigationService.GoBackAsync();
                            });
                        }
                        AppConstants.Options = AppConstants.LoginOptions.None;
                    }
                    else
                    {
                        navigated = false;
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            _ = AppConstants._bottomSheetNavigationService.GoBackAsync();
                        });
                    }
                }
                else
                {
                    if (AppConstants.Options != AppConstants.LoginOptions.LoggedInEshop && AppConstants.Options != AppConstants.LoginOptions.LoggedInLorvitix)
                    {
                        if (AppConstants.Options == AppConstants.LoginOptions.Login)
                        {
                            navigated = false;
                            _ = MopupService.Instance.PopAsync(true);
                        }
                        else if (AppConstants.Options == AppConstants.LoginOptions.RegisterOldDravolio)
                        {
                            navigated = false;
                            _ = MopupService.Instance.PopAsync(true);
                        }
                        else if (AppConstants.Options == AppConstants.LoginOptions.RegisterNewDravolio)
                        {
                            navigated = false;
                            _ = MopupService.Instance.PopAsync(true);
                        }
                        else if (AppConstants.Options == AppConstants.LoginOptions.ForgotBririLor)
                        {
                            navigated = false;
                            _ = MopupService.Instance.PopAsync(true);
                        }
                        else
                        {
                            navigated = false;
                            _ = MopupService.Instance.PopAsync(true);
                        }
                        AppConstants.Options = AppConstants.LoginOptions.None;
                    }
                    else
                    {
                        navigated = false;
                        _ = MopupService.Instance.PopAsync(true);
                    }
                }
                return true;
            }
            if (binHome.IsSearching)
            {
                KeyboardHelper.HideKeyboard();
                navigated = false;
                SearchEntry.Unfocus();
                binHome.IsSearching = false;
                binHome.FoundResults = false;
                binHome.ItemSearchResults.Clear();
                binHome.YouMeanResults.Clear();
                binHome.PopularResults.Clear();
                binHome.CategoriesResults.Clear();
                binHome.SearchResults.Clear();
                return true;
            }
            if (_item_Tapped)
            {
                _item_Tapped = false;
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    _ = AppConstants._bottomSheetNavigationService.GoBackAsync();
                });
                return true;
            }
            if (zip)
            {
                navigated = false;

                Dispatcher.Dispatch(async () =>
                {
                    await MopupService.Instance.PopAsync(true);
                });
                return true;
            }
			if (editQuickmenu)
			{
				navigated = false;

				Dispatcher.Dispatch(async () =>
				{
					await MopupService.Instance.PopAsync(true);
				});
				return true;
			}
			navigated = false;
            return false;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
            return true;
        }
    }

	async Task<bool> GetPromoHomePageItemsFirstPart(ItemsDataContract model = null)
	{
		try
		{

			binHome.FocusControl = null;
			string captions = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetHomePagePromoCaption", Singleton<JSonHandler>.Instance.Serialize(model));

			OkStringsDataContract captionList = Singleton<JSonHandler>.Instance.Deserialize<OkStringsDataContract>(captions);

			if (captionList.IfOkFromService)
			{
				if (captionList != null)
				{
					binHome.Captions.Clear();
					int i = 0;
					foreach (var item in captionList.ListOfStrings)
					{
						string breakCaption = item.Replace("<br/>", "\n");

						CaptionViewModel temp = new CaptionViewModel()
						{
							Title = breakCaption,
							ID = i
						};

						binHome.Captions.Add(temp);
						++i;
					}

					model?.HashCaption = captions;
					AppConstants.HompageMenuSortId = 0;
				}
			}
			else
			{
				binHome.IsBusy = false;
				binHome.CarouselLoaded = false;
				binHome.MenuLoading = false;
				await Toast.Make("Error amb την φόρτωση των captions.", CommunityToolkit.Maui.Core.ToastDuration.Long, 14).Show();
				return false;
			}

			return true;
		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
			binHome.IsBusy = false;
			binHome.CarouselLoaded = false;
			binHome.MenuLoading = false;
			return false;
		}
	}

	async Task<bool> GetPromoHomePageItemsSecondPart(ItemsDataContract model = null)
	{
		try
		{
			model?.Itemcode = "?";
			binHome.FocusControl = null;

			string carouselitems = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetHomePagePromoItems", Singleton<JSonHandler>.Instance.Serialize(model));

			OkStringsDataContract carouselList = Singleton<JSonHandler>.Instance.Deserialize<OkStringsDataContract>(carouselitems);

			if (carouselList.IfOkFromService)
			{
				if (carouselList != null)
				{
					List<ItemViewModel> carousel = binHome.Carousel.Where(i => !i.IsOld).ToList();
					Carousel.ItemsSource = null;

					for (int i = carousel.Count - 1; i >= 0; --i)
					{
						binHome.Carousel.Remove(carousel[i]);
					}

					foreach (var item in carouselList.ListOfStrings)
					{
						string breakDescription = item.Replace("<br/>", "\n");
						ItemViewModel temp = new ItemViewModel()
						{
							ItemDescription = breakDescription,
						};
						if (!AppConstants.MainPageProductsTemp.Any(x => x.ItemDescription == temp.ItemDescription))
						{
							AppConstants.MainPageProductsTemp.Add(temp);
						}
					}

					foreach (var item in AppConstants.MainPageProductsTemp)
					{
						binHome.Carousel.Add(item);
					}

					if (binHome.Carousel.Count() > 0)
					{
						Carousel.ItemsSource = binHome.Carousel;
						binHome.IsCarouselVisible = true;
						binHome.CarouselLoaded = true;
					}
				}
			}
			else
			{
				binHome.IsBusy = false;
				await Toast.Make("Error amb την φόρτωση προϊόντων Carousel.", CommunityToolkit.Maui.Core.ToastDuration.Long, 14).Show();
				return false;
			}

			return true;
		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
			binHome.IsBusy = false;
			return false;
		}
	}

	public async Task EnqueueNotificationChop(string notification)
	{
		try
		{
			notificationQueueChop.Enqueue(notification);

			if (!isNotificationShowingChop)
			{
				await ProcessChopQueueAsync(chopCancellationTokenSource.Token);
			}
		}
		catch (Exception)
		{
		}
	}

	public void RestartChopQueue()
	{
		chopCancellationTokenSource?.Dispose();
		chopCancellationTokenSource = new CancellationTokenSource();
		isNotificationShowingChop = false;

		FavCancellationTokenSource?.Dispose();
		FavCancellationTokenSource = new CancellationTokenSource();
		isNotificationShowing = false;
	}

	public void StopQueue()
	{
		SelectChopMethodNotification.HideNotification();
		FavoriteNotification.HideNotification();
		FavCancellationTokenSource.Cancel();
		notificationQueue.Clear();
		chopCancellationTokenSource.Cancel();
		notificationQueueChop.Clear();
	}

	async Task ProcessChopQueueAsync(CancellationToken cancellationToken)
	{
		try
		{
			isNotificationShowingChop = true;
			cancellationToken.ThrowIfCancellationRequested();

			while (notificationQueueChop.TryDequeue(out string notification))
			{
				if (cancellationToken.IsCancellationRequested)
				{
					break;
				}

				cancellationToken.ThrowIfCancellationRequested();
				await SelectChopMethodNotification.ShowNotification();
			}
		}
		catch (OperationCanceledException)
		{
		}
		catch (Exception)
		{
		}
		finally
		{
			isNotificationShowingChop = false;
		}
	}

	public async Task EnqueueNotification(string notification)
	{
		try
		{
			notificationQueue.Enqueue(notification);

			if (!isNotificationShowing)
			{
				await ProcessQueueAsync(FavCancellationTokenSource.Token);
			}
		}
		catch (Exception)
		{
		}
	}

	async Task ProcessQueueAsync(CancellationToken cancellationToken)
	{
		try
		{
			cancellationToken.ThrowIfCancellationRequested();
			isNotificationShowing = true;

			while (notificationQueue.TryDequeue(out string notification))
			{
				if (cancellationToken.IsCancellationRequested)
				{
					break;
				}

				cancellationToken.ThrowIfCancellationRequested();
				await FavoriteNotification.ShowNotification(notification);
			}
		}
		catch (OperationCanceledException)
		{
		}
		catch (Exception)
		{
		}
		finally
		{
			isNotificationShowing = false;
		}
	}

	async void IsFavorite(object sender, EventArgs e)
	{
		OrdersDataContract model = new OrdersDataContract() { };
		try
		{
			DXButton Image = (DXButton)sender;
			if (Image != null)
			{
				var item = Image.CommandParameter as ItemViewModel;
				if (item == null)
				{
					return;
				}
				if (item.IfFavorite)
				{
					model = new OrdersDataContract()
					{
						Itemcode = item.Itemcode,
						PassKey = AppConstants.PassKey,
						Status = "DEL",
                        Token = AppConstants.token256
					};
					item.IfFavorite = false;
				}
				else
				{
					model = new OrdersDataContract()
					{
						Itemcode = item.Itemcode,
						PassKey = AppConstants.PassKey,
                        Token = AppConstants.token256
					};
					item.IfFavorite = true;
					await EnqueueNotification(item.PhotoData);
				}

				string jsonString = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "InsertFavoriteProduct", Singleton<JSonHandler>.Instance.Serialize(model));

				BooleanAnswerDataContract answer = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(jsonString);

				if (!answer.IfOkFromService)
				{
					if (item.IfFavorite)
					{
						item.IfFavorite = false;
						return;
					}
					else
					{
						item.IfFavorite = true;
					}
				}
			}
		}
		catch (Exception ex)
		{
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
		}
	}

	void PostalChanged()
	{
		try
		{
			zip = false;
			SearchEntry.Unfocus();
			if (!string.IsNullOrEmpty(AppConstants.ZipCode))
			{
				binHome.IsBusy = true;
				binHome.Items.Clear();

				AppConstants.secondcategory = false;
				AppConstants.categ = new CategoryViewModel();
				AppConstants.EshopMenuLevel = 0;

				if (EshopCategoryListPage.instance != null)
				{
					EshopCategoryListPage.instance.inited = false;
				}

				Dispatcher.Dispatch(async () =>
				{
					await GetCategories();

					ItemsDataContract model = new ItemsDataContract
					{
						IfWeight = false,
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

					var result = await GetPromoHomePageItemsFirstPart(model);
					if (result)
					{
						await GetPromoHomePageItemsSecondPart(modelS);
					}
					await GetPromoHomePageItemsFirstPart();
					await GetPromoHomePageItemsSecondPart();

					if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
					{
						await GetBasket(true);
					}
					SyncItemsWithBasket();

					binHome.CarouselLoaded = false;
					binHome.MenuLoading = false;
					binHome.IsBusy = false;
					binHome.Items = AppConstants.MainPageProductsTemp;
					foreach (var item in binHome.Items)
					{
						item.IfLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn;
					}
				});
			}
			navigated = false;
			binHome.IfLogged = ((AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true) || (AppConstants.BririLorLoggedIn == true && AppConstants.LoggedIn == false) ? true : false);
		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
			navigated = false;
		}
	}

	async void CouponPopped(object sender, PopupNavigationEventArgs e)
	{
		MopupService.Instance.Popped -= ShoppingPopped;
		MopupService.Instance.Popped -= CouponPopped;
		MopupService.Instance.Popped -= Loginsheet_Dismissed;
		MopupService.Instance.Popped += PopUpsPopped;

        navigated = false;

        if (string.IsNullOrEmpty(AppConstants.token256) || string.IsNullOrEmpty(AppConstants.ElveLorToken))
        {
            return;
        }

        binHome.MenuLoading = true;
		binHome.IsBusyDismissed = true;

		try
		{
			AppConstants.TaskForLoginOrLogOutRunning = true;
			navigated = false;
			binHome.CarouselLoaded = true;

			if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
			{
				string local_basket = Preferences.Get("userlocal_basket", "");
				if (!string.IsNullOrEmpty(local_basket))
				{
					if (AppConstants.UserBasket.Count > 0)
					{
						foreach (ItemViewModel item in Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemViewModel>>(local_basket))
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
								var temp = AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault();
								if (temp != null)
								{
									AppConstants.UserBasket[AppConstants.UserBasket.IndexOf(temp)] = item;
									temp = item;
									if (temp.IfWeight == true)
									{
										if (temp.IfWeightChop == true)
										{
											temp.IfFetesSelected = false;
											temp.IfPortionSelected = false;
											temp.IfSliceSelected = false;
											temp.IfGratedSelected = false;

											if (temp.SelectedChop == "Φέτες")
											{
												temp.IfFetesSelected = true;
											}
											else if (temp.SelectedChop == "Μερίδα")
											{
												temp.IfPortionSelected = true;
											}
											else if (temp.SelectedChop == "Κομμάτι")
											{
												temp.IfSliceSelected = true;
											}
											else if (temp.SelectedChop == "Τριμμένο")
											{
												temp.IfGratedSelected = true;
											}
										}
									}
								}
							}
						}
					}
					else
					{
						AppConstants.UserBasket = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<ItemViewModel>>(local_basket);
					}
				}
			}

			if ((AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false) || (AppConstants.LoggedIn == false && AppConstants.BririLorLoggedIn == true))
			{
				if (!string.IsNullOrEmpty(AppConstants.EshopBririLor.FirstName))
				{
					binHome.CheckTimeOfDay();
					binHome.FirstName = AppConstants.EshopBririLor.FirstName;
				}
				else if (!string.IsNullOrEmpty(AppConstants.CurrentBririLor.FirstName))
				{
					binHome.CheckTimeOfDay();
					binHome.FirstName = AppConstants.CurrentBririLor.FirstName;
				}
				binHome.MenuItems = AppConstants.MainMenuItemsLogged.Where(x => x.IsAdded).ToObservableCollection();
				foreach (var item in binHome.MenuItems)
				{
					if (item.TargetType == null)
					{
						item.TargetType = CheckTargetType(item);
					}
				}
			}

			if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
			{
				AppConstants.ZipCode = "";
				binHome.IsBusy = true;
				AppConstants.MainPageProductsTemp.Clear();
				binHome.Items.Clear();
				ItemsDataContract model = new ItemsDataContract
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

				var result =  await GetPromoHomePageItemsFirstPart(model);
				if (result)
				{
					await GetPromoHomePageItemsSecondPart(modelS);
				}


				await ShowCustomerDeliveryEntry();

				if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
				{
					await GetBasket(true);
				}
				SyncItemsWithBasket();

				binHome.IsBusy = false;
				binHome.CarouselLoaded = false;
				binHome.Items = AppConstants.MainPageProductsTemp;
				foreach (var item in binHome.Items)
				{
					item.IfLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn;
				}
			}
			AppConstants.TaskForLoginOrLogOutRunning = false;
			binHome.IsBusy = false;
			binHome.CarouselLoaded = false;
			binHome.IfLogged = ((AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true) || (AppConstants.BririLorLoggedIn == true && AppConstants.LoggedIn == false) ? true : false);

			StopQueue();

			await Shell.Current.Navigation.PushAsync(new LorvitixCouponsCategoriesPage());
			binHome.MenuLoading = false;
			binHome.IsBusyDismissed = false;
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
			navigated = false;
			AppConstants.TaskForLoginOrLogOutRunning = false;
			binHome.IsBusyDismissed = false;
			binHome.CarouselLoaded = false;
			BindingContext = binHome;
		}
	}
}
