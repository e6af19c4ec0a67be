/*
 * Shows the checkout's vouchers with their amounts and total, and runs a barcode scanner beside
 * them. Each scanned code is posted to the shop service; a valid reply replaces the checkout's
 * voucher list, and the payment still due is recomputed whenever a reply arrives. The static
 * instance and the scanner both follow the page's visibility: OnAppearing sets the instance and
 * resumes scanning, and OnDisappearing clears it and puts the scanner to sleep.
 */
using System.Collections.ObjectModel;
using Evsanix.DataCapture.Barcode.Batch.UI.Overlay;
using Evsanix.DataCapture.Core.UI;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using ObdeVio.ViewModelsEshop;

namespace ObdeVio.EshopViews;

/// <summary>The payment vouchers (cubits) that go with the order; a scanned voucher's code is checked against the basket (E:ShowCheckedBarcodeCubit).</summary>
public partial class RedeemCouponsPage : ContentPage
{
    /// <summary>
    /// Null whenever the page is not shown; OnAppearing sets it and OnDisappearing clears it.
    /// </summary>
    public static RedeemCouponsPage instance;
    readonly CheckoutViewModel bin;
    readonly MatrixScanViewModel vm;

    public RedeemCouponsPage(CheckoutViewModel _context)
    {
        bin = _context;
        BindingContext = bin;
        AppConstants.FromWhereScan = AppConstants.ScanningPage.EshopRedeemCoupons;
        vm = new MatrixScanViewModel();
        // The view model becomes the listener of a batch-tracking overlay built on the shared
        // capture context, so tracking callbacks go to vm.
        BarcodeBatchAdvancedOverlay.Create(vm.BarcodeTracking, DataCaptureView.Create(ScannerModel.Instance.DataCaptureContext)).Listener = vm;
        var list = new CollectionView
        {
            ItemTemplate = new DataTemplate(() =>
            {
                var label = new Label { FontSize = 17 };
                // Joins each voucher's description and amount on one line; an Amount of 5 prints
                // as 5.00 followed by the euro sign.
                label.SetBinding(Label.TextProperty, new MultiBinding { Bindings = { new Binding("CouponDescr"), new Binding("Amount") }, StringFormat = "{0}: {1:0.00}€" });
                return label;
            })
        };
        list.SetBinding(ItemsView.ItemsSourceProperty, "Diataktikes");
        var total = new Label { FontSize = 19, FontAttributes = FontAttributes.Bold };
        total.SetBinding(Label.TextProperty, new Binding("TicketAmount", stringFormat: "Σύνολο διατακτικών: {0:0.00}€"));
        var back = new Button { Text = "Επιστροφή" };
        back.Clicked += async (s, e) => await Navigation.PopAsync();
        Content = new VerticalStackLayout { Padding = 20, Spacing = 15, Children = { new Label { Text = "Διατακτικές", FontSize = 22 }, new Label { Text = "Στρέψτε την κάμερα στο barcode της διατακτικής" }, list, total, back } };
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        instance = this;
        try
        {
            await vm.OnResumeAsync();
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    protected override async void OnDisappearing()
    {
        base.OnDisappearing();
        instance = null;
        // OnSleep may return null, and awaiting a null Task throws, so a completed task is awaited
        // in that case.
        await (vm.OnSleep() ?? Task.CompletedTask);
    }

    /// <summary>A voucher's code read by the scanner.</summary>
    public void OnDidScan(string barcode)
    {
        Dispatcher.Dispatch(async () =>
        {
            try
            {
                var body = new CustCheckDataContract { PassKey = AppConstants.PassKey, Token = AppConstants.token256, SearchText = barcode };
                var checkedList = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<DiscountPaymentsPreOrderDataContract>>(
                    await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "ShowCheckedBarcodeCubit", Singleton<JSonHandler>.Instance.Serialize(body)));
                // The list is replaced only when the reply is non-empty and its first entry is
                // marked ok; otherwise the old vouchers stay, but the payment due is still
                // recalculated. A null reply throws at Count and is logged below.
                if (checkedList.Count > 0 && checkedList[0].IfOkFromService)
                    bin.Diataktikes = checkedList;
                bin.UpdatePaymentToDo();
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
        });
    }
}
