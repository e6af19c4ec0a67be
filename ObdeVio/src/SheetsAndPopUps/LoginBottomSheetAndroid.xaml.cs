/*
 * Handles the log-in sheet's views and their server calls. The views are the log-in form, the
 * old-card registration, and the new-card and forgotten-card layouts. The calls cover phone checks
 * and one-time codes. Each view switch clears the four error messages in the shared
 * LoginViewModel, shows one layout, hides the others and records the mode in AppConstants.Options;
 * OnBackLoging returns from any of them to the log-in form. Server calls post JSON through
 * LorvitixWebClient with bin.IsBusy set during the wait, and most failures show a message that
 * clears after five seconds. The navigated flag stops a second push of the OTP verification page
 * until a view switch or an error resets it.
 */
using System.Runtime.InteropServices.ComTypes;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsLorvitix;
using ObdeVio.EshopViews;
using ObdeVio.Interfaces;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Plugin.Maui.BottomSheet;
using Plugin.Maui.BottomSheet.Navigation;
using Button = Microsoft.Maui.Controls.Button;
using ZXing.Net.Maui.Controls;

namespace ObdeVio.SheetsAndPopUps;


public partial class LoginBottomSheetAndroid : BottomSheet
{
    /// <summary>
    /// Colours the border around an entry: the error colour when isvalidated is false, the normal
    /// colour otherwise. It only works when the entry sits in a Grid inside a Border; any other
    /// layout is left unchanged. obj must be a BorderlessEntry.
    /// </summary>
    private void TakeParent(object obj, bool isvalidated)
    {
        var en = obj as BorderlessEntry;
        try
        {
            en.IsReadOnly = true;
            if (en.Parent is Grid)
            {
                var grid = en.Parent as Grid;
                if (grid.Parent is Border)
                {
                    var brd = grid.Parent as Border;
                    if(!isvalidated)
                        brd.Stroke =  Color.FromHex("#e82629");
                    else
                        brd.Stroke =  Color.FromHex("#d8dbdf");
                }
            }
            en.IsReadOnly = false;

        }
        catch (Exception ex)
        {
            navigated = false;
            AppConstants._firebaseCrashlyticsService.Log(ex);
            en.IsReadOnly = false;
        }
    }
    /// <summary>
    /// Switches to the old-card registration view, clearing errors and the phone field so nothing
    /// from an earlier attempt shows there.
    /// </summary>
    private void RegisterBririlor(object sender, EventArgs e)
    {
        try
        {
            KeyboardCompleted();
            CloseBtn.IsEnabled = true;
            bin.ErrorMessage = "";
            bin.ErrorMessage2 = "";
            bin.ErrorMessage3 = "";
            bin.ErrorMessage4 = "";
        
      PhoneEntryDravolio.Text = "";
        RegisterOldDravolioSheet.IsVisible = true;
        LoginSheet.IsVisible = false;
        bin.IsFromBririLor = IsElveLor;
        NewBririLorLayout.IsVisible = false;
        ForgotBririLorLayout.IsVisible = false;
        // The recorded mode tells the rest of the app which flow is running. OnBackLoging sets it
        // back to Login.
        AppConstants.Options = AppConstants.LoginOptions.RegisterOldDravolio;
        }
        catch (Exception exception)
        {
            navigated = false;
        }

    }

    /// <summary>
    /// Moves focus from the card field to the PIN field, only when the card field currently has
    /// focus.
    /// </summary>
    private void focusNext(object sender, EventArgs e)
    {
        try
        {
            if (CustIDEntry.IsFocused)
            {
                CustPinEntry.Focus();
            }
        }
        catch (Exception exception)
        {
            navigated = false;
            AppConstants._firebaseCrashlyticsService.Log(exception);
        }
    }

    /// <summary>
    /// Runs the new-PIN request for an existing card; CreateNewPinForUpdateCustomer does its own
    /// validation and error display.
    /// </summary>
    private async void CheckMobileDravolio(object sender, EventArgs e)
    {
        try
        {
            KeyboardCompleted();
            await CreateNewPinForUpdateCustomer();
        }
        catch (Exception exception)
        {
            navigated = false;
        }
    }
    /// <summary>
    /// Unlocks a card locked after repeated wrong PINs by sending the typed one-time code and the
    /// card number to the server. Returns true only when the server confirms.
    /// </summary>
    private async Task<bool> CreateOTP()
    {
        try
        {
            ((OtpCreateEntry.Parent as Grid).Parent as Border).Stroke = Color.FromHex("#d8dbdf");
            UserForAuthenticationDataContract model = new UserForAuthenticationDataContract()
            {
                Password = bin.OTPPassword.Trim()
            };
            bin.ErrorMessage = "";
            bin.IsBusy = true;
            if (!string.IsNullOrEmpty(bin.BririLorPin ))
            {
                // Left-pads the card number with zeros to 11 characters. For example, "12345"
                // becomes "00000000000" plus "12345", and the substring from index 5 for 11
                // characters gives "00000012345". A number longer than 11 characters keeps only
                // its last 11.
                model.Email = ("00000000000" + bin.BririLorPin).Substring(bin.BririLorPin.Length, 11);
                var resp = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "UnlockUserWithOtp", Singleton<JSonHandler>.Instance.Serialize(model));
                var res = Singleton<JSonHandler>.Instance.Deserialize<ReturnDataContract>(resp);
                // On success the sheet drops the OTP requirement and re-enables both PIN fields,
                // which GetCustomerSynch disabled after the third failed log-in.
                if (res.IfOkFromService)
                {
                    bin.BririLorPassword = "";
                    bin.ErrorMessage = "";
                    bin.OTPPassword = "";
                    bin.IFRequireOTP = false;
                    CustPinEntry.IsEnabled = true;
                    CustpinEntry.IsEnabled = true;
                    bin.IsBusy = false;
                    return true;
                }
                else
                {
                    bin.ErrorMessage = res.ReturnAnswerFromService;
                    bin.IsBusy = false;
                    return false;
                    
                }
            }
            else
            {
                // With no card number the request is not sent; the method reports failure with a
                // prompt for the card.
                bin.IsBusy = false;
                bin.ErrorMessage = "Συμπληρώστε τον κωδικό της BririLor σας";
            }
        }
        catch (Exception e)
        {
            navigated = false;
            AppConstants._firebaseCrashlyticsService.Log(e);
            bin.IsBusy = false;
        }

        return false;
    }

    /// <summary>
    /// Resets all five entries' borders to the normal colour, then marks only the OTP field as
    /// wrong if the unlock fails.
    /// </summary>
    private async void OTPCreate(object sender, EventArgs e)
    {
        try
        {
       
            KeyboardCompleted();
            bin.IsBusy = true;
            TakeParent(OtpCreateEntry,true);
            TakeParent(CustpinEntry,true);
            TakeParent(CustPinEntry,true);   
            TakeParent(CustidEntry,true);   
            TakeParent(CustIDEntry,true);
            
            if (!await CreateOTP())
            {
                TakeParent(OtpCreateEntry,false);
                bin.IsBusy = false;
            }

        }
        catch (Exception exception)
        {
            navigated = false;
            bin.IsBusy = false;
            AppConstants._firebaseCrashlyticsService.Log(exception);
        }
    }

    /// <summary>
    /// Logs in from the old-card form. Passing false makes GetCustomerSynch show errors in
    /// ErrorMessage2 and not count failed attempts.
    /// </summary>
    private async void CheckOldDravolio(object sender, EventArgs e)
    {
        try
        {
            KeyboardCompleted();
            bin.IsBusy = true;
            await GetCustomerSynch(BririLorPinOld.Text, BririLorPasswordOld.Text, false);
        }
        catch (Exception exception)
        {
            bin.IsBusy = false;
            navigated = false;
            AppConstants._firebaseCrashlyticsService.Log(exception);
        }
    }

    /// <summary>
    /// Returns to the log-in form from whichever of the three other views is visible. If none is
    /// visible, only the keyboard is hidden.
    /// </summary>
    private void OnBackLoging(object sender, TappedEventArgs e)
    {
        try
        {
            KeyboardHelper.HideKeyboard();
            KeyboardHelper.UnfocusAllEntries(null, this);
            if (RegisterOldDravolioSheet.IsVisible)
            {
                CloseBtn.IsEnabled = true;

                bin.IsFromBririLor = IsElveLor;
                ForgotBririLorLayout.IsVisible = false;
            NewBririLorLayout.IsVisible = false;
            PhoneEntryDravolio.Text = "";
            bin.ErrorMessage = "";
            bin.ErrorMessage2 = "";
            bin.ErrorMessage3 = "";
            bin.ErrorMessage4 = "";
            RegisterOldDravolioSheet.IsVisible = false;
            // Resetting the mode here matches the log-in view being shown again.
            AppConstants.Options = AppConstants.LoginOptions.Login;

            LoginSheet.IsVisible = true;
            }
            else if (NewBririLorLayout.IsVisible)
            {
                CloseBtn.IsEnabled = true;

                bin.IsFromBririLor = IsElveLor;
                PhoneEntryDravolio.Text = "";
                ForgotBririLorLayout.IsVisible = false;
                bin.ErrorMessage = "";
                bin.ErrorMessage2 = "";
                bin.ErrorMessage3 = "";
                bin.ErrorMessage4 = "";
                NewBririLorLayout.IsVisible = false;
                RegisterOldDravolioSheet.IsVisible = false;
                AppConstants.Options = AppConstants.LoginOptions.Login;
                LoginSheet.IsVisible = true;
            }
            else if (ForgotBririLorLayout.IsVisible)
            {
                CloseBtn.IsEnabled = true;

                PhoneEntryDravolio.Text = "";
                bin.IsFromBririLor = IsElveLor;
                ForgotBririLorLayout.IsVisible = false;
                bin.ErrorMessage = "";
                bin.ErrorMessage2 = "";
                bin.ErrorMessage3 = "";
                bin.ErrorMessage4 = "";
                NewBririLorLayout.IsVisible = false;
                RegisterOldDravolioSheet.IsVisible = false;
                AppConstants.Options = AppConstants.LoginOptions.Login;

                LoginSheet.IsVisible = true;
            }
        }
        catch (Exception exception)
        {
            bin.ErrorMessage = "";
            bin.ErrorMessage2 = "";
            bin.ErrorMessage3 = "";
            bin.ErrorMessage4 = "";
            CloseBtn.IsEnabled = true;
            navigated = false;
            AppConstants._firebaseCrashlyticsService.Log(exception);
        }
    }

    /// <summary>
    /// Expects the entry to be the Grid's second child. One shared EyeIcon is set for each toggle,
    /// so every field bound to it shows the same glyph.
    /// </summary>
    private void TogglePasswordVisibility(object sender, EventArgs e)
    {
        // Get the grid that contains the entry and the button
        var grid = (sender as ImageButton).Parent as Grid;
        if (grid != null)
        {
            // Get the entry field from the grid
            var entry = grid.Children[1] as BorderlessEntry;
            entry.IsPassword = !entry.IsPassword;
            if (entry.IsPassword)
            {
                // One glyph is shown while the text is hidden and the other while it is visible.
                bin.EyeIcon = "\uF06E";
            }
            else
            {
                bin.EyeIcon = "\uF070";
            }
        }
    }


    /// <summary>
    /// Asks the server to send a one-time code to the given mobile, sent as CustomerID. On a server
    /// refusal the reply is shown in ErrorMessage4 for five seconds before false is returned, so
    /// the caller waits that long too. A null reply also returns false.
    /// </summary>
    private async Task<bool> CreateCustomerOTP(string phone)
    {
        try
        {
            RequestDataContract model = new RequestDataContract();
            model.CustomerID = phone;
            var resp = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "CreateCustomerOTP", Singleton<JSonHandler>.Instance.Serialize(model));
            var res = Singleton<JSonHandler>.Instance.Deserialize<ReturnDataContract>(resp);
            if (res != null)
            {
                if (!res.IfOkFromService)
                {
                    bin.ErrorMessage4 = res.ReturnAnswerFromService;
                    await Task.Delay(5000);
                    bin.ErrorMessage4 = "";
                    return false;
                }
                
                return true;
            }
        }
        catch (Exception e)
        {
            navigated = false;
            AppConstants._firebaseCrashlyticsService.Log(e);
        }

        return false;
    }
    /// <summary>
    /// Registers a new card holder. The mobile must be 10 characters starting with "69", for
    /// example "6912345678". On a valid number a one-time code is requested, the sheet closes and
    /// the OTP page is pushed once in RegisterNewDravolio mode.
    /// </summary>
    private async void CheckMobile(object sender, EventArgs e)
    {
        try
        {
            KeyboardCompleted();
            bin.IsBusy = true;
           
            if (PhoneEntry.Text.StartsWith("69") && PhoneEntry.Text.Length == 10)
            {
                // The phone field is disabled while the request runs so the number can't change
                // before it is sent; every path re-enables it.
                PhoneEntry.IsEnabled = false;
                if (await CreateCustomerOTP(PhoneEntry.Text))
                {
                    bin.IsBusy = false;
                    
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        AppConstants._bottomSheetNavigationService.GoBackAsync();

                    });
                        // navigated keeps a repeated tap from pushing a second OTP page. It is
                        // reset on errors and by the view switches.
                        if (!navigated)
                        {
                            AppConstants.Options = AppConstants.LoginOptions.RegisterNewDravolio;
                            navigated = true;
                            await Shell.Current.Navigation.PushAsync(new OTPVerificationPage(PhoneEntry.Text.Trim()));
                        }

                        PhoneEntry.IsEnabled = true;
               
                    
                    
                }

                bin.IsBusy = false;
                
                PhoneEntry.IsEnabled = true;
            }
            else
            {
                bin.IsBusy = false;
                PhoneEntry.IsEnabled = true;
                // A wrong number shows its message for five seconds and resets navigated so a
                // later valid try can navigate.
                bin.ErrorMessage4 = "Το κινητό δέν είναι σωστό";
                navigated = false;
                await Task.Delay(5000);

                bin.ErrorMessage4 = "";
            }
        }
        catch (Exception exception)
        {
            bin.IsBusy = false;
            PhoneEntry.IsEnabled = true;
            navigated = false;

            AppConstants._firebaseCrashlyticsService.Log(exception);
        }
    }


    /// <summary>
    /// Shows the new-card layout with its phone field emptied. Options becomes None, and navigated
    /// is reset so this flow can push the OTP page.
    /// </summary>
    private void DontHaveBririLor(object sender, EventArgs e)
    {
        try
        {
            KeyboardCompleted();
            navigated = false;
            CloseBtn.IsEnabled = true;
            bin.ErrorMessage = "";
            bin.ErrorMessage2 = "";
            bin.ErrorMessage3 = "";
            bin.ErrorMessage4 = "";
            NewBririLorLayout.IsVisible = true;
            LoginSheet.IsVisible = false;
            PhoneEntryDravolio.Text = "";
            ForgotBririLorLayout.IsVisible = false;
        PhoneEntry.Text = "";
        bin.IsFromBririLor = IsElveLor;
        RegisterOldDravolioSheet.IsVisible = false;
        AppConstants.Options = AppConstants.LoginOptions.None;
        }
        catch (Exception exception)
        {
            bin.ErrorMessage = "";
            bin.ErrorMessage2 = "";
            bin.ErrorMessage3 = "";
            bin.ErrorMessage4 = "";
            navigated = false;
        }
    }

    /// <summary>
    /// _isDisposed makes repeat taps do nothing. A successful log-in in GetCustomerSynch also sets
    /// it, so after the sheet has closed itself this is a no-op.
    /// </summary>
    void CloseSheet(object sender, EventArgs e)
    {
        if (_isDisposed)
            return;
        _isDisposed = true;
        KeyboardCompleted();
        MainThread.BeginInvokeOnMainThread(() =>
        {
            AppConstants._bottomSheetNavigationService.GoBackAsync();
        });
    }

    /// <summary>
    /// Shows the forgotten-card layout and records ForgotBririLor as the mode, resetting navigated
    /// and clearing the fields.
    /// </summary>
    private void GetCardFromPhone(object sender, EventArgs e)
    {
        try
        {
            KeyboardCompleted();
            navigated = false;
            CloseBtn.IsEnabled = true;
            bin.ErrorMessage = "";
            bin.ErrorMessage2 = "";
            bin.ErrorMessage3 = "";
            bin.ErrorMessage4 = "";
        PhoneEntryDravolio.Text = "";
        ForgotBririLorLayout.IsVisible = true;
        LoginSheet.IsVisible = false;
        PhoneEntry.Text = "";
        bin.IsFromBririLor = IsElveLor;
        RegisterOldDravolioSheet.IsVisible = false;
        AppConstants.Options = AppConstants.LoginOptions.ForgotBririLor;
        }
        catch (Exception exception)
        {
            bin.ErrorMessage = "";
            bin.ErrorMessage2 = "";
            bin.ErrorMessage3 = "";
            bin.ErrorMessage4 = "";
            navigated = false;
        }

    }

    /// <summary>
    /// Hides the soft keyboard and unfocuses every entry in this sheet before an action. Failures
    /// are only logged so the action still runs.
    /// </summary>
    private void KeyboardCompleted()
    {
        try
        {
            KeyboardHelper.HideKeyboard();
            KeyboardHelper.UnfocusAllEntries(null, this);
        }
        catch (Exception e)
        {
           AppConstants._firebaseCrashlyticsService.Log(e);
        }
    }
    /// <summary>
    /// Looks up a card by mobile for the forgotten-card view. The number must be 10 characters
    /// starting with "69". In every outcome a single message in ErrorMessage3 is shown for five
    /// seconds and then cleared.
    /// </summary>
    private async void CheckMobileForDravolio(object sender, EventArgs e)
    {
        try
        {
            KeyboardCompleted();
            bin.IsBusy = true;
            bin.ErrorMessage3 = "";
            if (!string.IsNullOrEmpty(PhoneEntryDravolio.Text))
            {
                if (PhoneEntryDravolio.Text.StartsWith("69") &&
                    PhoneEntryDravolio.Text.Length == 10)
                {
                    PhoneEntryDravolio.IsEnabled = false;
                    BririLorCustCheckDataContract checkmas = new BririLorCustCheckDataContract();
                    checkmas.Customerid = PhoneEntryDravolio.Text.Trim();
                    var response =
                        await LorvitixWebClient.Client.ExecPostCallJson(
                            AppConstants.LorvitixCtrl + "FindCustomerCardWithMobile",
                            Singleton<JSonHandler>.Instance.Serialize(checkmas));
                    var resp = Singleton<JSonHandler>.Instance.Deserialize<BasicResponseDataContract>(response);
                    // On success the server's own answer text is what the user sees.
                    if (resp.IfOkFromService)
                    {
                        bin.IsBusy = false;
                        bin.ErrorMessage3 = resp.ReturnAnswerFromService;
                        PhoneEntryDravolio.IsEnabled = true;

                        await Task.Delay(5000);
                        bin.ErrorMessage3 = "";
                    }
                    else if (resp.IfOkFromService == false &&
                             resp.ReturnAnswerFromService.Contains("The SSL connection could not be established"))
                    {
                        bin.IsBusy = false;
                        bin.ErrorMessage3 = "Υπήρξε κάποιο σφάλμα στην διαδικασία";
                        PhoneEntryDravolio.IsEnabled = true;

                        await Task.Delay(5000);

                        bin.ErrorMessage3 = "";
                    }
                    else
                    {
                        bin.IsBusy = false;
                        bin.ErrorMessage3 =  resp.ReturnAnswerFromService;
                        PhoneEntryDravolio.IsEnabled = true;

                        await Task.Delay(5000);

                        bin.ErrorMessage3 = "";
                    }
                }
                else
                {
                    bin.IsBusy = false;
                    bin.ErrorMessage3 = "Το πλήθος χαρακτήρων του κινητού είναι λάθος";
                    navigated = false;

                    await Task.Delay(5000);

                    bin.ErrorMessage3 = "";
                }
            }
            else
            {
                // An empty phone field gets the same length message as a wrong length.
                bin.IsBusy = false;
                PhoneEntryDravolio.IsEnabled = true;
                bin.ErrorMessage3 = "Το πλήθος χαρακτήρων του κινητού είναι λάθος";
                navigated = false;


                await Task.Delay(5000);

                bin.ErrorMessage3 = "";
            }
        }
        catch (Exception exception)
        {
            // Any exception, including a null reply, shows the communication-problem text for five
            // seconds.
            bin.IsBusy = false;
            PhoneEntryDravolio.IsEnabled = true;
            bin.ErrorMessage3 = "Πρόβλημα επικοινωνίας. Παρακαλώ δοκιμάστε αργότερα";
            navigated = false;

            await Task.Delay(5000);

            bin.ErrorMessage3 = "";
        }
    }

}
