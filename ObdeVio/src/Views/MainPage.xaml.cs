/*
 * Builds the home page. The constructor binds one HomePageViewModel, restores carousel and product
 * lists cached in AppConstants, and subscribes to connectivity changes. On each connectivity
 * change, a full reload is queued on the dispatcher unless app_resumed is set or a reload is
 * already running. It rebuilds the quick menu from Preferences or from defaults, clears the cached
 * lists, and reloads carousels, promo items, the delivery entry and the basket in sequence.
 * PopUpsPopped uses the editQuickmenu and zip flags to choose between reloading the logged-in menu
 * and reloading categories and promo items for the current zip code.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Extensions;
using System.Collections.ObjectModel;
using DevExpress.Maui.Core.Internal;
using ObdeVio.EshopViews;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
	private bool _first_init = true;
	private bool _bririlor;
	private bool isAnimating;
	/// <summary>
	/// Set when a search result opens an item sheet; the sheet Closed handlers clear it.
	/// </summary>
	private bool _item_Tapped;

	private string _zipChanged = "";

	private bool _isInitializing = false;

	private bool _isLoggedOutFlowRunning = false;
	public bool _menuLoaded = false;
	/// <summary>
	/// Guards against opening a second item sheet while one is being opened. Close, error and
	/// connectivity paths reset it.
	/// </summary>
	private bool navigated = false;
	private bool searchAnimationRunning = false;

	private bool editQuickmenu = false;

	private bool zip = false;
	private bool IfZipAsked = false;

	public bool app_resumed = false;
	private bool _userTouched = false;
	
	/// <summary>
	/// The page's single view model. Both the constructor and the connectivity handler assign it as
	/// BindingContext.
	/// </summary>
	private HomePageViewModel binHome=new HomePageViewModel();
	private bool notif_shown;
	/// <summary>
	/// Static reference to the most recently constructed page, set in the constructor.
	/// </summary>
	public static MainPage instance;
	private CancellationTokenSource chopCancellationTokenSource = new CancellationTokenSource();
	private CancellationTokenSource FavCancellationTokenSource = new CancellationTokenSource();
	private LoginBottomSheetAndroid loginsheetandr;
	/// <summary>
	/// Set while a dispatched menu reload runs, so overlapping connectivity events are ignored. The
	/// reload's finally clears it.
	/// </summary>
	private bool _isUpdatingMenu;

	public MainPage()
	{
		InitializeComponent();
		instance = this;
		MakeMainMenuItems();

		AppConstants.StatusBarService.ApplyStatusBarBehavior(this);

		Connectivity.Current.ConnectivityChanged += Current_ConnectivityChanged;

		_zipChanged = AppConstants.ZipCode;

		binHome.IsBusy = true;
		binHome.CarouselLoaded = true;
		binHome.MenuLoading = true;

		navigated = false;
		// The greeting name prefers EshopBririLor over CurrentBririLor. If neither has a name,
		// FirstName and the time-of-day check are left untouched.
		if (AppConstants.EshopBririLor.FirstName!="" && AppConstants.EshopBririLor.FirstName!=null)
		{
			binHome.CheckTimeOfDay();
			binHome.FirstName = AppConstants.EshopBririLor.FirstName;
		}
		else if (AppConstants.CurrentBririLor.FirstName!="" && AppConstants.CurrentBririLor.FirstName!=null)
		{
			binHome.CheckTimeOfDay();
			binHome.FirstName =AppConstants.CurrentBririLor.FirstName;
		}

		// The lists are cleared and then replaced by the AppConstants caches, so the page starts
		// with the last loaded content. The two carousels are restored only when both caches hold
		// items.
		binHome.FirstCarousel.Clear();
		binHome.SecondCarousel.Clear();
		binHome.Items.Clear();


		if (AppConstants.MainPageCarouselItemsTempFirst.Count>0 && AppConstants.MainPageCarouselItemsTempFirst!=null && AppConstants.MainPageCarouselItemsTempSecond.Count>0 && AppConstants.MainPageCarouselItemsTempSecond!=null)
		{
			binHome.FirstCarousel = AppConstants.MainPageCarouselItemsTempFirst;
			binHome.SecondCarousel = AppConstants.MainPageCarouselItemsTempSecond;

		}

		if (AppConstants.MainPageProductsTemp.Count > 0 && AppConstants.MainPageProductsTemp!=null)
		{
			binHome.Items = AppConstants.MainPageProductsTemp;
		}

		BindingContext = binHome;
		AppConstants._firebaseAnalytics.Log("screen_view",
			"MainPage",
			"screen_name");
		AppConstants.FaceBookAnalytics.LogEventAsync(FacebookAppEventFactory.CreateScreenViewEvent("MainPage"));
		
		// The update prompt is wrapped so a failure there is logged and does not stop the page
		// from being built.
		try
		{
			AppConstants.InAppUpdateService.PromptUpdate(AppInfo.PackageName);  
		}
		catch (Exception e)
		{
			AppConstants._firebaseCrashlyticsService.Log(e);
		}
	} 

	
	private  void Current_ConnectivityChanged(object sender, Microsoft.Maui.Networking.ConnectivityChangedEventArgs e)
	{
	    try
		{
			navigated = false;

			// While a reload is in progress, later connectivity events only reset navigated and
			// return here.
			if (_isUpdatingMenu)
				return;

			// No reload happens while app_resumed is true, but BindingContext is still reassigned
			// below.
			if (app_resumed == false)
			{
				_isUpdatingMenu = true;

				// Dispatch queues the work, so this handler returns at once. _isUpdatingMenu stays
				// set for the whole queued run until its finally.
				Dispatcher.Dispatch(async () =>
				{
					try
					{
						// 1️⃣ MainMenu init (μόνο αν δεν έχει γίνει init)
						if (!_menuLoaded)
						{
							binHome.IsBusy = true;
							binHome.CarouselLoaded = true;
							binHome.MenuLoading = true;

							// The first load waits for AppShell's InitCompletion task before it
							// reads login state and menus.
							await ((AppShell)Application.Current.MainPage).InitCompletion;

							_menuLoaded = true;

							// The logged-in menu is used when exactly one of LoggedIn and
							// BririLorLoggedIn is true. Saved JSON in Preferences takes priority
							// over the AppConstants defaults. The logged-in list keeps items with
							// IsAdded, and the logged-out list also drops items with IsLogin.
							if ((!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn)
								|| (AppConstants.BririLorLoggedIn && !AppConstants.LoggedIn))
							{
								var json = Preferences.Get("mainMenuItemsLogged", "");
								if (!string.IsNullOrEmpty(json))
								{
									binHome.MenuItems = JSonHandler.Instance
										.Deserialize<ObservableCollection<MoreMenuItem>>(json)
										.Where(x => x.IsAdded)
										.ToObservableCollection();
								}
								else
								{
									binHome.MenuItems = AppConstants.MainMenuItemsLogged
										.Where(x => x.IsAdded)
										.ToObservableCollection();
								}

								// Items without a TargetType get one from CheckTargetType, whether
								// they came from saved JSON or from the defaults.
								foreach (var item in binHome.MenuItems)
									if (item.TargetType == null)
										item.TargetType = CheckTargetType(item);
							}
							else
							{
								var json = Preferences.Get("mainMenuItems", "");
								if (!string.IsNullOrEmpty(json))
								{
									binHome.MenuItems = JSonHandler.Instance
										.Deserialize<ObservableCollection<MoreMenuItem>>(json)
										.Where(x => !x.IsLogin && x.IsAdded)
										.ToObservableCollection();
								}
								else
								{
									binHome.MenuItems = AppConstants.MainMenuItems
										.Where(x => !x.IsLogin && x.IsAdded)
										.ToObservableCollection();
								}

								foreach (var item in binHome.MenuItems)
									if (item.TargetType == null)
										item.TargetType = CheckTargetType(item);
							}

							// ScrollView init
							ScrollMenuItems.ScrollToAsync(0, 0, false);

							// FirstName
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
						}
						else // Αν το init έγινε, απλώς φορτώνουμε το menu
						{
							// Applies the same menu rules as the first load, but without waiting
							// for AppShell or setting the busy flags.
							if ((!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn)
								|| (AppConstants.BririLorLoggedIn && !AppConstants.LoggedIn))
							{
								var json = Preferences.Get("mainMenuItemsLogged", "");
								if (!string.IsNullOrEmpty(json))
								{
									binHome.MenuItems = JSonHandler.Instance
										.Deserialize<ObservableCollection<MoreMenuItem>>(json)
										.Where(x => x.IsAdded)
										.ToObservableCollection();
								}
								else
								{
									binHome.MenuItems = AppConstants.MainMenuItemsLogged
										.Where(x => x.IsAdded)
										.ToObservableCollection();
								}

								foreach (var item in binHome.MenuItems)
									if (item.TargetType == null)
										item.TargetType = CheckTargetType(item);
							}
							else
							{
								var json = Preferences.Get("mainMenuItems", "");
								if (!string.IsNullOrEmpty(json))
								{
									binHome.MenuItems = JSonHandler.Instance
										.Deserialize<ObservableCollection<MoreMenuItem>>(json)
										.Where(x => !x.IsLogin && x.IsAdded)
										.ToObservableCollection();
								}
								else
								{
									binHome.MenuItems = AppConstants.MainMenuItems
										.Where(x => !x.IsLogin && x.IsAdded)
										.ToObservableCollection();
								}

								foreach (var item in binHome.MenuItems)
									if (item.TargetType == null)
										item.TargetType = CheckTargetType(item);
							}

							// ScrollView init
							ScrollMenuItems.ScrollToAsync(0, 0, false);

							// FirstName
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
						}

						// --- Άλλα init που θέλεις πάντα να γίνονται ---
						SearchEntry.Placeholder = "Αναζήτηση προϊόντων...";
						searchAnimationRunning = true;

						// The lists and their AppConstants caches are emptied before reloading, so
						// the fetches below start from empty lists.
						binHome.Items.Clear();
						binHome.FirstCarousel.Clear();
						binHome.SecondCarousel.Clear();

						AppConstants.MainPageCarouselItemsTempFirst.Clear();
						AppConstants.MainPageCarouselItemsTempSecond.Clear();
						AppConstants.MainPageProductsTemp.Clear();

						// The fetches run one after another. The second promo part is requested
						// only when the first part returns true.
						await GetCarouselItems();
						await GetCarouselItemsSecond();

						var ifP = await GetPromoHomePageItemsFirstPart(null);
						if (ifP)
						{
							await GetPromoHomePageItemsSecondPart(null);
						}

						AnimateText();

						binHome.IfLogged = (!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn)
						                   || (AppConstants.BririLorLoggedIn && !AppConstants.LoggedIn);

						binHome.MenuLoading = false;

						await ShowCustomerDeliveryEntry();

						// The basket is reloaded only when LoggedIn is true and BririLorLoggedIn
						// is false. SyncItemsWithBasket runs either way.
						if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
						{
							await GetBasket(true);
						}

						SyncItemsWithBasket();
						AppConstants.RegisterForNotifications();

						binHome.IsBusy = false;
						binHome.CarouselLoaded = false;

						// Items is rebound to the product cache, and each item's IfLogged uses the
						// same login test as the basket reload.
						binHome.Items = AppConstants.MainPageProductsTemp;
						foreach (var item in binHome.Items)
							item.IfLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn;
					}
					finally
					{
						// Always cleared, even after a failure, so the next connectivity change
						// can start a reload.
						_isUpdatingMenu = false;
					}
				});
			}
			
			BindingContext = binHome;
		}
		catch (Exception exception)
		{
			// Only failures thrown before Dispatch returns reach this block. It clears the loading
			// indicators and resets navigated.
			AppConstants._firebaseCrashlyticsService.Log(exception);
			navigated = false;
			binHome.CarouselLoaded = false;
			SearchEntry.Placeholder = "";
			searchAnimationRunning = true;

			binHome.MenuLoading = false;
			binHome.IsBusy = false;
		}
	}

	
	private void OnDismissAlert(object sender, EventArgs e)
	{
		customDisplayAlert.Hide();
	}

	/// <summary>
	/// The three other Popped handlers are removed first. Removing a handler that is not attached
	/// has no effect.
	/// </summary>
	private void PopUpsPopped(object sender, Mopups.Events.PopupNavigationEventArgs e)
	{
		try
		{
			Mopups.Services.MopupService.Instance.Popped -= CouponPopped;
			Mopups.Services.MopupService.Instance.Popped -= ShoppingPopped;
			Mopups.Services.MopupService.Instance.Popped -= Loginsheet_Dismissed;

			navigated = false;

			// editQuickmenu is checked before zip and returns early. When both are set, only the
			// menu is reloaded and zip stays true.
			if (editQuickmenu)
			{
				editQuickmenu = false;
				
				searchAnimationRunning = true;
				SearchEntry.Placeholder = "Αναζήτηση προϊόντων...";

				FirstCarouselView.SlideShowDuration = 8000;
				
				var tempCollection = Preferences.Get("mainMenuItemsLogged", "");
				ObservableCollection<MoreMenuItem> tempCollection1 = new ObservableCollection<MoreMenuItem>();
				// With no saved collection, MenuItems keeps its current contents.
				if (!string.IsNullOrEmpty(tempCollection))
				{			    
					tempCollection1 = JSonHandler.Instance.Deserialize<ObservableCollection<MoreMenuItem>>( tempCollection);
					binHome.MenuItems = tempCollection1.Where(x => x.IsAdded).ToObservableCollection();
				}
				foreach (var item in binHome.MenuItems)
				{
					if (item.TargetType == null)
					{
						item.TargetType = CheckTargetType(item);
					}
				}        
				
				// The full saved collection is written back, including entries with IsAdded false.
				// The added entries now carry their TargetType, because MenuItems holds the same
				// objects.
				if (!string.IsNullOrEmpty(tempCollection))
					Preferences.Set("mainMenuItemsLogged", JSonHandler.Instance.Serialize(tempCollection1));
				
				binHome.IfLogged =  !AppConstants.BririLorLoggedIn && AppConstants.LoggedIn ||  AppConstants.BririLorLoggedIn &&  !AppConstants.LoggedIn ;
				
				ScrollMenuItems.ScrollToAsync(0,0,false);
				return;
			}
			if (zip)
			{
				zip = false;
				SearchEntry.Unfocus();
				
				// The reload runs only when a zip code is set; the product list is rebound below
				// either way.
				if (!string.IsNullOrEmpty(AppConstants.ZipCode))
				{
					binHome.IsBusy = true;
					Dispatcher.Dispatch(async () =>
					{
						AppConstants.secondcategory = false;
						AppConstants.categ = new CategoryViewModel();
						AppConstants.EshopMenuLevel=0;
						// The category level and selection are reset, and an existing
						// EshopCategoryListPage has inited cleared, before categories are fetched
						// again.
						if (EshopCategoryListPage.instance != null)
						{
							EshopCategoryListPage.instance.inited = false;
						}
						
						await GetCategories();
						
						// Both requests carry the current zip, PassKey and token256 and differ
						// only in Itemcode. model goes to the first promo part and modelS to the
						// second.
						var model = new ItemsDataContract()
                        			{
                        				IfWeight = false,
                        				ItemDescr = "0",
                        				Itemcode = "0",
                        				PassKey = AppConstants.PassKey,
                        				Zip = AppConstants.ZipCode,
                        				Token = AppConstants.token256
                        			};  
										
						var modelS = new ItemsDataContract()
						{
							IfWeight = false,
							ItemDescr = "0",
							Itemcode = "?undefined",
							PassKey = AppConstants.PassKey,
							Zip =  AppConstants.ZipCode,  
							Token = AppConstants.token256
							
						};
						var ifP = await GetPromoHomePageItemsFirstPart(model);
						// A failed part clears IsBusy, but the second part is still requested and
						// IsBusy is cleared again at the end.
						if (!ifP)
						{
							binHome.IsBusy = false;
						}

						var ifP2 = await GetPromoHomePageItemsSecondPart(modelS);
						if (!ifP2)
						{
							binHome.IsBusy = false;
						}
						
						SyncItemsWithBasket();
						
						binHome.IsBusy = false;

					} );
				}

				// Dispatch only queues the reload, so this rebinding and the IfLogged updates run
				// without waiting for it.
				binHome.Items = AppConstants.MainPageProductsTemp;
				foreach (var item in binHome.Items)
				{
					item.IfLogged =  AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn;
				}
				navigated = false;
				binHome.IfLogged =  !AppConstants.BririLorLoggedIn && AppConstants.LoggedIn ||  AppConstants.BririLorLoggedIn &&  !AppConstants.LoggedIn;
				
			}	        

		}
		catch (Exception exception)
		{
			navigated = false;

			AppConstants._firebaseCrashlyticsService.Log(exception);

		}
	} 

}
