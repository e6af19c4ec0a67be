using DevExpress.Maui.Core;
using ObdeVio.Models;
using ObdeVio.ViewModels;
using ZXing.Net.Maui.Controls;

namespace ObdeVio.SheetsAndPopUps;

/// <summary>The card holder's coupon list as a bottom sheet: quantities, deletion, and the QR code that the cashier scans.</summary>
public partial class LorvitixCouponsUserListPage
{
    readonly CouponsPageViewModel vm;

    public LorvitixCouponsUserListPage()
    {
        InitializeComponent();
        vm = (CouponsPageViewModel)BindingContext;
        CouponsList.ItemTemplate = new DataTemplate(new CouponItemTemplate { root = this, parentValues = new object[] { this } }.LoadDataTemplate);
        _ = vm.LoadUserCoupons();
    }

    private sealed partial class CouponItemTemplate
    {
        internal object[] parentValues;
        internal LorvitixCouponsUserListPage root;
    }

    private void ShowQr(object sender, TappedEventArgs e) => ShowListQr(vm, QRCodeImage);

    /// <summary>Shows the list's QR code (the list id), or back to the list.</summary>
    internal static void ShowListQr(CouponsPageViewModel vm, BarcodeGeneratorView qrCode)
    {
        qrCode.Value = vm.CouponListId;
        vm.QrVIsible = !vm.QrVIsible;
    }

    private async void DeleteCoupon(object sender, EventArgs e) => await vm.Delete((CouponsNet)((DXButtonBase)sender).CommandParameter);
    private async void MinusClicked(object sender, EventArgs e) => await vm.ChangeQty((CouponsNet)((DXButtonBase)sender).CommandParameter, -1);
    private async void PlusClicked(object sender, EventArgs e) => await vm.ChangeQty((CouponsNet)((DXButtonBase)sender).CommandParameter, 1);
}
