/*
 * Shows a category's e-coupons through CouponsPageViewModel and lets the user select some and add
 * them to their own list, search, scan a coupon barcode or open that list. The badge shows the
 * size of the user's list and is refreshed on each appearance, after each insert and after the
 * list view closes. The navigated flag keeps the scanner from opening twice and is reset when the
 * page reappears or the sheet closes.
 */
using DevExpress.Maui.CollectionView;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.Models;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;
using SkiaSharp.Extended.UI.Controls;

namespace ObdeVio.LorvitixViews;

/// <summary>The e-coupons of a category: choose some and put them in the card holder's list, search, scan, open the list.</summary>
public partial class LorvitixCouponsPage
{
    private BadgeView badgeCoupons;
    private SearchBarControl SearchEntry;
    private DXCollectionView CouponsScrollView;
    private SKLottieView AnimationLottieEmpty;
    private Label IsEmptyLabel;
    private GlobalCustomDisplayAlert customDisplayAlert;
    readonly CouponsPageViewModel vm;
    readonly string team;
    bool navigated;

    public LorvitixCouponsPage(string team, string categoryDescr)
    {
        // Runs before the view model is read from BindingContext on the lines below.
        InitializeComponent();
        this.team = team;
        vm = (CouponsPageViewModel)BindingContext;
        vm.CouponCateg = categoryDescr;
    }

    private sealed partial class CouponItemTemplateLoader
    {
        internal object[] parentValues;
        internal LorvitixCouponsPage root;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        navigated = false;
        // Coupons load only while the list is empty, but the user's count is reloaded on every
        // appearance, so changes made while away show up.
        if (vm.CouponList.Count == 0) await vm.LoadCoupons(team);
        await ShowUserCouponCount();
    }

    async Task ShowUserCouponCount()
    {
        await vm.LoadUserCoupons();
        badgeCoupons.BadgeText = vm.CouponsListUser.Count.ToString();
    }

    private async void OnBackPressed(object sender, TappedEventArgs e) => await Shell.Current.Navigation.PopAsync();

    private void SeeInfoCoupon(object sender, TappedEventArgs e)
    {
        if (e.Parameter is CouponsNet coupon)
            customDisplayAlert.Show(coupon.CouponDescr, $"Ισχύει έως {coupon.ToDate}", null, "OK", (s, a) => customDisplayAlert.Hide(), null);
    }

    private void CouponSelected(object sender, TappedEventArgs e)
    {
        if (e.Parameter is CouponsNet coupon) vm.ToggleSelected(coupon);
    }

    private void ClearSelectedCouponsFromList(object sender, TappedEventArgs e) => vm.ClearSelected();

    private async void InsertSelectedCouponsIntoList(object sender, TappedEventArgs e)
    {
        // The badge is updated whether or not every coupon went in; only a false result brings up
        // the alert.
        var ok = await vm.InsertSelected();
        badgeCoupons.BadgeText = vm.CouponsListUser.Count.ToString();
        if (!ok) customDisplayAlert.Show("Κάποια κουπόνια δεν μπήκαν στη λίστα σας", "", null, "OK", (s, a) => customDisplayAlert.Hide(), null);
    }

    private async void OnSearch(object sender, EventArgs e)
    {
        var text = SearchEntry.SearchText?.Trim();
        // An empty or blank search reloads the category by team; any other text is passed with a
        // null team.
        await vm.LoadCoupons(string.IsNullOrEmpty(text) ? team : null, text);
    }

    private void BarcodeTapped(object sender, EventArgs e)
    {
        if (navigated) return;
        navigated = true;
        var sheet = new BarcodeCaptureBottomSheet(AppConstants.ScanningPage.StandardCoupons);
        // The sheet's Closed handler resets navigated, so the scanner can be opened again only
        // after the sheet has closed.
        MainThread.BeginInvokeOnMainThread(() => AppConstants._bottomSheetNavigationService.NavigateToAsync(sheet, null, null, s => s.Closed += (o, a) => navigated = false));
    }

    private void ShowCustomerList(object sender, TappedEventArgs e)
    {
        // Tablets get a popup and phones a bottom sheet; both refresh the badge once they go away.
        if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
        {
            var popup = new LorvitixCouponsUserListPageTablet();
            popup.Disappearing += async (s, a) => await ShowUserCouponCount();
            Mopups.Services.MopupService.Instance.PushAsync(popup);
            return;
        }
        var sheet = new LorvitixCouponsUserListPage();
        MainThread.BeginInvokeOnMainThread(() => AppConstants._bottomSheetNavigationService.NavigateToAsync(sheet, null, null, s => s.Closed += async (o, a) => await ShowUserCouponCount()));
    }

    // All of a category's coupons come in one answer: scrolling loads nothing more.
    private void DXCollectionView_Scrolled(object sender, DXCollectionViewScrolledEventArgs e) { }
}
