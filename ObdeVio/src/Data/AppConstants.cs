/*
 * Holds the app's process-wide state as plain static fields: session data and tokens, server
 * controller paths, device services, and collections that pages hand to each other. Every writer
 * and reader shares one value, so a change made by one page is seen at once by all the others.
 * Most service fields are created when the class is first used, but the interface-typed services
 * have no initializer and stay null until assigned. Its few helpers check connectivity, register
 * the device for notifications and hash text with SHA-256.
 */
using System.Collections.ObjectModel;
using System.Security.Cryptography;
using System.Text;
using ObdeVio.DataContracts;
using ObdeVio.Interfaces;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.ViewModels;

namespace ObdeVio.Data;

/// <summary>
/// The app's shared state: the session (tokens, profiles, basket), the server's controllers,
/// the device services and the lists that the pages hand to each other.
/// </summary>
public static class AppConstants
{
    /// <summary>
    /// Options starts at None; the other values record which sign-in or registration flow is
    /// current.
    /// </summary>
    public enum LoginOptions { None, Login, LoggedIn, LoggedInEshop, LoggedInLorvitix, ForgotBririLor, RegisterNewDravolio, RegisterOldDravolio }

    public enum ScanningPage { Eshop, EshopRedeemCoupons, MatrixCoupons, PrivateList, StandardCoupons }

    // The server's controllers, relative to LorvitixWebClient's base address.
    public const string EshopCtrl = "api/Eshop/";
    public const string LorvitixCtrl = "api/Lorvitix/";
    public const string PublicCtrl = "api/Public/";
    public const string CouponsFavCtrl = "api/CouponsFav/";

    // The app's key with the server; the session's tokens come from the log in.
    public static string PassKey = "ObdeVio";
    public static string token256 = "";
    public static string ElveLorToken = "";

    public static bool LoggedIn;
    public static bool BririLorLoggedIn;
    public static bool TaskForLoginOrLogOutRunning;
    /// <summary>
    /// Starts at None before any sign-in flow has been chosen.
    /// </summary>
    public static LoginOptions Options = LoginOptions.None;
    public static EshopProfile EshopBririLor = new EshopProfile();
    public static BririLorProfile CurrentBririLor = new BririLorProfile();
    public static string ZipCode = "";
    public static string IfZipChanged = "";
    public static string Email = "";
    public static string UserId = "";
    public static string Customer_id = "";
    public static string CardNo = "";
    public static string Language = "el";
    public static string ArticleId = "";
    public static string AdEventsIDFA = "";
    public static bool IfAppOpen;
    public static bool _ifNotif;

    /// <summary>
    /// The shared basket. Because it is an ObservableCollection, views bound to it update on every
    /// add or remove; assigning a new collection to the field would leave existing bindings on the
    /// old one.
    /// </summary>
    public static ObservableCollection<ItemViewModel> UserBasket = new ObservableCollection<ItemViewModel>();
    public static ObservableCollection<ItemViewModel> MainPageProductsTemp = new ObservableCollection<ItemViewModel>();
    public static ObservableCollection<CarouselItem> MainPageCarouselItemsTempFirst = new ObservableCollection<CarouselItem>();
    public static ObservableCollection<CarouselItem> MainPageCarouselItemsTempSecond = new ObservableCollection<CarouselItem>();
    public static ObservableCollection<MoreMenuItem> MoreMenuItems = new ObservableCollection<MoreMenuItem>();
    public static ObservableCollection<MoreMenuItem> MainMenuItems = new ObservableCollection<MoreMenuItem>();
    public static ObservableCollection<MoreMenuItem> MainMenuItemsLogged = new ObservableCollection<MoreMenuItem>();
    public static ObservableCollection<NotificationModel> MessagesFromNotification = new ObservableCollection<NotificationModel>();
    public static ObservableCollection<CategoryViewModel> FirstEshopCategories = new ObservableCollection<CategoryViewModel>();
    public static ObservableCollection<CategoryViewModel> SecondEshopCategories = new ObservableCollection<CategoryViewModel>();
    public static CategoryViewModel categ = new CategoryViewModel();
    public static bool secondcategory;
    public static int EshopMenuLevel;
    public static int HompageMenuSortId;
    public static int CouponsFavorites;
    public static bool EnergyInfo;
    public static bool IsScanningMultiple;
    /// <summary>
    /// Records which page started a barcode scan, so the result can be routed back to it; it starts
    /// at Eshop.
    /// </summary>
    public static ScanningPage FromWhereScan = ScanningPage.Eshop;
    public static bool IfOrderVivaPayed;
    public static string VivaEventId = "";
    public static AddressService addressService = new AddressService();
    // The card payment under way: its order code and transaction, read from the payment page's address.
    public static DataContractsEshop.VivaTransactionDataContract VivaTransaction = new DataContractsEshop.VivaTransactionDataContract();
    /// <summary>
    /// Recomputed on each read rather than cached.
    /// </summary>
    public static bool IsRunningOnWindows => DeviceInfo.Platform == DevicePlatform.WinUI;
    /// <summary>
    /// Returns the platform's build string on each access.
    /// </summary>
    public static string VersionCount => AppInfo.BuildString;

    // Device services, set by MauiProgram from the platform's implementations.
    public static FirebaseCrashlyticsService _firebaseCrashlyticsService = new FirebaseCrashlyticsService();
    public static FirebaseAnalyticsService _firebaseAnalytics = new FirebaseAnalyticsService();
    public static FaceBookAnalyticsService FaceBookAnalytics = new FaceBookAnalyticsService();
    /// <summary>
    /// Unlike the three service fields above, these have no initializer and stay null until
    /// assigned. A call through one of them before that throws a NullReferenceException.
    /// </summary>
    public static IStatusBarService StatusBarService;
    public static IScreenSecurity ScreenSecurity;
    public static ICalendarService CalendarService;
    public static IInAppUpdateService InAppUpdateService;

    /// <summary>
    /// True only for full internet access, so Local, ConstrainedInternet, None and Unknown all
    /// count as offline.
    /// </summary>
    public static bool CheckInternetConnectivity() => Connectivity.Current.NetworkAccess == NetworkAccess.Internet;

    public static void RegisterForNotifications()
    {
        try
        {
            // Looks the service up in the running app's service container. If the app or the
            // service is missing, the null-conditional chain skips the call without an error.
            var service = IPlatformApplication.Current?.Services.GetService(typeof(INotificationRegistrationService)) as INotificationRegistrationService;
            // With no current customer, an empty id is sent. The returned task is not awaited, so
            // this method returns before registration finishes, and the catch below handles only
            // errors raised while the call starts.
            service?.RegisterDeviceAsync(CurrentBririLor?.CustomerID ?? "");
        }
        catch (Exception ex)
        {
            // Errors caught here are logged and not rethrown, so the caller carries on.
            _firebaseCrashlyticsService.Log(ex);
        }
    }

    /// <summary>
    /// Hashes the text's UTF-8 bytes with SHA-256 and returns 64 lowercase hex characters, two for
    /// each of the 32 bytes. Null is hashed as the empty string.
    /// </summary>
    public static string Sha256(string text)
    {
        var bytes = SHA256.HashData(Encoding.UTF8.GetBytes(text ?? ""));
        return Convert.ToHexString(bytes).ToLowerInvariant();
    }
    /// <summary>
    /// A single bottom-sheet navigation instance, created along with the class and shared by every
    /// caller.
    /// </summary>
    public static Plugin.Maui.BottomSheet.Navigation.IBottomSheetNavigationService _bottomSheetNavigationService = new Plugin.Maui.BottomSheet.Navigation.BottomSheetNavigationService();
    /// <summary>
    /// Uses the plugin's default instance instead of creating a new one.
    /// </summary>
    public static Plugin.Maui.AppRating.IAppRating _appRating = Plugin.Maui.AppRating.AppRating.Default;
}
