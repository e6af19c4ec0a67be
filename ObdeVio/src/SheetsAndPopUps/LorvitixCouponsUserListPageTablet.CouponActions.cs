using DevExpress.Maui.Core;
using ObdeVio.Models;
using ObdeVio.ViewModels;

namespace ObdeVio.SheetsAndPopUps;

/// <summary>The tablet's coupon list popup: the same quantity and delete actions as the phone's sheet.</summary>
public partial class LorvitixCouponsUserListPageTablet
{
    CouponsPageViewModel Vm => (CouponsPageViewModel)BindingContext;

    private async void DeleteCoupon(object sender, EventArgs e) => await Vm.Delete((CouponsNet)((DXButtonBase)sender).CommandParameter);
    private async void MinusClicked(object sender, EventArgs e) => await Vm.ChangeQty((CouponsNet)((DXButtonBase)sender).CommandParameter, -1);
    private async void PlusClicked(object sender, EventArgs e) => await Vm.ChangeQty((CouponsNet)((DXButtonBase)sender).CommandParameter, 1);
}
