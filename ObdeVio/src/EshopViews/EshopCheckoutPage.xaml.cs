/*
 * Checkout page that loads the customer's e-voucher balance, payment vouchers and deal coupons
 * into a shared CheckoutViewModel and lets the customer set how much of the order the e-voucher
 * pays. OnAppearing resets the navigation flags and starts OnInit, which makes its service calls
 * one after another and then asks the view model to refresh the amount still to pay. Three flags,
 * nextPage, back_pressed and _isVivaOnForeground, tell OnDisappearing why the page is leaving, and
 * it only unwinds the navigation stack when none of them is set. Screen-capture protection is
 * switched on when the page is built or appears and off when it disappears.
 */
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.ViewModels;
using ObdeVio.Models;
using ObdeVio.ViewModelsEshop;
using Microsoft.Extensions.Primitives;
using Plugin.Maui.ZoomView;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using ObdeVio.Services;
using Mopups.Services;
using Plugin.Maui.BottomSheet.Navigation;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using DevExpress.Utils.Extensions;
using Plugin.Maui.BottomSheet;
using SkiaSharp.Extended.UI.Controls;
using System.Globalization;
using System;
using ObdeVio.SheetsAndPopUps;
using System.Linq;

namespace ObdeVio.EshopViews;
public partial class EshopCheckoutPage : ContentPage
{
    /// <summary>
    /// Static reference to the page while it is shown; set in OnAppearing and cleared when the page
    /// disappears or after a back press.
    /// </summary>
    public static EshopCheckoutPage instance;
    private bool HasCoupons;
    /// <summary>
    /// Set just before a back-press pop so that OnDisappearing leaves the navigation stack alone.
    /// </summary>
    private bool back_pressed;
    /// <summary>
    /// True while a redeem page is being pushed on top, so OnDisappearing does not treat the push
    /// as leaving checkout.
    /// </summary>
    public bool nextPage;
    private decimal VivaTransactionAmount;
    /// <summary>
    /// Completed by OnSubmitAction (true) or OnDeclineSubmitAction (false); WaitForResponseAsync
    /// awaits it.
    /// </summary>
    private TaskCompletionSource<bool> _tcs;
    public bool _orderCompletes;
    /// <summary>
    /// Guards against a second push from a double tap until OnAppearing clears it again.
    /// </summary>
    private bool navigated;
    /// <summary>
    /// While true, the back button closes the payment sheet instead of leaving the page, and
    /// OnDisappearing skips its stack cleanup.
    /// </summary>
    private bool _isVivaOnForeground;
    private CheckOutBottomSheet vivaSheet;
    private CheckOutBottomSheetTab vivaSheetTab;

 
    private ItemViewModel shipping_;
    private bool isPaymentToDoVisible;
    private bool isAnimating;
    private double translationY;
    private bool _isUpdating;
    /// <summary>
    /// Replaced by the constructor argument, so this instance and every redeem page pushed from
    /// here share one view model.
    /// </summary>
    private CheckoutViewModel bin = new CheckoutViewModel();
    private string ChargeTokenVivaOut = "";
    private string VivaTransactionIDOut = "";
    private double revealThreshold = 50d;

    public EshopCheckoutPage(CheckoutViewModel _context)
    {
        InitializeComponent();

        AppConstants.StatusBarService.ApplyStatusBarBehavior(this);

        bin = _context;
        // First cart item with this item code, or null when the cart has none.
        shipping_ = bin.Items.Where(x => x.Itemcode == "3262219").FirstOrDefault();
        // Both payment choices start cleared each time the page is built, whatever the shared view
        // model held before.
        bin.IfPayNow = false;
        bin.IfInstallments = false;
        if (!AppConstants.ScreenSecurity.IsProtectionEnabled)
        {
            AppConstants.ScreenSecurity.EnableProtection();
        }
        BindingContext = bin;

        AppConstants._firebaseAnalytics.Log("screen_view", "EshopCheckoutPage", "screen_name");

        // Track page view event
        AppConstants.FaceBookAnalytics.LogEventAsync(FacebookAppEventFactory.CreateScreenViewEvent("EshopCheckoutPage"));
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        try
        {
            if (AppConstants.ScreenSecurity.IsProtectionEnabled)
            {
                AppConstants.ScreenSecurity.DisableProtection();
            }

            // Cleanup runs only when the page leaves for a reason other than a pushed redeem page,
            // a back press or the open payment sheet.
            if (!nextPage && !back_pressed && !_isVivaOnForeground)
            {
                Dispatcher.Dispatch(async () =>
                {
                    // Example: for a stack [Root, A, B, Checkout], A and B are removed and the pop
                    // then removes Checkout, leaving Root.
                    var pages = this.Navigation.NavigationStack.ToArray();
                    if (pages.Length >= 3)
                    {
                        try
                        {
                            // The two platforms do the same removals; only iOS waits half a second
                            // before the final pop.
                            if (DeviceInfo.Platform == DevicePlatform.iOS)
                            {
                                this.Navigation.RemovePage(pages[^3]); // Third-to-last page
                                this.Navigation.RemovePage(pages[^2]); // Second-to-last page
                                await Task.Delay(500);
                                await this.Navigation.PopAsync(); // Pop the last page
                            }
                            else if (DeviceInfo.Platform == DevicePlatform.Android)
                            {
                                this.Navigation.RemovePage(pages[^3]); // Third-to-last page
                                this.Navigation.RemovePage(pages[^2]); // Second-to-last page
                                await this.Navigation.PopAsync(); // Pop the last page
                            }
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            // Handle the case where the stack doesn't contain enough elements
                        }
                    }
                });

            }
            instance = null;

        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }


    protected override void OnAppearing()
    {
        base.OnAppearing();
        try
        {
            AppConstants.StatusBarService.ApplyStatusBarBehavior(this);

            if (!AppConstants.ScreenSecurity.IsProtectionEnabled)
            {
                AppConstants.ScreenSecurity.EnableProtection();
            }

            instance = this;
            // Clearing the flags here lets the page navigate again after returning from a redeem
            // page.
            nextPage = false;
            back_pressed = false;
            navigated = false;
            // OnInit runs on the dispatcher without being awaited, and it sets and clears IsBusy
            // itself.
            Dispatcher.Dispatch(async () =>
            {
                await OnInit();
            });

            bin.IsBusy = false;
            BindingContext = bin;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    /// <summary>
    /// Precondition: _tcs must already be assigned; the returned task finishes when one of the
    /// alert handlers below sets its result.
    /// </summary>
    public async Task<bool> WaitForResponseAsync()
    {
        return await _tcs.Task;
    }

    protected override bool OnBackButtonPressed()
    {
        if (_isVivaOnForeground)
        {
            // Cleared first so that leaving the sheet is not mistaken for the page being in the
            // foreground sheet state.
            _isVivaOnForeground = false;
            // Close the BottomSheet (Assuming it is displayed in the app)
            if (DeviceInfo.Idiom == DeviceIdiom.Phone)
            {
                AppConstants._bottomSheetNavigationService.GoBackAsync(null);
            }
            else
            {
                MopupService.Instance.PopAsync();
            }
            return true; // Prevent Shell's default behavior
        }

        // back_pressed is set before the pop, because the pop raises OnDisappearing, which must
        // see it to skip removing pages.
        Dispatcher.Dispatch(async () =>
        {
            back_pressed = true;
            await Shell.Current.Navigation.PopAsync();
            instance = null;
        });
        return true; // Prevent Shell's default behavior
    }

    /// <summary>
    /// Returns true when all calls finish and false after any exception, which keeps the values set
    /// before the failure, logs the error and shows a generic alert.
    /// </summary>
    public async Task<bool> OnInit()
    {
        bin.IsBusy = true;
        try
        {

            #region e-voucher

            var dataContractVoucher = new CustCheckDataContract
            {
                PassKey = AppConstants.PassKey,
                Token = AppConstants.token256
            };
            // Every request carries the same PassKey and token; responses are JSON deserialized by
            // the shared handler.
            string respVoucher =
                await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetCardStatusEvoucher", Singleton<JSonHandler>.Instance.Serialize(dataContractVoucher));
            ReturnVoucherDataContract resultVoucher = Singleton<JSonHandler>.Instance.Deserialize<ReturnVoucherDataContract>(respVoucher);
            if (resultVoucher.IfOkFromService)
            {
                bin.IfHasVoucher = true;
                decimal resValue;
                // Both replacements together turn every dot and comma into a dot before an
                // invariant parse; for example "12,50" becomes 12.50, and a failed parse leaves 0.
                decimal.TryParse(resultVoucher.ServiceResponse.Replace('.', ',').Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture, out resValue);
                bin.VoucherAmount = resValue;


                acceptVtermsLbl.Text = "Για να ενεργοποιείσετε τις <span style=\" font-weight: 500; color: #e40604;\">e-voucher </span> διατακτικές, αποδεχθείτε τους παρακάτω <b>όρους χρήσης</b> .";

                // A customer already enabled for the e-voucher skips the terms acceptance step.
                if (resultVoucher.IsCustomerEnable)
                {
                    bin.IfVoucherTermsAccepted = true;
                }
            }

            #endregion



            #region Diataktikes
            var dataContractDiataktikes = new TotalDiscountDataContract
            {
                PassKey = AppConstants.PassKey,
                Token = AppConstants.token256,
            };

            string resp4 =
                await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "ShowCheckedBarcodeCubit", Singleton<JSonHandler>.Instance.Serialize(dataContractDiataktikes));
            ObservableCollection<DiscountPaymentsPreOrderDataContract> resultDiataktikes = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<DiscountPaymentsPreOrderDataContract>>(resp4);

            // The list is kept only when it is non-empty and its first entry reports success;
            // otherwise the previous Diataktikes stay.
            if (resultDiataktikes.Count > 0)
            {
                if (resultDiataktikes[0].IfOkFromService)
                {
                    bin.Diataktikes = resultDiataktikes;
                }
            }
            #endregion
            var dataContractCoupon = new CustCheckDataContract
            {
                PassKey = AppConstants.PassKey,
                Token = AppConstants.token256
            };
            string resp1 =
                await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "CheckIfSuperMarketDealsCoupon", Singleton<JSonHandler>.Instance.Serialize(dataContractCoupon));
            BooleanAnswerDataContract result = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(resp1);
            // A null answer changes nothing about the deals; a not-OK answer clears them and
            // zeroes their amount.
            if (result != null)
            {
                if (result.IfOkFromService)
                {
                    var dataContracts = new OrdersHeaderDataContract
                    {
                        PassKey = AppConstants.PassKey,
                        Token = AppConstants.token256,
                        Status = result.ServiceResponse
                    };
                    string resps =
                        await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetSuperMarketDealsCoupon", Singleton<JSonHandler>.Instance.Serialize(dataContracts
                        ));
                    ObservableCollection<OrdersDetailDataContract> resultHeaders = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<OrdersDetailDataContract>>(resps);
                    if (resultHeaders.Count > 0)
                    {
                        // A first entry with no Discount carries a message in DravolioOrderID, which is
                        // shown to the customer while the deal list is emptied.
                        if (string.IsNullOrEmpty(resultHeaders[0].Discount))
                        {
                            customDisplayAlert.Show("", resultHeaders[0].DravolioOrderID, null, "OK", DismissCustomDisplayAlert);

                            bin.SuperMarketDeals.Clear();
                        }
                        else
                        {
                            bin.SuperMarketDeals = resultHeaders;
                        }
                    }

                }
                else
                {
                    bin.SuperMarketDeals.Clear();
                    bin.SuperMarketDealsAmount = new decimal();
                }
            }

            // Runs after all three sections so it sees the loaded voucher, payment vouchers and
            // deals.
            bin.UpdatePaymentToDo();
            bin.IsBusy = false;
            return true;

        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert);
            bin.IsBusy = false;
            return false;

        }

    }

    private void RedeemSuperMarketDeals(object sender, EventArgs e)
    {
        try
        {
            if (!navigated)
            {
                // nextPage and navigated are set before pushing so OnDisappearing, which the push
                // raises, skips its cleanup and a second tap is ignored.
                nextPage = true;
                navigated = true;
                Shell.Current.Navigation.PushAsync(new RedeemSuperMarketDealsPage(bin));
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            // Reset on failure so the customer can tap again.
            navigated = false;
        }
    }

    private void RedeemCoupons(object sender, EventArgs e)
    {
        try
        {
            if (!navigated)
            {
                // Same guard as the deals button: flags first, then the push with the shared view
                // model.
                nextPage = true;
                navigated = true;
                Shell.Current.Navigation.PushAsync(new RedeemCouponsPage(bin));
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }

    }

    private void eVoucherTextChanged(object sender, TextChangedEventArgs e)
    {
        try
        {

            decimal tempVal;
            // The typed value is capped first at the voucher balance and then at the order total;
            // for balance 20, total 15 and input 30, the text ends as the total.
            decimal.TryParse(bin.VoucherPayAmount.Replace('.', ',').Replace(',', '.'), CultureInfo.InvariantCulture, out tempVal);
            if (tempVal > bin.VoucherAmount)
            {
                bin.VoucherPayAmount = bin.VoucherAmount.ToString("0.00");
            }

            // Both checks compare the originally typed value, not the value written by the first
            // cap.
            if (tempVal > bin.SumAmount)
            {
                bin.VoucherPayAmount = bin.SumAmountStr;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);

        }


    }

    private void voucherSwitchToggled(object sender, DevExpress.Maui.Core.ValueChangedEventArgs<bool> e)
    {
        try
        {

            bin.IfPayWithVoucher = e.NewValue;
            if (bin.IfPayWithVoucher)
            {
                // When an amount still to pay is shown, the voucher covers the smaller of that
                // amount and the balance; otherwise the smaller of the order total and the
                // balance.
                if (bin.PaymentToDoVisible)
                {

                    decimal paytodo;
                    decimal.TryParse(bin.PaymentToDo.Replace('.', ',').Replace(',', '.'), CultureInfo.InvariantCulture, out paytodo);
                    // Example: 35.40 still to pay with a balance of 20 sets the pay amount to
                    // "20".
                    if (paytodo > bin.VoucherAmount)
                    {
                        bin.VoucherPayAmount = bin.VoucherAmount.ToString("0.##");
                    }
                    else
                    {
                        bin.VoucherPayAmount = bin.PaymentToDo;
                    }
                }
                else
                {
                    if (bin.VoucherAmount > bin.SumAmount)
                    {
                        bin.VoucherPayAmount = bin.SumAmountStr;
                    }
                    else
                    {
                        bin.VoucherPayAmount = bin.VoucherAmount.ToString("0.##");
                       
                    }
                }
            }
            else
            {
                // Switching the voucher off resets the amount it pays to zero.
                bin.VoucherPayAmount = "0";
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    private void lifeCardtermsAccLbl(object sender, TappedEventArgs e)
    {
        // Each tap flips the loyalty card terms agreement.
        bin.IfAgreeLifeCard = !bin.IfAgreeLifeCard;
    }
    private void lifeCardLbl(object sender, TappedEventArgs e)
    {
        try
        {
            bin.IfLifeCard = !bin.IfLifeCard;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            //in case  the bin.IfLifeCard can't set and the value remains unchanged
            bin.IfLifeCard = false;
        }
    }

    #region UI-methods
    /// <summary>
    /// Completes the pending wait with true; SetResult throws if the task was already completed, so
    /// each _tcs answers only once.
    /// </summary>
    private void OnSubmitAction(object sender, EventArgs e)
    {
        _tcs.SetResult(true);
        customDisplayAlert.Hide();
    }

    private void OnDeclineSubmitAction(object sender, EventArgs e)
    {
        // Completes the pending wait with false and hides the alert.
        _tcs.SetResult(false);
        customDisplayAlert.Hide();

    }
    #endregion
}
