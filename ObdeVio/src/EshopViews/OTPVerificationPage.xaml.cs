/*
 * Runs the six-box OTP entry step for a mobile number and moves to CreateNewBririLorPage once the
 * server accepts the code. Keypad taps fill the first empty box and backspace clears the last
 * filled one, so the boxes always fill and empty in order. Filling step6 triggers the server
 * check. Two flags coordinate this: _backspaceClicked stops clearing step6 from starting a check,
 * and navigated stops a check from running twice. OnAppearing resets both flags.
 */
using DevExpress.Maui.Core;
using ObdeVio.CustomControls;
using ObdeVio.LorvitixViews;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsLorvitix;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObdeVio.EshopViews;

public partial class OTPVerificationPage : ContentPage
{
    /// <summary>
    /// Stays empty until the constructor replaces it after InitializeComponent, because the step
    /// controls only exist once the XAML has loaded.
    /// </summary>
    private readonly OTPEntry[] OtpBoxes = [];
    private OTPVerificationViewModel bin = new();
    private string Mobile = "";
    /// <summary>
    /// Set only while code is clearing boxes, so step6_TextChanged can tell a clear from a typed
    /// digit.
    /// </summary>
    private bool _backspaceClicked;
    private int OTPCode;
    /// <summary>
    /// True while a check is running or after it succeeds, so further changes to step6 do not send
    /// the code again.
    /// </summary>
    private bool navigated;
    public OTPVerificationPage(string mobile = "")
    {
        InitializeComponent();
        AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
        OtpBoxes = [step1, step2, step3, step4, step5, step6];
        // Initially disable all
        foreach (var box in OtpBoxes)
            box.IsEnabled = false;

        // Enable the first box
        OtpBoxes.First().IsEnabled = true;
        Mobile = mobile;
        BindingContext = bin;
    }

    private void OnKeyClicked(object sender, EventArgs e)
    {
        if (sender is DXButton button)
        {
            // Once all six boxes are filled, no entry is found and the key press is ignored. Step6
            // is therefore always the last box to fill.
            var otpEntry = OtpBoxes.FirstOrDefault(entry => string.IsNullOrEmpty(entry.Text));
            if (otpEntry != null)
            {
                otpEntry.Text = button.Content.ToString();
            }
        }
    }
    protected override void OnAppearing()
    {
        base.OnAppearing();
        
        try
        {
            AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
            // Reset here so that coming back from the pushed page allows a fresh check.
            navigated = false;
            _backspaceClicked = false;
        }
        catch
        {
            _backspaceClicked = false;
            navigated = false;
        }
    }
    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }

    protected override bool OnBackButtonPressed()
    {
        bin.IsBusy = true;
        // Dispatched because this override must return its bool at once, while popping to root is
        // asynchronous.
        Dispatcher.Dispatch(async () =>
        {
            try
            {
                await Task.Delay(100);
                await Shell.Current.Navigation.PopToRootAsync();
                bin.IsBusy = false;
            }
            catch (Exception ex)
            {
                bin.IsBusy = false;
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
        });
        return true; // disables default back navigation
    }
    private void OnBackspaceClicked(object sender, EventArgs e)
    {
        try
        {
            // Clear the last filled entry
            var lastOtp = OtpBoxes.LastOrDefault(entry => !string.IsNullOrEmpty(entry.Text));
            if (lastOtp != null)
            {
                // The TextChanged handler runs inside the Text setter and reads the flag before
                // its first await, so resetting it right after the assignment is enough.
                _backspaceClicked = true;
                lastOtp.Text = string.Empty;
                _backspaceClicked = false;
            }
        }
        catch
        {
            _backspaceClicked = false;
            navigated = false;
        }
    }
    private async Task<bool> CheckCustomerOTP()
    {
        try
        {
            BririLorCustomersDataContract bririLor = new BririLorCustomersDataContract();
            bririLor.MobilePhone = Mobile;
            // Boxes holding 4,0,7,1,2,9 give the pin "407129".
            bririLor.Pin = step1.Text + step2.Text + step3.Text + step4.Text + step5.Text + step6.Text;
            var result = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "CheckCustomerOTP", Singleton<JSonHandler>.Instance.Serialize(bririLor));
            var response = Singleton<JSonHandler>.Instance.Deserialize<OTPReturnDataContract>(result);
            if(response.IfOkFromService)
            {
                // On success, Mobile is replaced by the number the server returns, and that number
                // and the OTP are passed on to the next page.
                Mobile = response.MobileValidate;
                OTPCode = response.OTP;
                return true;
            }
            else
            {
                customDisplayAlert.Show("Αποτυχία", response.ReturnAnswerFromService, "", "ΟΚ", DismissAlert);
                return false;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("Αποτυχία", "Υπήρξε σφάλμα στην διαδικασία. Προσπαθήστε ξανά", "", "ΟΚ", DismissAlert);
            return false;
        }
    }
    private void DismissAlert(object sender, EventArgs e)
    {
        customDisplayAlert.Hide();
    }
    private async void step6_TextChanged(object sender, TextChangedEventArgs e)
    {
        try
        { 
            // Clearing step6 also raises this event, and this early return stops the empty code
            // from being checked.
            if(_backspaceClicked)
            {
                navigated = false;
                bin.IsBusy = false;
                return;
            }
            bin.IsBusy = true;
            if(!navigated)
            {
                // Set before the await so that a second change to step6 during the request cannot
                // start another check.
                navigated = true;
                if (await CheckCustomerOTP())
                {
                    // navigated stays true after this push, so the code is not sent again until
                    // OnAppearing resets it.
                    await Task.Delay(2000);
                    await Shell.Current.Navigation.PushAsync(new CreateNewBririLorPage(OTPCode, Mobile));
                }
                else
                {
                    // Reset on failure so the user can correct the code and try again.
                    navigated = false;
                    bin.IsBusy = false;
                }
            }
            bin.IsBusy = false;
        }
        catch (Exception ex)
        {
            bin.IsBusy = false;
            navigated = false;
            customDisplayAlert.Show("Αποτυχία", "Υπήρξε σφάλμα στην διαδικασία. Προσπαθήστε ξανά", "", "ΟΚ", DismissAlert);
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    private async void OnBackPressed(object sender, TappedEventArgs e)
    {
        bin.IsBusy = true;
        try
        {
            await Task.Delay(100);
            await Shell.Current.Navigation.PopToRootAsync();
            bin.IsBusy = false;
        }
        catch (Exception ex)
        {
            bin.IsBusy = false;
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }
    private void ClearValues(object sender, EventArgs e)
    {
        try
        {
            // Set for the whole loop so that emptying step6 does not start a check.
            _backspaceClicked = true;
            foreach (var box in OtpBoxes)
                box.Text = "";
            _backspaceClicked = false;
        }
        catch(Exception)
        {

        }
    }
}
