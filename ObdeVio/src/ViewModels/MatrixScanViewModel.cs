using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.LifecycleEvents;
using Mopups.Pages;
using ObdeVio.Models;
using ObdeVio.Data;
using ObdeVio.EshopViews;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.Platforms.Pages;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Data;
using Android.OS;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Barcode.Batch.Capture;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Batch.UI.Overlay;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Platform;
using ObdeVio.CustomControls;
namespace ObdeVio.ViewModels
{
    public class MatrixScanViewModel : BaseViewModel , IBarcodeBatchListener, IBarcodeBatchAdvancedOverlayListener
    {
        public bool cameraPaused = false;
        public Func<TrackedBarcode, bool> ShouldHideOverlay;
        public Camera Camera { get; private set; } = ScannerModel.Instance.CurrentCamera;
        public DataCaptureContext DataCaptureContexts { get; private set; } = ScannerModel.Instance.DataCaptureContext;
        public BarcodeBatch BarcodeTracking { get; private set; } = ScannerModel.Instance.BarcodeTracking;

        private readonly IDictionary<int, Microsoft.Maui.Controls.View> overlays = new Dictionary<int, Microsoft.Maui.Controls.View>();

        public MatrixScanViewModel()
        {
            InitializeScanner();

            ToggleFreezeButton = new Command(async () =>
            {
                if (BarcodeTracking.Enabled)
                {
                    // Freezing - disable tracking first, then pause camera
                    BarcodeTracking.Enabled = false;
                    Camera.SwitchToDesiredStateAsync(FrameSourceState.Off);
                    cameraPaused = true;
                }
                else
                {
                    // Unfreezing - enable tracking first, then resume camera
                    BarcodeTracking.Enabled = true;
                    Camera.SwitchToDesiredStateAsync(FrameSourceState.On);
                    cameraPaused = false;
                }
            });
        }


        public Task OnSleep()
        {
            return Camera?.SwitchToDesiredStateAsync(FrameSourceState.Off) ?? Task.CompletedTask;
        }

        public async Task OnResumeAsync()
        {           
                if (await Permissions.CheckStatusAsync<Permissions.Camera>() != PermissionStatus.Granted)
                {
                    if (await Permissions.RequestAsync<Permissions.Camera>() == PermissionStatus.Granted)
                    {
                        await ResumeFrameSource();
                    }
                }
                else
                {
                    await ResumeFrameSource();
                }
        }

        public System.Windows.Input.ICommand ToggleFreezeButton { get; set; }

        private void InitializeScanner()
        {
            BarcodeTracking.AddListener(this);
        }

        private async Task<bool> ResumeFrameSource()
        {
            if (cameraPaused || (Camera == null)) return false;
            return await Camera.SwitchToDesiredStateAsync(FrameSourceState.On);
        }

        public void OnObservationStarted(BarcodeBatch barcodeTracking)
        {

        }

        public void OnObservationStopped(BarcodeBatch barcodeTracking)
        {


        }

        public void OnSessionUpdated(BarcodeBatch barcodeTracking, BarcodeBatchSession session, IFrameData frameData)
        {
         

            MainThread.BeginInvokeOnMainThread(() =>
            {
                try {             
                if (AppConstants.FromWhereScan == AppConstants.ScanningPage.Eshop)
                {
                    if (AppConstants.IsScanningMultiple)
                    {

                            if (!BarcodeTracking.Enabled)
                            {
                             
                                return; // Avoid unnecessary work when tracking is disabled
                            }

                            foreach (var identifier in session.RemovedTrackedBarcodes)
                            {

                                    overlays.Remove(identifier);
                            }



                            foreach (var overlayTarget in session.TrackedBarcodes.Values.Where(code=> code != null && code.Barcode != null))
                            {
                                if (overlays.TryGetValue(overlayTarget.Identifier, out var overlay))
                                {
                                    // Show/Hide overlay based on valid barcode data
                                    overlay.IsVisible = ShouldHideOverlay?.Invoke(overlayTarget) != true;
                                }
                            }
                        

                    }
                }
                else if (AppConstants.FromWhereScan == AppConstants.ScanningPage.EshopRedeemCoupons)
                {
                        if (!BarcodeTracking.Enabled)
                        {
                       
                            return; // Avoid unnecessary work when tracking is disabled
                        }

                        foreach (var identifier in session.RemovedTrackedBarcodes)
                        {

                                overlays.Remove(identifier);
                        }

                        var firstTarget = session.TrackedBarcodes.Values.Where(code => code != null && code.Barcode != null).FirstOrDefault();
                        if (firstTarget != null && !string.IsNullOrEmpty(firstTarget.Barcode.Data))
                        {
                            RedeemCouponsPage.instance.OnDidScan(firstTarget.Barcode.Data);
                        }
                    }
                else if (AppConstants.FromWhereScan == AppConstants.ScanningPage.StandardCoupons)
                {
                        if (!BarcodeTracking.Enabled)
                        {
                      
                            return; // Avoid unnecessary work when tracking is disabled
                        }

                        foreach (var identifier in session.RemovedTrackedBarcodes)
                        {
                                overlays.Remove(identifier);
                        }

                        var firstTarget = session.TrackedBarcodes.Values.Where(code => code != null && code.Barcode != null).FirstOrDefault();
                        if (firstTarget != null && !string.IsNullOrEmpty(firstTarget.Barcode.Data))
                        {
                            BarcodeCaptureBottomSheet.instance.GetInfo(firstTarget.Barcode.Data);
                        }
                    }
                else if (AppConstants.FromWhereScan == AppConstants.ScanningPage.MatrixCoupons)
                {
                        if (!BarcodeTracking.Enabled)
                        {
                        
                            return; // Avoid unnecessary work when tracking is disabled
                        }

                        foreach (var identifier in session.RemovedTrackedBarcodes)
                        {

                                overlays.Remove(identifier);
                        }

                        foreach (var overlayTarget in session.TrackedBarcodes.Values.Where(code => code != null && code.Barcode != null))
                        {
                            if (overlays.TryGetValue(overlayTarget.Identifier, out var overlay))
                            {
                                // Show/Hide overlay based on valid barcode data
                                overlay.IsVisible = ShouldHideOverlay?.Invoke(overlayTarget) != true;
                            }
                          

                        }
                    }
                else if (AppConstants.FromWhereScan == AppConstants.ScanningPage.PrivateList)
                {
                        if (!BarcodeTracking.Enabled)
                        {
                         
                            return; // Avoid unnecessary work when tracking is disabled
                        }

                        foreach (var identifier in session.RemovedTrackedBarcodes)
                        {

                                overlays.Remove(identifier);
                        }

                        var firstTarget = session.TrackedBarcodes.Values.Where(code => code != null && code.Barcode != null).FirstOrDefault();
                        if (firstTarget != null && !string.IsNullOrEmpty(firstTarget.Barcode.Data))
                        {
                            BarcodeCaptureBottomSheet.instance.GetShoppingList(firstTarget.Barcode.Data);
                        }
                    }
                }
                                catch (Exception ex)
                {
                    Data.AppConstants._firebaseCrashlyticsService.Log(ex);
                }
            });
        }



        public Android.Views.View? ViewForTrackedBarcode(BarcodeBatchAdvancedOverlay overlay, TrackedBarcode trackedBarcode)
        {
#if ANDROID
            try
            {
                if (AppConstants.FromWhereScan == AppConstants.ScanningPage.Eshop)
                {
                    if (AppConstants.IsScanningMultiple)
                    {
                        // Step 1: Get or create the ItemOverlay
                        var identifier = trackedBarcode.Identifier;
                        if (!overlays.TryGetValue(identifier, out var overlayView))
                        {
                            overlayView = new ItemOverlay(trackedBarcode.Barcode.Data); // Create the overlay
                            overlays[identifier] = overlayView;
                        }

                        // Step 2: Compute visibility
                        bool isVisible = ShouldHideOverlay?.Invoke(trackedBarcode) != true;

                        // Step 3: Ensure overlay updates only when needed
                        overlayView.IsVisible = isVisible;



                        // Step 5: Convert MAUI View to Platform View
                        return overlayView.ToPlatform(new MauiContext(IPlatformApplication.Current.Services));
                    }
                    else
                        return null;
                }

                else if (AppConstants.FromWhereScan == AppConstants.ScanningPage.MatrixCoupons)
                {
                    if (Microsoft.Maui.Storage.Preferences.Get("shown_exploremore", false))
                    {
                        // Step 1: Get or create the CouponOverlay
                        var identifier = trackedBarcode.Identifier;
                        if (!overlays.TryGetValue(identifier, out var overlayView))
                        {
                            overlayView = new CouponOverlay(trackedBarcode.Barcode.Data); // Create the overlay
                            overlays[identifier] = overlayView;
                        }

                        // Step 2: Compute visibility
                        bool isVisible = ShouldHideOverlay?.Invoke(trackedBarcode) != true;

                        // Step 3: Ensure overlay updates only when needed
                        overlayView.IsVisible = isVisible;

                        // Step 5: Convert MAUI View to Platform View
                        return overlayView.ToPlatform(new MauiContext(IPlatformApplication.Current.Services));
                    }
                    else
                        return null;
                    
                }
                else
                    return null;
            }
            catch(Exception ex)
            {
                Data.AppConstants._firebaseCrashlyticsService.Log(ex);
                return null;
            }
#else
            return null;
#endif

        }

        public Anchor AnchorForTrackedBarcode(BarcodeBatchAdvancedOverlay overlay, TrackedBarcode trackedBarcode)
        {

            return Anchor.TopCenter;
  
        }

        public PointWithUnit OffsetForTrackedBarcode(BarcodeBatchAdvancedOverlay overlay, TrackedBarcode trackedBarcode)
        {
            return new PointWithUnit(new FloatWithUnit(0f, MeasureUnit.Fraction), new FloatWithUnit(-1f, MeasureUnit.Fraction));
        }

    }


    


}
