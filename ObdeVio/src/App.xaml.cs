/*
 * Sets up the app: it applies saved theme colors at construction, opens the first window on a
 * splash page, routes incoming app links to pages, and prepares shared state in AppConstants.
 * OnStart registers routes, updates launch preferences, builds the "more" menu list and reloads
 * stored notifications. It also defers a launch intent until a shell page first appears. OnSleep
 * and OnResume toggle AppConstants.IfAppOpen. On resume, if the shell's lastUpdated is more than
 * two hours old and the device is online, the shell is re-initialised and the main page menu
 * refreshed.
 */
using Android.Content;
using FFImageLoading;
using FFImageLoading.Config;
using ObdeVio.ApplicationViews;
using ObdeVio.Data;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.Views;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;


namespace ObdeVio;

public partial class App : Application
{
    /// <summary>
    /// Holds the intent the app was launched with until the first shell page appears; OnStart's
    /// PageAppearing handler consumes it and sets it back to null so it runs once.
    /// </summary>
    public static Intent PendingIntent;

    /// <summary>
    /// Exposes _initCompletionSource's task; it completes only when something calls SetResult on
    /// that source, which no code in this class does.
    /// </summary>
    public Task InitCompletion => _initCompletionSource.Task;

    private TaskCompletionSource<bool> _initCompletionSource = new TaskCompletionSource<bool>();

    public App()
    {
        InitializeComponent();



        // Each Preferences.Get returns the saved hex string, or the given default when the key was
        // never written.
        var selectedColor = Preferences.Get("selected_theme", "#74a1d3");
        var selectedColorDravolio = Preferences.Get("selected_theme_dravolio", "#1f3461");
        string selectedColorOpacity = Preferences.Get("selected_themeopacity", "#2265a7d6");
        string selectedColorDravolioOpacity = Preferences.Get("selected_masthemeopacity", "#551f3461");
        // These run after InitializeComponent, so they overwrite any entries with the same keys
        // that the XAML resources already defined.
        Current.Resources["DravolioThemeColor"] = Color.FromHex(selectedColorDravolio);
        Current.Resources["ThemeColor"] = Color.FromHex(selectedColor);
        Current.Resources["ThemeColorOpacity"] = Color.FromHex(selectedColorOpacity);
        Current.Resources["DravolioThemeColorOpacity"] = Color.FromHex(selectedColorDravolioOpacity);
    }
    protected override Window CreateWindow(IActivationState activationState)
    {
        // Every new window starts on SplashPage; OnResume and the "2" app link later cast MainPage
        // to AppShell.
        return new Window(new SplashPage());

    }

    /// <summary>
    /// Navigates only when a shell exists and the uri is non-null; otherwise the link is passed to
    /// the base method without further action.
    /// </summary>
    protected override void OnAppLinkRequestReceived(Uri uri)
    {
        // This catch sees only exceptions thrown before the lambda is queued; exceptions raised
        // inside the async lambda on the main thread do not reach it.
        try
        {
            if (Shell.Current != null && uri != null)
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // The host checks come before the path check, so a uri whose host is "2" or
                    // "transactions" never reaches the transaction-detail branch.
                    var host = uri.Host;

                    if (host == "2")
                    {
                        await Task.Delay(500);
                        // The cast assumes the current MainPage is an AppShell; with any other
                        // page, shell is null and the next call throws.
                        var shell = Microsoft.Maui.Controls.Application.Current.MainPage as AppShell;
                        shell.SwitchtoTab(2);

                    }
                    else if (host == "transactions")
                    {
                        await Task.Delay(500);
                        await Microsoft.Maui.Controls.Shell.Current.Navigation.PushAsync(new ObdeVio.LorvitixViews.LorvitixTransactionsListPage());
                    }
                    else if (uri.AbsolutePath.Contains("transaction/"))
                    {
                        // For the path "/transaction/15/abc/xyz/" the segments are "/",
                        // "transaction/", "15/", "abc/", "xyz/", so id, url and saledate become
                        // "15", "abc" and "xyz". A path with fewer segments throws on the
                        // indexing.
                        var segments = uri.Segments;
                        var id = segments[2].TrimEnd('/');
                        var url = segments[3].TrimEnd('/');
                        var saledate = segments[4].TrimEnd('/');

                        await Task.Delay(500);
                        await Microsoft.Maui.Controls.Shell.Current.Navigation.PushAsync(new ObdeVio.LorvitixViews.LorvitixTransactionDetailsPage(id, url, saledate));

                    }
                    
                });
            }

            base.OnAppLinkRequestReceived(uri);
        }
        catch (Exception ex)
        {                         
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }


    }

    /// <summary>
    /// Replaces AppConstants.MoreMenuItems with a new collection each time it is called. Items with
    /// IsLogin set are the ones flagged as needing a login. The favourites and quick basket entries
    /// share the ItemsListPage type. Several entries, including the logout one flagged IsLoggout,
    /// set no TargetType, so they name no page to open.
    /// </summary>
    void MakeMoreMenuPageItems()
    {

        AppConstants.MoreMenuItems = new ObservableCollection<MoreMenuItem>
        {


            
            new MoreMenuItem
            {
                Title="Προφίλ",
                Icon = "\uF007",
                TargetType = typeof(ObdeVio.EshopViews.EshopEditProfilePage),
                IsLogin=true
            },
             new MoreMenuItem
                {
                    Title="Ιστορικό παραγγελιών",
                    Icon = "\uF2EA",
                    TargetType = typeof(ObdeVio.EshopViews.EshopOrdersListPage),
                     IsLogin=true
                },
             
             new MoreMenuItem
                {
                    Title="Ιστορικό συναλλαγών",
                    Icon = "\uF543",
                    TargetType = typeof(ObdeVio.LorvitixViews.LorvitixTransactionsListPage),
                     IsLogin=true
                },
            new MoreMenuItem
            {
                Title="Λίστες αγορών",
                Icon = "\uF03A",
                TargetType = typeof(ObdeVio.LorvitixViews.ShoppingListPage)
            },
            new MoreMenuItem
            {
                Title="Λίστα Αγαπημένων",
                Icon = "♥",
                TargetType = typeof(ObdeVio.EshopViews.ItemsListPage),
                IsLogin=true
            },
            new MoreMenuItem
            {
                Title="Quick Basket",
                Icon = "\uF07A",
                TargetType = typeof(ObdeVio.EshopViews.ItemsListPage),
                IsLogin=true
            },
            new MoreMenuItem
            {
                Title="Προσφορές εβδομάδας",
                Icon = "\uF646",
                TargetType = typeof(ObdeVio.LorvitixViews.LorvitixOffersPage)
            },
            new MoreMenuItem
            {
                Title="Σπάμε τις τιμές!",
                Icon = "\uE5CE",
                TargetType = typeof(ObdeVio.LorvitixViews.LorvitixBreakPricesPage)
                },
                new MoreMenuItem
                {
                    Title="Κουπόνια",
                    Icon = "\uF02B",
                     TargetType =  typeof(ObdeVio.LorvitixViews.LorvitixCouponsCategoriesPage)
                },
                new MoreMenuItem
                {
                    Title="Οι συνταγές μας",
                    Icon = "\uF86B",
                    TargetType = typeof(ObdeVio.EshopViews.EshopRecipiesPage)
                },
                new MoreMenuItem
                {
                    Title="Καταστήματα",
                    Icon = "\uF3C5",
                     TargetType = typeof(ObdeVio.LorvitixViews.LorvitixStoresPage)
                },
                new MoreMenuItem
                {
                    Title="Ωράριο καταστημάτων",
                    Icon = "\uF017",
                     TargetType = typeof(ObdeVio.LorvitixViews.LorvitixStoreHoursPage)
                },
                new MoreMenuItem
                {
                    Title="Lorvitix Free WiFi",
                    Icon = "\uE67D",
                     TargetType = typeof(ObdeVio.LorvitixViews.FreeWifiPage)
                },


                new MoreMenuItem
                {
                    Title="VISA",
                    Icon = "\uF1F0",
                     FontFamily ="FaBrands400",
                    TargetType = typeof(ObdeVio.LorvitixViews.VisaPage)
                },


                new MoreMenuItem
                {
                    Title="Τα νέα μας",
                    Icon = "\uF1EA",
                     TargetType = typeof(ObdeVio.LorvitixViews.LorvitixNewsPage)
                },
                new MoreMenuItem
                {
                    Title="Ζούμε καλύτερα",
                    Icon = "\uF118",
                    TargetType = typeof(ObdeVio.LorvitixViews.LiveBetterNewsPage)
                },
              new MoreMenuItem
                {
                    Title="Διαγωνισμοί",
                    Icon = "\uF559",
                     TargetType = typeof(ObdeVio.LorvitixViews.ContestsNewsPage)
                },
              new MoreMenuItem
              {
                  Title="Αλλαγή Τ.Κ.",
                  Icon = "\uF5A0"
              },
            new MoreMenuItem
            {
                Title="Ειδοποιήσεις",
                Icon = "\uF4B6",
                TargetType = typeof(ObdeVio.Views.NotificationsPage)
            },

            new MoreMenuItem
                {
                    Title = "Πολιτική απορρήτου",
                    Icon = "\uF05A",
                     TargetType = typeof(ObdeVio.LorvitixViews.FrequentAskedQuestionsPage),
                },
              new MoreMenuItem
              {
                  Title="Ρυθμίσεις",
                  Icon = "⚙",

                    Settings=new ObservableCollection<MoreMenuItem>
                    {
                             new MoreMenuItem
                            {
                                 // This is the only item kept in a nested Settings collection
                                 // instead of a TargetType; ImageColor gives it an active color.
                                 Title="Δικαιώματα εφαρμογής",
                                  ImageColor = new ProfileSettingColor
                                  {
                                     ActiveColor = "#65a0d3"
                                  },

                            }
                    }
                },
              new MoreMenuItem
              {
                  Title="Αλλαγή Θέματος",
                  Icon = "\uF53F"
              },
            new MoreMenuItem
            {
                Title="Newsletter",
                Icon = "\uF813",
            },
            new MoreMenuItem
            {
                Title="Επικοινωνία",
                Icon = "✉",
                 TargetType = typeof(ObdeVio.LorvitixViews.LorvitixContactPage)
            },
            new MoreMenuItem
            {
                Title = "Αποσύνδεση",
                Icon = "\uF2F5",
                IsLogin = true,
                IsLoggout = true,
            },
        };

    }

    /// <summary>
    /// Keeps the "_notifs" preference and AppConstants.MessagesFromNotification in step. An empty
    /// or missing value is replaced by a serialized empty list. A stored list is copied into the
    /// shared collection and written back. Any failure is logged rather than thrown.
    /// </summary>
    void GetNotifications()
    {
        try
        {
            var notifications = Preferences.Get("_notifs", "");
            if (string.IsNullOrEmpty(notifications))
            {
                var _notifs = new ObservableCollection<NotificationModel>();
                var json_norifs = Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<NotificationModel>>(_notifs);
                Preferences.Set("_notifs", json_norifs);
            }
            else
            {
                var _notifications = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<NotificationModel>>(notifications);
                if (_notifications != null && _notifications.Count >= 0)
                {
                    // Clearing first means repeated calls, one per OnStart, do not append
                    // duplicate entries to the shared collection.
                    AppConstants.MessagesFromNotification.Clear();
                    foreach (var notif in _notifications)
                    {
                        AppConstants.MessagesFromNotification.Add(notif);
                    }
                    var json_norifs = Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<NotificationModel>>(AppConstants.MessagesFromNotification);

                    Preferences.Set("_notifs", json_norifs);
                }
                else
                {
                    // A stored value that deserializes to null is overwritten with an empty list,
                    // so the next read takes the normal path.
                    var _notifs = new ObservableCollection<NotificationModel>();
                    var json_norifs = Singleton<JSonHandler>.Instance.Serialize<ObservableCollection<NotificationModel>>(_notifs);
                    Preferences.Set("_notifs", json_norifs);
                }
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    /// <summary>
    /// Compares local time with eventDate. An event 72 hours ago gives TotalDays 3.0 and returns
    /// true, 71 hours ago gives about 2.96 and returns false, and a future date gives a negative
    /// span and returns false.
    /// </summary>
    public bool IsThreeDaysPassed(DateTime eventDate)
    {
        try
        {
            if ((DateTime.Now - eventDate).TotalDays >= 3)
            {
                return true;
            }
            return false;
        }
        catch (Exception ex)
        {
            return false;
        }
    }


    protected override void OnStart()
    {
        base.OnStart();

        try
        {
            AppConstants.IfAppOpen = true;


            // The launch counter grows only until "application_rated" is set. It starts from the
            // default 1, so the first launch stores 2.
            var if_app_rated = Preferences.Get("application_rated", false);
            if (!if_app_rated)
            {
                var application_counter = Preferences.Get("application_counter", 1);
                application_counter++;
                Preferences.Set("application_counter", application_counter);
               
            }

            
            // Store filters never survive a restart; each start removes them.
            Preferences.Remove("store_filters");


            // Registers every entry in Routes.RouteTypeMap with Shell routing on each start.
            foreach (var item in Routes.RouteTypeMap)
            {
                Routing.RegisterRoute(item.Key, item.Value);
            }

            var firstTime = Preferences.Get("IsFirstTime", true); // will return true if the key is not available
            if (firstTime)
            {
                // Clear wipes every preference, including the counter written above, so after a
                // first run the key is gone and the next start stores 2 again.
                Preferences.Clear();
                Preferences.Set("IsFirstTime", false);
            }

            // Builds the menu before loading notifications; both fill AppConstants collections
            // that pages read later.
            MakeMoreMenuPageItems();
            GetNotifications();
            // The intent the app was started with (a tapped notification) is handled once, when the shell shows its first page
            // (later ones reach MainActivity.OnNewIntent, which handles them itself).
            EventHandler<Page> launchIntent = null;
            // The handler ignores appearances before a shell exists, then unsubscribes itself. It
            // nulls PendingIntent before calling HandleIntent, so the same intent cannot be
            // handled twice.
            PageAppearing += launchIntent = (_, _) => { if (Shell.Current == null) return; PageAppearing -= launchIntent; if (PendingIntent is { } intent) { PendingIntent = null; MainActivity.HandleIntent(intent); } };


            // Sets the image loader to a 100 MB memory cache (100 * 1024 * 1024 bytes) that is
            // cleared on out-of-memory, and keeps disk-cached images for two hours.
            ImageService.Instance.Initialize(new Configuration
            {
                ClearMemoryCacheOnOutOfMemory = true,
                MaxMemoryCacheSize = 100 * 1024 * 1024,
                DiskCacheDuration = TimeSpan.FromHours(2),
            });
        }
        catch (FeatureNotSupportedException ex)
        {
            // Handle not supported on device exception
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }

    }

    protected override void OnSleep()
    {
        base.OnSleep();
        // Clearing this flag marks the app as not in the foreground until OnStart or OnResume sets
        // it again.
        ObdeVio.Data.AppConstants.IfAppOpen = false;
    }

    protected override void OnResume()
    {
        base.OnResume();
        try
        {

            AppConstants.IfAppOpen = true;
            // app_resumed stays true while the queued main-thread work runs and is reset at its
            // end, so the main page can tell that a refresh comes from a resume.
            if (ObdeVio.Views.MainPage.instance != null)
                ObdeVio.Views.MainPage.instance.app_resumed = true;
            DateTime update_ui = new DateTime();
            // The returned task is not awaited, so exceptions inside the lambda do not reach the
            // catch blocks below.
            MainThread.InvokeOnMainThreadAsync(() =>
            {
                // The threshold is lastUpdated plus two hours. With lastUpdated at 10:00 and a
                // resume at 12:30 while online, the user is marked logged out and the shell
                // re-initialised; a resume at 11:30 takes the else branch.
                update_ui = (Current.MainPage as AppShell).lastUpdated.AddHours(2);
                if (update_ui < DateTime.Now && AppConstants.CheckInternetConnectivity())
                {
                    AppConstants.LoggedIn = false;
                    (Current.MainPage as AppShell).Init();

                    if (ObdeVio.Views.MainPage.instance != null && Shell.Current.CurrentPage == ObdeVio.Views.MainPage.instance)
                    {
                        // Resetting _menuLoaded before OnRefreshMenuAndroid makes the main page
                        // rebuild its menu instead of treating it as already loaded.
                        ObdeVio.Views.MainPage.instance._menuLoaded = false;
                        ObdeVio.Views.MainPage.instance.OnRefreshMenuAndroid();
                    }
                }
                else
                {
                    // Without a stale session, the menu is still refreshed, but only when the main
                    // page is the page on screen.
                    if (ObdeVio.Views.MainPage.instance != null && Shell.Current.CurrentPage == ObdeVio.Views.MainPage.instance)
                    {
                        ObdeVio.Views.MainPage.instance.OnRefreshMenuAndroid();
                    }
                }
                if (ObdeVio.Views.MainPage.instance != null)
                    ObdeVio.Views.MainPage.instance.app_resumed = false;
            });

        }
        catch (NullReferenceException ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }


    }




}
