/*
 * Runs the checkout page's interactive behaviour around the shared view model bin. Tapping the
 * voucher terms opens a bottom sheet. When the sheet closes, the page posts the customer's pass
 * key and token to the eshop service and copies the voucher status and amount into bin. Scrolling
 * past revealThreshold slides a payment reminder banner in or out, and isAnimating lets only one
 * slide run at a time. Two switches keep bin's bank-payment and instalment flags from both being
 * on, and a separate call clears the customer's delivery slot. The navigated flag is shared by the
 * sheet opener and the alert dismissal, so a new sheet can open only after the previous sheet or
 * error alert has closed.
 */
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.Services;
using ObdeVio.ViewModelsEshop;
using Microsoft.Maui.Devices;
using System.Dynamic;
using System.Globalization;
using Plugin.Maui.BottomSheet;
using ObdeVio.CustomControls;
using Microsoft.Maui.Graphics.Platform;
using Microsoft.Maui.Devices.Sensors;
using DevExpress.Maui.Core;
using System.Windows.Input;
using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Maui.Views;
using ZXing.QrCode.Internal;
using ZXing.Net.Maui;
using ZXing.Net.Maui.Controls;
using System;
using Plugin.Maui.AppRating;
using CommunityToolkit.Maui.Animations;
using CommunityToolkit.Maui.Core;

namespace ObdeVio.EshopViews;

public partial class EshopCheckoutPage : ContentPage
{
    private void showVoucherTerms(object sender, EventArgs e)
    {
        try
        {
            // Repeated taps are ignored while a sheet is open. Only the sheet's Closed handler or
            // DismissCustomDisplayAlert sets navigated back to false.
            if (!navigated)
            {
                navigated = true;

                EVoucherTerms sheet = new EVoucherTerms();

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // The Closed handler is attached inside the configuration callback, so the
                    // voucher refresh runs every time this sheet is dismissed, not when it opens.
                    AppConstants._bottomSheetNavigationService.NavigateToAsync(sheet, null, null, a =>
                    {
                        a.Closed += async (c, d) =>
                        {
                            try
                            {
                                navigated = false;
                                bin.IsBusy = true;

                                CustCheckDataContract dataParList = new CustCheckDataContract()
                                {
                                    PassKey = AppConstants.PassKey,
                                    Token = AppConstants.token256
                                };
                                // The voucher status is fetched only after the sheet closes, so
                                // any acceptance made in the sheet is reflected in the returned
                                // IsCustomerEnable.
                                string res1 = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetCardStatusEvoucher", Singleton<JSonHandler>.Instance.Serialize(dataParList));
                                ReturnVoucherDataContract ser1 = Singleton<JSonHandler>.Instance.Deserialize<ReturnVoucherDataContract>(res1);

                                // When the service reports failure, none of the voucher flags
                                // change and only IsBusy is cleared.
                                if (ser1.IfOkFromService == true)
                                {
                                    bin.IsBusy = true;
                                    bin.IfHasVoucher = true;

                                    decimal val;
                                    // After the two replacements every comma has become a dot, so
                                    // "12,50" and "12.50" both reach the invariant parse as
                                    // "12.50" and give 12.50. If the parse fails, val is 0, and
                                    // that 0 is stored as the amount.
                                    decimal.TryParse(ser1.ServiceResponse.Replace('.', ',').Replace(',', '.'), CultureInfo.InvariantCulture, out val);

                                    bin.VoucherAmount = val;

                                    acceptVtermsLbl.Text = "Για να ενεργοποιείσετε τις <span style=\" font-weight: 500; color: #e40604;\">e-voucher </span> διατακτικές, αποδεχθείτε τους παρακάτω <b>όρους χρήσης</b> .";

                                    // IfVoucherTermsAccepted is only ever set to true here. A
                                    // false answer leaves any earlier true value in place.
                                    if (ser1.IsCustomerEnable == true)
                                    {
                                        bin.IfVoucherTermsAccepted = true;
                                    }
                                }
                                bin.IsBusy = false;
                            }
                            catch (Exception ex)
                            {
                                // A network or parse failure is logged, an alert is shown, and the
                                // busy state is cleared. navigated is already false, so the terms
                                // can be opened again.
                                AppConstants._firebaseCrashlyticsService.Log(ex, "C:\\Users\\devuser\\Documents\\Projects\\LorvitixApp9\\EshopViews\\EshopCheckoutPage.xaml.cs", 1383, "showVoucherTerms");
                                customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert, null);

                                bin.IsBusy = false;
                            }
                        };
                    });
                    // The state is set right after starting navigation, which is not awaited, so
                    // the sheet opens in its Summary size.
                    sheet.CurrentState = Plugin.BottomSheet.BottomSheetState.Summary;
                });
            }
        }
        catch(Exception)
        {

        }
    }

    /// <summary>
    /// Resets navigated as well as hiding the alert, because the same alert is also raised from the
    /// sheet's Closed handler.
    /// </summary>
    private void DismissCustomDisplayAlert(object sender, EventArgs e)
    {
        navigated = false;
        customDisplayAlert.Hide();
    }

    /// <summary>
    /// Returns the service's IfOkFromService answer, so a deletion the service refuses returns false.
    /// </summary>
    private async Task<bool> cancelTimeslot()
    {
        // Api call
        try
        {
            OrdersCouponsDataContract callParams = new OrdersCouponsDataContract();
            callParams.PassKey = AppConstants.PassKey;
            callParams.Token = AppConstants.token256;
            // DeliveryDate and SAddress are sent as "0" rather than left empty, alongside the
            // customer's pass key and token.
            callParams.DeliveryDate = "0";
            callParams.SAddress = "0";

            string res = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "CustomerDeliveryDelete", Singleton<JSonHandler>.Instance.Serialize(callParams));
            return Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(res).IfOkFromService;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex, "C:\\Users\\devuser\\Documents\\Projects\\LorvitixApp9\\EshopViews\\EshopCheckoutPage.xaml.cs", 1486, "cancelTimeslot");
            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert, null);

            return false;
        }
    }

    private async void OnBackPressed(object sender, TappedEventArgs e)
    {
        try
        {
            // The flag is set before popping. If PopAsync throws, it stays true and the exception
            // is only logged.
            back_pressed = true;
            await Shell.Current.Navigation.PopAsync();
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex, "C:\\Users\\devuser\\Documents\\Projects\\LorvitixApp9\\EshopViews\\EshopCheckoutPage.xaml.cs", 1501, "OnBackPressed");
        }
    }

    private async void ScrollView_Scrolled(object sender, ScrolledEventArgs e)
    {
        try
        {
            // Scroll events that arrive during a running slide are dropped, so the banner's
            // position and isPaymentToDoVisible stay consistent.
            if (isAnimating)
                return;

            // The slide distance depends on the device. Android uses 110 on both phone and tablet,
            // iOS tablets use 90, and every other case uses 70.
            if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
            {
                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    translationY = 90;
                }
                else if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    translationY = 110;
                }
                else
                {
                    translationY = 90;
                }
            }
            else if (DeviceInfo.Idiom == DeviceIdiom.Phone)
            {
                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    translationY = 70;
                }
                else if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    translationY = 110;
                }
                else
                {
                    translationY = 70;
                }
            }
            else
            {
                translationY = 70;
            }

            // The banner appears only if bin allows it and it is not already shown, so scrolling
            // further past the threshold does not restart the animation.
            if (e.ScrollY >= revealThreshold && !isPaymentToDoVisible && bin.PaymentToDoVisible)
            {
                isAnimating = true;

                PaymentToDoBorder.IsVisible = true;
                // The start offset is -3 × translationY. With 70, the banner starts at -210 and
                // slides down to +70 over 350 ms.
                PaymentToDoBorder.TranslationY = (translationY * 2 * -1) - translationY;

                // Slide into view if scrolled past threshold
                await PaymentToDoBorder.TranslateTo(0, translationY, 350, Easing.CubicOut);

                isPaymentToDoVisible = true;

                isAnimating = false;
            }
            else if (e.ScrollY < revealThreshold && isPaymentToDoVisible && !isAnimating && bin.PaymentToDoVisible)
            {
                isAnimating = true;
                // Slides back to the same -3 × translationY offset it started from, then hides the
                // banner so it takes no space.
                await PaymentToDoBorder.TranslateTo(0, (translationY * 2 * -1) - translationY, 250, Easing.CubicIn);

                PaymentToDoBorder.IsVisible = false;

                isPaymentToDoVisible = false;

                isAnimating = false;
            }
        }
        catch(Exception)
        {
            // Clears the guard on failure so that later scroll events can still animate the
            // banner.
            isAnimating = false;
        }
    }

    #region Methods moving up the scrollview

    private void Entry_Focused(object sender, FocusEventArgs e)
    {
        if (Microsoft.Maui.Devices.DeviceInfo.Current.Platform == DevicePlatform.iOS)
        {
            // The page layout is lifted 220 units on iOS and 180 elsewhere over 50 ms. The
            // translation is not awaited.
            layout.TranslateTo(0, -220, 50);
        }
        else
        {
            layout.TranslateTo(0, -180, 50);
        }
    }
    /// <summary>
    /// Restores the layout to its resting position when the entry loses focus.
    /// </summary>
    private void Entry_Unfocused(object sender, FocusEventArgs e)
    {
        layout.TranslateTo(0, 0, 50);
    }
    #endregion

    private void IrisPayment(object sender, ValueChangedEventArgs<bool> e)
    {
        try
        {
            // While this handler is writing to bin, any switch change raised in the meantime is
            // ignored, so it cannot re-enter and overwrite the choice being made.
            if (_isUpdating)
                return;

            _isUpdating = true;

            DXSwitch _switch = sender as DXSwitch;

            // Turning one switch on clears the other flag. Turning a switch off clears only its
            // own flag, so both can end up off.
            if (_switch?.IsChecked == true)
            {

                if (_switch == irisSwitch)
                {
                    bin.IfIris = true;

                    bin.IfInstallments = false;
                }
                else if (_switch == installmentsSwitch)
                {
                    bin.IfInstallments = true;

                    bin.IfIris = false;
                }
            }
            else
            {
                if (_switch == irisSwitch)
                {
                    bin.IfIris = false;
                }
                else if (_switch == installmentsSwitch)
                {
                    bin.IfInstallments = false;
                }
            }

            _isUpdating = false;
        }
        catch (Exception ex)
        {
            _isUpdating = false;
            AppConstants._firebaseCrashlyticsService.Log(ex, "C:\\Users\\devuser\\Documents\\Projects\\LorvitixApp9\\EshopViews\\EshopCheckoutPage.xaml.cs", 1625, "IrisPayment");
        }
    }

    /// <summary>A LifeCard code goes with the order only once the customer has agreed to the LifeCard's terms.</summary>
    private Task<bool> CheckLifeCard(string lifeCard)
    {
        if (bin.IfAgreeLifeCard && lifeCard.Trim().Length > 0)
            return Task.FromResult(true);
        CustomActivityIndicator.IsOpen = false;
        customDisplayAlert.Show("", "Παρακαλώ αποδεχθείτε τους όρους της LifeCard", "", "OK", DismissCustomDisplayAlert);
        return Task.FromResult(false);
    }
}
