/*
 * Sets the shared scanning flags, then connects the view model's barcode batch tracking to a
 * camera view through an advanced overlay, with the view model as the overlay's listener. The
 * camera is resumed on each appearance and put to sleep on each disappearance.
 */
using Evsanix.DataCapture.Barcode.Batch.UI.Overlay;
using Evsanix.DataCapture.Core.UI;
using ObdeVio.Data;
using ObdeVio.Models;
using ObdeVio.ViewModels;

namespace ObdeVio.EshopViews;

/// <summary>Scans many products at once with the camera (the barcode SDK's batch mode through MatrixScanViewModel):
/// each tracked barcode gets an ItemOverlay with the product and its price.</summary>
public partial class EshopMultiScanItemPage : ContentPage
{
    readonly MatrixScanViewModel vm;

    public EshopMultiScanItemPage()
    {
        // These globals are set before the view model is created.
        AppConstants.FromWhereScan = AppConstants.ScanningPage.Eshop;
        AppConstants.IsScanningMultiple = true;
        BindingContext = vm = new MatrixScanViewModel();
        // An overlay is hidden for any tracked barcode with no data.
        vm.ShouldHideOverlay = tracked => string.IsNullOrEmpty(tracked.Barcode?.Data);
        var view = DataCaptureView.Create(ScannerModel.Instance.DataCaptureContext);
        BarcodeBatchAdvancedOverlay.Create(vm.BarcodeTracking, view).Listener = vm;
        Title = "Σάρωση προϊόντων";
        var freeze = new Button { Text = "Πάγωμα / συνέχεια" };
        // Bound by name to the view model, which is the BindingContext.
        freeze.SetBinding(Button.CommandProperty, "ToggleFreezeButton");
        Content = new StackLayout { Children = { new Label { Text = "Στρέψτε την κάμερα στα barcode των προϊόντων" }, freeze } };
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        try
        {
            await vm.OnResumeAsync();
        }
        catch (Exception ex)
        {
            // A failed resume is only logged, so the page stays open without a camera.
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    protected override async void OnDisappearing()
    {
        base.OnDisappearing();
        // Cleared here so that later scans are not treated as batch scans.
        AppConstants.IsScanningMultiple = false;
        // OnSleep may return null, which is replaced by a completed task so the await does not
        // fail.
        await (vm.OnSleep() ?? Task.CompletedTask);
    }
}
