// Jobs 11 (loyalty card, transactions, widgets, wallet), 12 (e-coupons with the list's QR code) and 14 (scanning up to
// the engine's licence refusal), against the server stand-in.
using Android.Appwidget;
using ObdeVio.Data;
using ObdeVio.EshopViews;
using ObdeVio.LorvitixViews;
using ObdeVio.Models;
using ObdeVio.Platforms.Android;
using ObdeVio.ViewModels;
using ObdeVio.Views;

namespace ObdeVio.Tests;

/// <summary>
/// UI tests of the card tab, its widgets and transaction list, the e-coupon lists and the two
/// scanning pages. Every test builds its own AppSession and disposes it when it ends. The
/// AppConstants fields they set are static, so each test sets the log-in state it needs rather than
/// relying on an earlier one.
/// </summary>
public class CardTests
{
    /// <summary>Μαρία's card, logged in with card and PIN (no e-shop session).</summary>
    static void LogInCard()
    {
        AppConstants.LoggedIn = false;
        AppConstants.BririLorLoggedIn = true;
        AppConstants.CurrentBririLor.CustomerID = "00012345678";
        AppConstants.CurrentBririLor.Pin = "1234";
        // The token is the Sha256 of the card number and PIN joined by "_", built from the same
        // two values set just above, so a change to either must be made here too.
        AppConstants.ElveLorToken = AppConstants.Sha256("00012345678_1234");
    }

    /// <summary>
    /// Waits for the Shell first, because Shell.Current is null until the app has started. The
    /// factory runs inside the main-thread lambda, so the page is built there. The push is not
    /// awaited, so WaitForPage is what hands back the page once it is shown.
    /// </summary>
    static T Open<T>(AppSession app, Func<T> page) where T : Page
    {
        app.System.WaitFor(() => Shell.Current != null);
        MainThread.BeginInvokeOnMainThread(async () => await Shell.Current.Navigation.PushAsync(page()));
        return app.WaitForPage<T>();
    }

    [Fact]
    public void CardShowsPointsUpdatesTheWidgetsAddsToWalletAndListsTransactions()
    {
        using var app = new AppSession();
        LogInCard();
        // Clearing the views means the text read below can only come from what this session writes
        // to the widgets.
        AppWidgetManager.GetInstance(Android.App.Application.Context).Views.Clear();   // the host placed both at start; not what earlier tests left on them

        app.System.WaitFor(() => Shell.Current is AppShell);
        // Index 2 of AppShell is the card tab, as the BririLorPage wait below relies on.
        MainThread.BeginInvokeOnMainThread(() => ((AppShell)Shell.Current).SwitchtoTab(2));
        app.WaitForPage<BririLorPage>();
        // The widgets' text is passed as the failure message, so a failed wait shows what they
        // held instead.
        Assert.True(app.System.WaitFor(() => app.System.Widgets().Contains("Πόντοι κάρτας: 1240")), app.System.Widgets());
        Assert.Contains("E-voucher: 12.50€", app.System.Widgets());
        Assert.Contains("00012345678 | 1240", app.System.Widgets());   // the small one
        // With 1240 points, the next multiple of 500 is 1500, and 1500 − 1240 = 260.
        Assert.Contains("260", app.System.Show());                      // points still needed for the next 500

        app.System.Tap("AddToWalletBtn");
        // The wallet button is judged only by a launched URI containing "/wallet/" in the
        // Launcher's Opened list.
        Assert.True(app.System.WaitFor(() => Android.App.DeviceServices.Launcher.Opened.Any(u => u.Contains("/wallet/"))));

        app.System.Tap("Ιστορικό Συναλλαγών");
        app.WaitForPage<LorvitixTransactionsListPage>();
        // Waits for row "#3" before tapping "#1", so the tap lands on a list that has finished
        // loading.
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("#3")));
        app.System.Tap("#1");
        app.WaitForPage<LorvitixTransactionDetailsPage>();
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Ψωμί Ολικής Άλεσης x5")));
    }

    [Fact]
    public void LoggingInFromTheCardTabShowsTheEVoucherAtOnce()
    {
        using var app = new AppSession();
        app.System.WaitFor(() => Shell.Current is AppShell);
        // Logs in through the card tab's own form rather than LogInCard, so the amount must come
        // from that log-in alone.
        app.System.Tap("Κάρτα");
        app.System.Type("CustIDEntry", "00012345678");
        app.System.Type("CustPinEntry", "1234");
        app.System.Tap("LoginButton");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("12.50€")));
    }

    [Fact]
    public void AfterARestartTheWidgetsShowTheKeptCardsPoints()
    {
        // With start: false, the kept delegate stores the preference and the kept card before the
        // app runs, and the small widget is placed before Start too, so the starting app finds all
        // three.
        using var app = new AppSession(start: false, kept: p => { p.Set("IsFirstTime", false); AppSession.KeepCard("{\"CustomerID\":\"00012345678\",\"Pin\":\"1234\",\"CurrentPoints\":1240}"); });
        var widgets = AppWidgetManager.GetInstance(Android.App.Application.Context);
        // Place returns the widget's id, which indexes Views below.
        var small = widgets.Place(Java.Lang.Class.FromType(typeof(WidgetProviderSmall)));
        app.System.Start();
        app.WaitForPage<MainPage>();
        // No log-in happens here, so 1240 can only come from the kept card's CurrentPoints.
        Assert.Equal("1240", widgets.Views[small].Texts[Resource.Id.widget_points]);
    }

    [Fact]
    public void TransactionsAreNotAskedForWithoutALoggedInCardAndTheAppLinkOpensTheList()
    {
        using var app = new AppSession();
        AppConstants.LoggedIn = false;
        AppConstants.BririLorLoggedIn = false;
        app.System.WaitFor(() => Shell.Current != null);
        app.System.OpenUri("lorvitix://transactions");
        app.WaitForPage<LorvitixTransactionsListPage>();
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Δεν υπάρχουν συναλλαγές")));
    }

    [Fact]
    public void CouponsOfACategoryGoInTheListWhoseQrCodeCarriesTheListId()
    {
        using var app = new AppSession();
        LogInCard();
        Open(app, () => new LorvitixCouponsCategoriesPage());
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Γάλα (1)")));
        app.System.Tap("Γάλα (1)");
        var page = app.WaitForPage<LorvitixCouponsPage>();
        var vm = (CouponsPageViewModel)page.BindingContext;
        // Waits for IsBusy to clear as well as the count, so the tick below acts on a list that
        // has finished loading.
        Assert.True(app.System.WaitFor(() => vm.CouponList.Count == 1 && !vm.IsBusy));
        Assert.Contains("Έκπτωση 0,30€ στο Γάλα", app.System.Show());   // the coupon's own long description, not its condition code

        app.System.Tap("●");                                          // the coupon's tick
        app.System.Tap("Εισαγωγή Επιλεγμένων (1)");
        // Inserting moves the ticked coupon into CouponsListUser and resets the selection count to
        // zero.
        Assert.True(app.System.WaitFor(() => vm.CouponsListUser.Count == 1 && vm.CouponsSelectedCount == 0));

        app.System.Tap("Τα κουπόνια μου");
        Assert.True(app.System.WaitFor(() => app.System.Top is ObdeVio.SheetsAndPopUps.LorvitixCouponsUserListPage));
        var sheet = (ObdeVio.SheetsAndPopUps.LorvitixCouponsUserListPage)app.System.Top;
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("-0,30€ στο γάλα")));
        app.System.Tap("Εξαργύρωση");
        // Read without waiting: the tap has already set QrVIsible on the sheet's view model.
        Assert.True(((CouponsPageViewModel)sheet.BindingContext).QrVIsible);
        Assert.Equal("CL12345678", ((ZXing.Net.Maui.Controls.BarcodeGeneratorView)sheet.FindByName("QRCodeImage")).Value);
    }

    [Fact]
    public void ACouponIsKeptNoMoreThanItsLimitAndDeletingEmptiesTheList()
    {
        // The app is not started. The view model is built and called directly, and each task is
        // blocked on with Wait or Result.
        using var app = new AppSession(start: false);
        LogInCard();
        var vm = new CouponsPageViewModel();
        // Waited on so CouponList is filled before index 0 is read.
        vm.LoadCoupons("2001").Wait();
        vm.ToggleSelected(vm.CouponList[0]);
        Assert.True(vm.InsertSelected().Result);

        // Raising the quantity by 1 is refused and Qty stays at 1.
        Assert.False(vm.ChangeQty(vm.CouponsListUser[0], 1).Result);  // one per customer
        Assert.Equal(1, vm.CouponsListUser[0].Qty);
        // Deleting the only line in the user's list leaves it empty.
        Assert.True(vm.Delete(vm.CouponsListUser[0]).Result);
        Assert.True(vm.IsEmptyList);
    }

    [Fact]
    public void ScanningStartsTheCameraAndStopsAtTheEnginesLicenceRefusal()
    {
        using var app = new AppSession();
        var page = Open(app, () => new EshopMultiScanItemPage());
        var scanner = ScannerModel.Instance;
        // The page's view model holds the scanner singleton's own BarcodeTracking rather than a
        // separate one.
        Assert.Same(scanner.BarcodeTracking, ((MatrixScanViewModel)page.BindingContext).BarcodeTracking);
        Assert.Null(scanner.DataCaptureContext.LicenseInfo);             // the key was refused: no frame is processed
        Assert.Equal(AppConstants.ScanningPage.Eshop, AppConstants.FromWhereScan);
        // The camera still reaches On even though no frame is processed.
        Assert.True(app.System.WaitFor(() => scanner.CurrentCamera.CurrentState == Evsanix.DataCapture.Core.Source.FrameSourceState.On));   // the manifest's camera permission granted
        Assert.Contains("Στρέψτε την κάμερα", app.System.Show());
    }

    [Fact]
    public void TheVoucherPageScansUpToTheEnginesLicenceRefusal()
    {
        using var app = new AppSession();
        Open(app, () => new RedeemCouponsPage(new ObdeVio.ViewModelsEshop.CheckoutViewModel()));
        // Opening this page sets FromWhereScan to its own value, not the e-shop one used above.
        Assert.Equal(AppConstants.ScanningPage.EshopRedeemCoupons, AppConstants.FromWhereScan);
        Assert.Null(ScannerModel.Instance.DataCaptureContext.LicenseInfo);
        Assert.Contains("Στρέψτε την κάμερα στο barcode της διατακτικής", app.System.Show());
    }
}
