/*
 * Launcher activity that sets up the app on start: it stores itself and its launch intent, chooses
 * the screen orientation, starts Firebase and asks for a messaging token when notifications are
 * supported, reads the advertising ID off the main thread, and refreshes the home-screen widgets.
 * Intents that arrive later reach OnNewIntent, and HandleIntent routes them. A widget action
 * switches the shell tab. Other intents yield an action string stored in AppConstants.ArticleId
 * and Model.OpenOtherForm. The token request returns through OnSuccess into the device
 * installation service, and any touch hides an open keyboard.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Extensions;
using Android.Gms.Tasks;
using Android.OS;
using Android.Views.InputMethods;
using Android.Widget;
using Firebase;
using Microsoft.Extensions.DependencyInjection;
using ObdeVio.Data;
using ObdeVio.Interfaces;
using static ObdeVio.Models.ForPushNotification;
using ObdeVio.Platforms.Android;
using ObdeVio.Views;
using AndroidApp = Android.App.Application;
using Microsoft.Maui.ApplicationModel;
using Google.Ads.Identifier;
using Firebase.Messaging;
using Android.Appwidget;
using CommunityToolkit.Maui.Alerts;

namespace ObdeVio;

[Activity(
    Theme = "@style/Maui.SplashTheme",
    Icon = "@mipmap/appicon",
    ScreenOrientation = ScreenOrientation.Portrait,
    ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation |
    ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density,
    MainLauncher = true,
    LaunchMode = LaunchMode.SingleTop,
    Exported = true)]
public class MainActivity : MauiAppCompatActivity, IOnSuccessListener
{
    /// <summary>
    /// Set in OnCreate, so it is null until the first activity is created.
    /// </summary>
    public static MainActivity instance;
    internal static readonly string Channel_ID = "default_channel_id";

    private IDeviceInstallationService _deviceInstallationService;
    /// <summary>
    /// Resolved from the MAUI service provider on first use and cached afterwards, so the services
    /// must already be built when it is first read.
    /// </summary>
    private IDeviceInstallationService DeviceInstallationService =>
        _deviceInstallationService ??= IPlatformApplication.Current.Services.GetService<IDeviceInstallationService>();

    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        instance = this;
        // Kept so the app can process the launch intent once its UI exists; HandleIntent clears it
        // after a successful run.
        App.PendingIntent = this.Intent;
        // Tablets may rotate freely, while phones stay in the portrait mode the attribute
        // requests.
        if (Microsoft.Maui.Devices.DeviceInfo.Idiom == Microsoft.Maui.Devices.DeviceIdiom.Tablet) RequestedOrientation = ScreenOrientation.Unspecified;
        else RequestedOrientation = ScreenOrientation.Portrait;

        if (DeviceInstallationService.NotificationsSupported)
        {
            // Firebase must be initialized before FirebaseTk asks FirebaseMessaging for a token.
            Firebase.FirebaseApp.InitializeApp(this);
            try
            {
                FirebaseTk();
            }
            catch (Exception r)
            {
                AppConstants._firebaseCrashlyticsService.Log(r);
            }
        }

        try
        {
            HandleFBId();
        }
        catch (Exception r)
        { }
        // Runs on every creation of the activity, so the widgets are redrawn each time the app
        // opens.
        TriggerWidgetUpdate(this);
    }

    private void HandleFBId()
    {
        try
        {
            // The callback runs on the main thread, and a null or empty ID leaves any earlier
            // AdEventsIDFA unchanged.
            GetAdvertisingId(adId =>
            {
                if (!string.IsNullOrEmpty(adId))
                {
                    AppConstants.AdEventsIDFA = adId;
                }
            });
        }
        catch (Exception r)
        {
            AppConstants._firebaseCrashlyticsService.Log(r);
        }
    }

    public void GetAdvertisingId(Action<string> onResult)
    {
        // GetAdvertisingIdInfo blocks, so it runs on the thread pool. Success and failure both
        // report back on the main thread, and any exception is passed on as null.
        System.Threading.Tasks.Task.Run(() =>
        {
            try
            {
                Context context = AndroidApp.Context;
                var adInfo = AdvertisingIdClient.GetAdvertisingIdInfo(context);
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    onResult(adInfo.Id);
                });
            }
            catch (Exception)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    onResult(null);
                });
            }
        });
    }
    public static void HandleIntent(Intent intent)
    {
        try
        {
            if (intent == null)
                return;
            // The widget action opens a shell tab, using index 2 when the intent carries no
            // "tab_index".
            if (intent?.Action == "zendazo.mobile.lorvitix.OPEN_DRAVOLIO")
            {
                int tabIndex = intent.GetIntExtra("tab_index", 2);
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    int retries = 0;
                    // Polls up to 10 times at 200 ms, about 2 seconds in all, for MainPage to
                    // exist, as on a cold start from a widget; if it is still not an AppShell, no
                    // tab is switched.
                    while (Microsoft.Maui.Controls.Application.Current?.MainPage == null && retries < 10)
                    {
                        await System.Threading.Tasks.Task.Delay(200);
                        retries++;
                    }
                    if (Microsoft.Maui.Controls.Application.Current?.MainPage is AppShell appShellPage)
                    {
                        appShellPage.SwitchtoTab(tabIndex);
                    }
                });
                return;
            }
            string body = null;

            // The FCM notification key is checked before the plain "body" key.
            if (intent.HasExtra("gcm.notification.body"))
            {
                body = intent.GetStringExtra("gcm.notification.body");
            }
            else if (intent.HasExtra("body"))
            {
                body = intent.GetStringExtra("body");
            }

            string action = null;
            // "action" takes precedence over "param" when both are present.
            if (intent.HasExtra("action"))
            {
                action = intent.GetStringExtra("action");
            }
            else if (intent.HasExtra("param"))
            {
                action = intent.GetStringExtra("param");
            }
            if (intent.Extras != null)
            {
                foreach (var key in intent.Extras.KeySet())
                {
                    var value = intent.Extras.Get(key)?.ToString();
                }
            }
            if (action != null)
            {
                AppConstants.ArticleId = action;
                var param = action;
                // Keeps only the text after the first slash: "news/123" gives IndexOf 4 and length
                // 8-4-1=3, so Substring(5,3) is "123", and "a/b/c" gives "b/c". Without a slash,
                // ArticleId stays the whole action.
                if (param != null && param.Contains('/'))
                {
                    int length = param.Length - param.IndexOf('/') - 1;
                    AppConstants.ArticleId = param.Substring(param.IndexOf('/') + 1, length);
                }
                if (param != null)
                    Model.OpenOtherForm = param;
            }
            // Cleared only when no exception occurs, so the same intent is not handled twice.
            App.PendingIntent = null;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }
    /// <summary>
    /// Firebase calls this with the registration token, whose string form is stored on the
    /// installation service.
    /// </summary>
    public void OnSuccess(Java.Lang.Object result)
    {
        try
        {
            DeviceInstallationService.Token = result.ToString();
        }
        catch (Exception r)
        {
            AppConstants._firebaseCrashlyticsService.Log(r);
        }
    }
    private async void FirebaseTk()
    {
        try
        {
            if (DeviceInstallationService.NotificationsSupported)
            {
                // AddOnSuccessListener(this) sends the token to OnSuccess.
                var token = await FirebaseMessaging
                    .Instance
                    .GetToken()
                    .AddOnSuccessListener(this);
            }
        }
        catch (Exception r)
        {
            AppConstants._firebaseCrashlyticsService.Log(r);
        }
    }
    public void TriggerWidgetUpdate(Context context)
    {
        try
        {
            AppWidgetManager appWidgetManager = AppWidgetManager.GetInstance(context);
            // Each provider class has its own widget IDs. With none placed, the loops do nothing.
            int[] widgetIds = appWidgetManager.GetAppWidgetIds(new ComponentName(context, Java.Lang.Class.FromType(typeof(WidgetProvider))));

            AppWidgetManager appWidgetManager2 = AppWidgetManager.GetInstance(context);
            int[] widgetIds2 = appWidgetManager.GetAppWidgetIds(new ComponentName(context, Java.Lang.Class.FromType(typeof(WidgetProviderSmall))));

            foreach (int widgetId in widgetIds)
            {
                WidgetProvider.UpdateWidget(context, appWidgetManager, widgetId);
            }

            foreach (int widgetId in widgetIds2)
            {
                WidgetProviderSmall.UpdateWidget(context, appWidgetManager2, widgetId);
            }
        }
        catch (Exception ex)
        {
        }
    }
    protected override void OnNewIntent(Intent intent)
    {
        base.OnNewIntent(intent);
        try
        {
            if (intent != null)
            {
                // With SingleTop launch mode, a running activity is reused and OnCreate does not
                // run again, so Intent is replaced here to reflect the latest intent.
                this.Intent = intent;
                App.PendingIntent = intent;
            }
            if (intent != null)
            {
                HandleIntent(intent);
                App.PendingIntent = null;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }
    /// <summary>
    /// A touch while an EditText has focus hides the soft keyboard and clears the focus, and the
    /// event still goes on to normal dispatch.
    /// </summary>
    public override bool DispatchTouchEvent(Android.Views.MotionEvent ev)
    {
        var view = this.CurrentFocus;
        if (view is EditText)
        {
            var imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(view.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
            view.ClearFocus();
        }
        return base.DispatchTouchEvent(ev);
    }
    public class OnFailureListener : Java.Lang.Object, IOnFailureListener
    {
        string aa = "";
        public void OnFailure(Java.Lang.Exception e)
        {
            aa = "";
        }
    }
}
