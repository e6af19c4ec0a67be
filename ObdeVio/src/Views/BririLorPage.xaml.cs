/*
 * Shows the loyalty card screen: points gauge, QR code, e-voucher state and a Google Wallet
 * action, with a log-in sheet instead when the session state does not allow it. Each time the page
 * appears, OnAppearing checks the two session flags in AppConstants. When exactly one of them is
 * set, it fetches the e-voucher and points into AppConstants.CurrentBririLor, fills the gauge and
 * QR, and saves the profile to secure storage. Otherwise it opens a platform-specific log-in sheet
 * whose close handlers lead to LoginClosed, which re-runs OnAppearing or returns to the first tab.
 * The navigated flag is shared by the navigation handlers to stop the same push from running
 * twice.
 */
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors;
using Mopups.Events;
using System.Collections.ObjectModel;
using Microsoft.Maui.Platform;
using Microsoft.Maui.ApplicationModel;
using System.Threading.Tasks;
using Java.Util;
using Mopups.Pages;
using Plugin.BottomSheet;
using ObdeVio.CustomControls;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsLorvitix;
using ObdeVio.Interfaces;
using ObdeVio.Models;
using ObdeVio.SheetsAndPopUps;

namespace ObdeVio.Views;

public partial class BririLorPage : ContentPage
{
    /// <summary>
    /// Guards against starting the same navigation twice while one is in progress; most handlers
    /// set it before pushing and clear it in finally or catch.
    /// </summary>
    bool navigated = default(bool);
    /// <summary>
    /// Public service slot that nothing on this page reads or assigns.
    /// </summary>
    public INotificationRegistrationService _notificationRegistrationService;
    bool canBeDismissed = false;
    /// <summary>
    /// True while the log-in sheet or popup is open, so the back button closes the sheet instead of
    /// leaving the page.
    /// </summary>
    bool isLogin = false;
    /// <summary>
    /// Android log-in sheet, kept so its Closed event can be wired after navigation.
    /// </summary>
    LoginBottomSheetAndroid sheet;

    /// <summary>
    /// Static reference to the page, reassigned on every OnAppearing, so it points at the most
    /// recently shown instance.
    /// </summary>
    public static BririLorPage instance;
    BririLorProfile bin = new BririLorProfile();
    public BririLorPage()
    {
        // The binding context starts as the shared profile from AppConstants; OnAppearing
        // reassigns both bin and the context after reloading.
        InitializeComponent();
        ObdeVio.Data.AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
        bin = ObdeVio.Data.AppConstants.CurrentBririLor;
        BindingContext = bin;

        ObdeVio.Data.AppConstants._firebaseAnalytics.Log("screen_view", "BririLorPage", "screen_name");
        ObdeVio.Data.AppConstants.FaceBookAnalytics.LogEventAsync(ObdeVio.Models.FacebookAppEventFactory.CreateScreenViewEvent("BririLorPage"));
    }
    /// <summary>
    /// Always returns true, so the platform's default back navigation never runs here: either the
    /// log-in sheet is closed through the API that opened it, or the shell switches to tab 0.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        if (isLogin)
        {   
            isLogin = false;
            if (DeviceInfo.Current.Platform == DevicePlatform.Android)
            {
                MainThread.BeginInvokeOnMainThread(() => {
                    ObdeVio.Data.AppConstants._bottomSheetNavigationService.GoBackAsync();
                });
            }
            else
            {
                Mopups.Services.MopupService.Instance.PopAsync();
            }
            return true;
        }
        ((AppShell)Application.Current.MainPage).SwitchtoTab(0);
        return true;
    }
    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }
    /// <summary>
    /// Builds a three-stop gradient around the theme colour at the same hue and saturation. The
    /// first stop raises lightness by 0.2 (capped at 1), and the third lowers it by 0.2 (floored at
    /// 0). Example: lightness 0.5 gives stops at 0.7, the base colour, and 0.3.
    /// </summary>
    public static List<Microsoft.Maui.Graphics.Color> GetGradientFromBaseColor(Microsoft.Maui.Graphics.Color baseColor)
    {
        RgbToHsl(baseColor.Red, baseColor.Green, baseColor.Blue, out double h, out double s, out double l);

        Microsoft.Maui.Graphics.Color darker = Microsoft.Maui.Graphics.Color.FromHsla(h, s, Math.Min(l + 0.2, 1.0), 1.0);
        Microsoft.Maui.Graphics.Color lighter = Microsoft.Maui.Graphics.Color.FromHsla(h, s, Math.Max(l - 0.2, 0.0), 1.0);

        return new List<Microsoft.Maui.Graphics.Color>
    {
        darker,
        baseColor,
        lighter
    };
    }

    /// <summary>
    /// Converts RGB channels in 0..1 to HSL, with hue scaled to 0..1 to match Color.FromHsla.
    /// Example: (0.2, 0.4, 0.6) gives max 0.6, min 0.2, l 0.4, delta 0.4, and s = 0.4/0.8 = 0.5.
    /// Blue is the maximum, so h = (0.2−0.4)/0.4 + 4 = 3.5, then 3.5/6 ≈ 0.583.
    /// </summary>
    public static void RgbToHsl(double r, double g, double b, out double h, out double s, out double l)
    {
        double max = Math.Max(r, Math.Max(g, b));
        double min = Math.Min(r, Math.Min(g, b));
        h = s = l = (max + min) / 2.0;

        // Grey input (all channels equal) has no hue or saturation; lightness keeps the channel
        // value, and the return avoids dividing by a zero delta.
        if (max == min)
        {
            h = s = 0.0;
            return;
        }

        double delta = max - min;
        s = l > 0.5 ? delta / (2.0 - max - min) : delta / (max + min);

        if (max == r)
        {
            // The +6 when g < b keeps red-sector hues non-negative before the final division by 6.
            h = (g - b) / delta + (g < b ? 6 : 0);
        }
        else if (max == g)
        {
            h = (b - r) / delta + 2.0;
        }
        else if (max == b)
        {
            h = (r - g) / delta + 4.0;
        }

        h = h / 6.0;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // Unsubscribing first keeps the popup handler from stacking up, since LoginClosed can call
        // OnAppearing again and a later log-in path subscribes anew.
        instance = this;
        Mopups.Services.MopupService.Instance.Popped -= Sheet_Dismissed;

        // The busy indicator stays on in the log-in branch and is cleared only after a successful
        // card load.
        bin.IsBusy = true;
        canBeDismissed = false;
        navigated = false;
        try
        {
            ObdeVio.Data.AppConstants.StatusBarService.ApplyStatusBarBehavior(this);

            // Dispatch queues the work, so the assignment of BindingContext after it runs first;
            // the try/catch here covers only this synchronous part, not the awaited calls inside
            // the lambda.
            Dispatcher.Dispatch(async () =>
            {
                // True only when exactly one of the e-shop session and the card session is active;
                // both set or both clear fall through to the log-in sheet.
                if ((ObdeVio.Data.AppConstants.LoggedIn && ObdeVio.Data.AppConstants.BririLorLoggedIn == false)
                    || (ObdeVio.Data.AppConstants.LoggedIn == false && ObdeVio.Data.AppConstants.BririLorLoggedIn))
                {
                    bin = ObdeVio.Data.AppConstants.CurrentBririLor;
                    // Voucher first, then points: GetCardPoints fills MaxPoints, which the gauge
                    // reads a few lines below.
                    await GetCardEvoucher();
                    await GetCardPoints(false);

                    // Leading zeros are trimmed before the fixed prefix and suffix are added, e.g.
                    // CustomerID "000123" becomes "XE123XZ".
                    QRCodeImage.Value = "XE" + ObdeVio.Data.AppConstants.CurrentBririLor.CustomerID.TrimStart('0') + "XZ";
                    ObdeVio.Data.AppConstants.CurrentBririLor.DravolioUpdated = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                    // If MaxPoints is missing or not numeric, TryParse leaves 0 and the gauge
                    // maximum becomes 0.
                    int.TryParse(bin.MaxPoints, out int parsedPoints);
                    pointsRadial.Max = parsedPoints;
                    // The profile is saved to secure storage before the widget update is triggered
                    // below.
                    await SecureStorage.SetAsync("BririLorForPoints", ObdeVio.Services.Singleton<ObdeVio.Services.JSonHandler>.Instance.Serialize(ObdeVio.Data.AppConstants.CurrentBririLor));
                    pointsRadial.GradientColors.Clear();
                    // The stored theme hex drives the gauge gradient, with a fixed fallback colour
                    // when no theme was ever chosen.
                    var theme = Preferences.Get("selected_theme_dravolio", "#1f3461");
                    pointsRadial.GradientColors = GetGradientFromBaseColor(Microsoft.Maui.Graphics.Color.FromHex(theme));
                    // A persisted preference flag makes this notice appear only once; it is set
                    // right after showing.
                    if (!Preferences.Get("shown_widget_update", false))
                    {
                        string widgetText = $"Η BririLor σας πάντα μαζί σας!";
                        string widgetDescription = $"Εξαργύρωσε γρήγορα τους πόντους! Με το νέο widget, η bririlor είναι πάντα μαζί σου, έτοιμη για αγορές.";


                        customDisplayAlert.Show(widgetText, widgetDescription, null, "OK", DisplayAlertOk, null);
                        Preferences.Set("shown_widget_update", true);
                    }
                    bin.IsBusy = false;
                    MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);
                    BindingContext = bin;
                }
                else
                {
                    // Ensures one log-in sheet per appearance; LoginClosed clears the flag when
                    // the sheet closes.
                    if (!navigated)
                    {
                        navigated = true;
                        Dispatcher.Dispatch(async () =>
                        {
                            if (DeviceInfo.Current.Platform == DevicePlatform.Android)
                            {
                                sheet = new LoginBottomSheetAndroid(true);

                                isLogin = true;
                                ObdeVio.Data.AppConstants.Options = ObdeVio.Data.AppConstants.LoginOptions.Login;
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    // The Closed handler is attached in the configure callback so
                                    // the Android sheet reports back to LoginClosed.
                                    ObdeVio.Data.AppConstants._bottomSheetNavigationService.NavigateToAsync(sheet, null, null, sheet =>
                                    {
                                        sheet.Closed += SheetAndr_Dismissed;
                                        sheet.CurrentState = BottomSheetState.Large;
                                    });
                                });
                            }
                            else
                            {
                                isLogin = true;

                                ObdeVio.Data.AppConstants.Options = ObdeVio.Data.AppConstants.LoginOptions.Login;
                                // Subscribed before the push so the pop of this popup reaches
                                // Sheet_Dismissed, which then unsubscribes itself.
                                Mopups.Services.MopupService.Instance.Popped += Sheet_Dismissed;
                                await Mopups.Services.MopupService.Instance.PushAsync(new LoginBottomSheet(true), true);

                            }
                        });
                    }
                }
            });

            BindingContext = bin;
        }
        catch (Exception ex)
        {
            // Resetting navigated lets the next appearance try the log-in path again after a
            // failure.
            ObdeVio.Data.AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
    }

    /// <summary>
    /// Returns false only when an exception is caught (including a failed call or a null response);
    /// any parsed response returns true. HasVoucher is true whenever the service reports OK, but
    /// the voucher text is stored only when the customer is enabled.
    /// </summary>
    private async Task<bool> GetCardEvoucher()
    {
        ObdeVio.DataContracts.UserForAuthenticationDataContract dataContract = new ObdeVio.DataContracts.UserForAuthenticationDataContract();
        dataContract.CustomerID = ObdeVio.Data.AppConstants.CurrentBririLor.CustomerID;
        dataContract.PassKey = "PASSKEY_PLACEHOLDER";

        try
        {
            var json = await ObdeVio.Data.LorvitixWebClient.Client.ExecPostCallJson(ObdeVio.Data.AppConstants.LorvitixCtrl + "GetCardStatusEvoucher", ObdeVio.Services.Singleton<ObdeVio.Services.JSonHandler>.Instance.Serialize(dataContract));
            ObdeVio.DataContracts.BasicResponseDataContract response = ObdeVio.Services.Singleton<ObdeVio.Services.JSonHandler>.Instance.Deserialize<BasicResponseDataContract>(json);
            if (response.IfOkFromService && response.IsCustomerEnable)
            {
                bin.HasVoucher = true;
                ObdeVio.Data.AppConstants.CurrentBririLor.EVoucher = response.ServiceResponse;
                ObdeVio.Data.AppConstants.CurrentBririLor.IsCustomerEnable = response.IsCustomerEnable;
                return true;
            }
            else if (response.IfOkFromService && !response.IsCustomerEnable)
            {
                bin.HasVoucher = true;
                ObdeVio.Data.AppConstants.CurrentBririLor.IsCustomerEnable = response.IsCustomerEnable;
                return true;
            }
            // Reached when the service did not report OK.
            bin.HasVoucher = false;
            return true;
        }
        catch (Exception ex)
        {
             ObdeVio.Data.AppConstants._firebaseCrashlyticsService.Log(ex);
            return false;
        }
    }

    /// <summary>
    /// Fills the shared profile from the first element of the points response. A null response
    /// throws on Count and is logged like any other error. A non-OK first entry shows its
    /// ServiceResponse in the custom alert. The silent parameter is not read.
    /// </summary>
    private async Task<bool> GetCardPoints(bool silent = false)
    {

        try
        {
            ObdeVio.DataContracts.UserForAuthenticationDataContract dataContract = new ObdeVio.DataContracts.UserForAuthenticationDataContract();
            // Left-pads the customer ID to 11 characters: eleven zeros are prepended and 11
            // characters are taken from index Length. For example, "12345" becomes "00000012345",
            // and longer IDs keep their last 11 characters.
            dataContract.CustomerID = string.Concat("00000000000", ObdeVio.Data.AppConstants.CurrentBririLor.CustomerID).Substring(ObdeVio.Data.AppConstants.CurrentBririLor.CustomerID.Length, 11);
            dataContract.Pin = ObdeVio.Data.AppConstants.CurrentBririLor.Pin;
            var json = await ObdeVio.Data.LorvitixWebClient.Client.ExecPostCallJson(ObdeVio.Data.AppConstants.LorvitixCtrl + "GetPointWithPinForMobile", ObdeVio.Services.Singleton<ObdeVio.Services.JSonHandler>.Instance.Serialize(dataContract));
            ObservableCollection<ElveLorPointsResponseDataContract> response = ObdeVio.Services.Singleton<ObdeVio.Services.JSonHandler>.Instance.Deserialize<ObservableCollection<ElveLorPointsResponseDataContract>>(json);
            if (response.Count > 0)
            {
                if (response[0].IfokFromService)
                {

                    // A non-numeric CustomerPoint leaves CurrentPoints at 0.
                    int.TryParse((response[0].CustomerPoint), out int points);
                    ObdeVio.Data.AppConstants.CurrentBririLor.CurrentPoints = points;
                    // The response fields are mapped as stated: MobilePhone fills NeededPoints,
                    // Token fills MaxPoints, and Pin fills StepPoints.
                    ObdeVio.Data.AppConstants.CurrentBririLor.NeededPoints = response[0].MobilePhone ?? "";
                    ObdeVio.Data.AppConstants.CurrentBririLor.MaxPoints = response[0].Token;
                    ObdeVio.Data.AppConstants.CurrentBririLor.StepPoints = response[0].Pin;
                    ObdeVio.Data.AppConstants.CurrentBririLor.CustomerPoint = response[0].CustomerPoint ?? "";
                    ObdeVio.Data.AppConstants.CurrentBririLor.CounterPrize = response[0].CounterPrize ?? "";
                    ObdeVio.Data.AppConstants.CurrentBririLor.CustPrize = response[0].CustPrize ?? "";
                    return true;
                }
                customDisplayAlert.Show(response[0].ServiceResponse, "", "", "ΟΚ", DisplayAlertOk, null);
                return false;
            }
            return false;
        }
        catch (Exception ex)
        {
             ObdeVio.Data.AppConstants._firebaseCrashlyticsService.Log(ex);
            return false;
        }
    }
    /// <summary>
    /// Shared OK handler for every customDisplayAlert shown on this page.
    /// </summary>
    void DisplayAlertOk(object sender, EventArgs e)
    {
        customDisplayAlert.Hide();
    }
    private async void FlipToBack(object sender, TappedEventArgs e)
    {

        try
        {
            // The tapped grid sits inside the front face; the back face is looked up by name from
            // the front face's parent, and any lookup or cast failure is swallowed.
            var front = (sender as Grid).Parent as Grid;
            var back = front.Parent.FindByName<Grid>("BackView");
            await Flip(front, back);
        }
        catch (Exception ex) { }
    }
    /// <summary>
    /// Turns the visible face edge-on (−90°), swaps visibility while it is edge-on, starts the
    /// other face at 90°, and rotates it to 0°, giving one continuous 600 ms turn.
    /// </summary>
    async Task Flip(VisualElement from, VisualElement to)
    {
        await from.RotateYTo(-90, 300, Easing.SpringIn);
        to.RotationY = 90;
        to.IsVisible = true;
        from.IsVisible = false;
        await to.RotateYTo(0, 300, Easing.SpringOut);
    }

    private async void FlipToFront(object sender, TappedEventArgs e)
    {

        try
        {
            var back = sender as Grid;
            var front = back.Parent.FindByName<Grid>("FrontView");
            await Flip(back, front);
        }
        catch (Exception ex) { }
    }

    /// <summary>
    /// Chooses credentials by the same exactly-one-session rule as OnAppearing: the token for an
    /// e-shop session, or the ID and PIN for a card session. It returns at most the first two
    /// transactions, numbered "#1" and "#2". Every failure path returns an empty list, never null.
    /// </summary>
    private async Task<List<GetTransactionsHeader>> LoadRecentTransactions()
    {
        try
        {
            ObdeVio.DataContracts.GetPointDataContract dataContract = new ObdeVio.DataContracts.GetPointDataContract();
            if (ObdeVio.Data.AppConstants.LoggedIn && ObdeVio.Data.AppConstants.BririLorLoggedIn == false)
            {
                dataContract.Token = ObdeVio.Data.AppConstants.token256;
            }
            else if (ObdeVio.Data.AppConstants.LoggedIn == false && ObdeVio.Data.AppConstants.BririLorLoggedIn)
            {
                dataContract.CustomerID = ObdeVio.Data.AppConstants.CurrentBririLor.CustomerID;
                dataContract.Pin = ObdeVio.Data.AppConstants.CurrentBririLor.Pin;
            }
            else
            {
                return new List<ObdeVio.DataContracts.GetTransactionsHeader>();
            }
            var json = await ObdeVio.Data.LorvitixWebClient.Client.ExecPostCallJson(ObdeVio.Data.AppConstants.LorvitixCtrl + "GetCustomersTransactions", ObdeVio.Services.Singleton<ObdeVio.Services.JSonHandler>.Instance.Serialize(dataContract));
            ObservableCollection<ObdeVio.DataContracts.GetTransactionsHeader> response = ObdeVio.Services.Singleton<ObdeVio.Services.JSonHandler>.Instance.Deserialize<ObservableCollection<ObdeVio.DataContracts.GetTransactionsHeader>>(json);

            if (response != null && response.Count > 0)
            {
                List<ObdeVio.DataContracts.GetTransactionsHeader> tempList = new List<ObdeVio.DataContracts.GetTransactionsHeader>();
                int counter = 0;

                // Assign AscendingNumber and Year at the time of fetching
                foreach (var transaction in response.Take(2))
                {
                    counter++;
                    transaction.AscendingNumberInt = counter;
                    transaction.AscendingNumber = "#" + counter;

                    // Parse and assign Year immediately
                    if (DateTime.TryParse(transaction.Saledate, out DateTime parsedDate))
                    {
                        transaction.SaleYear = parsedDate.Year.ToString();  // Store year directly
                    }

                    tempList.Add(transaction);
                }

                return tempList;
            }
            else
            {
                return new List<ObdeVio.DataContracts.GetTransactionsHeader>();
            }
        }
        catch (Exception ex)
        {
             ObdeVio.Data.AppConstants._firebaseCrashlyticsService.Log(ex);
            return new List<ObdeVio.DataContracts.GetTransactionsHeader>();
        }
    }

    /// <summary>
    /// Posts the padded ID and PIN to the wallet endpoint and, when Checker is set, opens the
    /// returned Message with the system launcher. A non-null response counts as success even when
    /// Checker is false.
    /// </summary>
    private async Task<bool> AddToGoogleWallet()
    {
        try
        {
            PassBookRequest dataContract = new PassBookRequest();
            dataContract.CustomerId = string.Concat("00000000000", ObdeVio.Data.AppConstants.CurrentBririLor.CustomerID).Substring(ObdeVio.Data.AppConstants.CurrentBririLor.CustomerID.Length, 11);
            dataContract.Pin = ObdeVio.Data.AppConstants.CurrentBririLor.Pin;
            dataContract.WhatForm = "Android App";
            var json = await ObdeVio.Data.LorvitixWebClient.Client.ExecPostCallJson("/GoogleWalletApi/api/values/", ObdeVio.Services.Singleton<ObdeVio.Services.JSonHandler>.Instance.Serialize(dataContract));

            PassBookResponse response = ObdeVio.Services.Singleton<ObdeVio.Services.JSonHandler>.Instance.Deserialize<PassBookResponse>(json);
            if (response != null)
            {
                if (response.Checker)
                {
                    await Launcher.OpenAsync(response.Message);
                }

                return true;
            }
            return false;
        }
        catch (Exception ex)
        {
             ObdeVio.Data.AppConstants._firebaseCrashlyticsService.Log(ex);
            return false;
        }
    }

    /// <summary>
    /// The busy flag brackets the wallet call on both the success and error paths; the result of
    /// AddToGoogleWallet is not inspected.
    /// </summary>
    private async void AddToWallet_Clicked(object sender, EventArgs e)
    {
        bool isWalletAdded = Preferences.Get("AddedToWallet", false);

        try
        {
            bin.IsBusy = true;
            await AddToGoogleWallet();
            bin.IsBusy = false;
        }
        catch(Exception ex)
        {
             ObdeVio.Data.AppConstants._firebaseCrashlyticsService.Log(ex);
            bin.IsBusy = false;
        }
        finally
        {
            navigated = false;
        }
    }

    private async void ProfileSettingsTapped(object sender, TappedEventArgs e)
    {
        try
        {
            if (!navigated)
            {
                navigated = true;
                // The flag stays set while the push is awaited, so repeated taps during navigation
                // do nothing; finally clears it afterwards.
                await Shell.Current.Navigation.PushAsync(new ObdeVio.EshopViews.EshopEditProfilePage());
            }
        }
        catch (Exception ex)
        {
             ObdeVio.Data.AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
        finally
        {
            navigated = false;
        }
    }

    private async void OnBackPressed(object sender, TappedEventArgs e) => await Shell.Current.Navigation.PopAsync();

    private void ShowEvoucherTerms(object sender, EventArgs e)
    {
        try
        {
            // The catch covers only creating the sheet and queuing the call; the navigation itself
            // runs later on the main thread.
            SheetsAndPopUps.EVoucherTerms evoucher = new SheetsAndPopUps.EVoucherTerms();
            MainThread.BeginInvokeOnMainThread(() =>
            {
                ObdeVio.Data.AppConstants._bottomSheetNavigationService.NavigateToAsync(evoucher, null, null, sheet =>
                {
                    sheet.CurrentState = BottomSheetState.Large;
                });
            });
        }
        catch (Exception ex)
        {
            ObdeVio.Data.AppConstants._firebaseCrashlyticsService.Log(ex);
        }
        finally
        {
            navigated = false;
        }
    }
    /// <summary>
    /// Same as FlipToBack, except the tapped grid is treated as the visible face itself.
    /// </summary>
    private async void FlipToBackLeft(object sender, TappedEventArgs e)
    {

        try
        {

            var back = sender as Grid;
            var front = back.Parent.FindByName<Grid>("BackView");
            await Flip(back, front);
        }
        catch (Exception ex) { }
    }
    private void QrCodeTapped(object sender, TappedEventArgs e)
    {
        try
        {
            // Resetting before opening makes the zoom view start at its default scale each time.
            ZoomImageView.Reset();
            ZoomImageViewRoot.IsOpen = true;
        }
        catch (Exception ex)
        {
            navigated = false;
        }
    }

    private async void OpenTransactions(object sender, EventArgs e)
    {
        try
        {
            if (!navigated)
            {
                navigated = true;
                // The flag guards against pushing two transaction pages from quick repeated taps.
                await Shell.Current.Navigation.PushAsync(new ObdeVio.LorvitixViews.LorvitixTransactionsListPage());
            }
        }
        catch (Exception ex)
        {
            navigated = false;
        }
        finally
        {
            navigated = false;
        }
    }

    private void CloseDravolioQR(object sender, EventArgs e)
    {
        ZoomImageViewRoot.IsOpen = false;
        ZoomImageView.Reset();
    }

    // The log-in sheet closed: with a card or e-shop session the card loads, else back to the home tab.
    private void Sheet_Dismissed(object sender, PopupNavigationEventArgs e)
    {
        // Detaching here makes the handler run once per popup push; OnAppearing subscribes again
        // when it shows the popup the next time.
        Mopups.Services.MopupService.Instance.Popped -= Sheet_Dismissed;
        LoginClosed();
    }

    /// <summary>
    /// Android counterpart of Sheet_Dismissed; the sheet's Closed event is wired per sheet, so
    /// there is nothing to unsubscribe.
    /// </summary>
    private void SheetAndr_Dismissed(object sender, EventArgs e) => LoginClosed();

    void LoginClosed()
    {
        // Both flags are cleared first so the re-run of OnAppearing can open a new sheet if the
        // session check still fails, e.g. when both session flags are set.
        isLogin = false;
        navigated = false;
        if (ObdeVio.Data.AppConstants.LoggedIn || ObdeVio.Data.AppConstants.BririLorLoggedIn)
            OnAppearing();
        else
            ((AppShell)Application.Current.MainPage).SwitchtoTab(0);
    }
}
