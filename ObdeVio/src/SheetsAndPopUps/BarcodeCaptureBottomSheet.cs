using Evsanix.DataCapture.Barcode.Batch.UI.Overlay;
using Evsanix.DataCapture.Core.UI;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.ViewModels;

namespace ObdeVio.SheetsAndPopUps;

/// <summary>The camera in a bottom sheet, for one barcode at a time (MatrixScanViewModel, the barcode SDK's batch mode):
/// a product for the shopping list (its name is kept in Preferences "brcShopping" for the list page), or a product's e-coupon.</summary>
public partial class BarcodeCaptureBottomSheet : Plugin.Maui.BottomSheet.BottomSheet
{
    public static BarcodeCaptureBottomSheet instance;
    readonly MatrixScanViewModel vm;
    readonly Label info = new Label { Text = "Στρέψτε την κάμερα στο barcode" };
    bool found;

    public BarcodeCaptureBottomSheet(AppConstants.ScanningPage from)
    {
        instance = this;
        AppConstants.FromWhereScan = from;
        AppConstants.IsScanningMultiple = false;
        BindingContext = vm = new MatrixScanViewModel();
        BarcodeBatchAdvancedOverlay.Create(vm.BarcodeTracking, DataCaptureView.Create(ScannerModel.Instance.DataCaptureContext)).Listener = vm;
        Content = new Plugin.Maui.BottomSheet.BottomSheetContent { Content = new StackLayout { Padding = 20, Children = { info } } };
        Dispatcher.Dispatch(async () =>
        {
            try
            {
                await vm.OnResumeAsync();
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
        });
        Closed += async (s, e) => await (vm.OnSleep() ?? Task.CompletedTask);
    }

    static async Task<PromoDataContract> FindItem(string barcode)
    {
        var json = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetOfferItemCustWithCoupons",
            Singleton<JSonHandler>.Instance.Serialize(new ItemsCouponsDataContract { Token = AppConstants.token256, Itemcode = barcode }));
        return Singleton<JSonHandler>.Instance.Deserialize<PromoDataContract>(json);
    }

    /// <summary>A product's e-coupon (the coupons page's scan).</summary>
    public async void GetInfo(string barcode)
    {
        if (found) return;
        found = true;
        vm.BarcodeTracking.Enabled = false;
        try
        {
            var item = await FindItem(barcode);
            info.Text = item == null ? "Δεν βρέθηκε το προϊόν"
                : string.IsNullOrEmpty(item.CouponDescr) ? $"{item.ItemDescr}: δεν έχει ηλεκτρονικό κουπόνι" : $"{item.ItemDescr}: {item.CouponDescr}";
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
        found = false;
        vm.BarcodeTracking.Enabled = true;
    }

    /// <summary>A product for the shopping list: its name is kept for the list page and the sheet closes.</summary>
    public async void GetShoppingList(string barcode)
    {
        if (found) return;
        found = true;
        vm.BarcodeTracking.Enabled = false;
        try
        {
            var item = await FindItem(barcode);
            Preferences.Set("brcShopping", item?.ItemDescr ?? barcode);
            await AppConstants._bottomSheetNavigationService.GoBackAsync();
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            found = false;
        }
    }
}
