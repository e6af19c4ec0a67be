using System.Collections.ObjectModel;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.EshopViews;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Plugin.Maui.BottomSheet;

namespace ObdeVio.SheetsAndPopUps;

// The log-in sheet's construction and the members its other pieces call: the log-in with card and PIN,
// a new PIN through the mobile, and the basket's upload and removals.
public partial class LoginBottomSheetAndroid : BottomSheet
{
    readonly LoginViewModel bin = new();
    bool navigated;
    bool _isDisposed;
    int failedLogins;
    /// <summary>Opened from the card's pages (BririLor) rather than the e-shop's.</summary>
    readonly bool IsElveLor;

    public LoginBottomSheetAndroid(bool isElveLor)
    {
        InitializeComponent();
        IsElveLor = isElveLor;
        bin.IsFromBririLor = isElveLor;
        AppConstants.Options = AppConstants.LoginOptions.Login;
        BindingContext = bin;
    }

    async void LoginClicked(object sender, EventArgs e)
    {
        KeyboardCompleted();
        await GetCustomerSynch(CustIDEntry.Text, CustPinEntry.Text, true);
    }

    /// <summary>Logs in with card and PIN, restores the basket and closes the sheet; fromLogin tells which form asked.</summary>
    private async Task<bool> GetCustomerSynch(string card, string pin, bool fromLogin)
    {
        try
        {
            bin.IsBusy = true;
            if (!await bin.LoginWithCard(card, pin))
            {
                if (!fromLogin)
                {
                    bin.ErrorMessage2 = bin.ErrorMessage;
                    bin.ErrorMessage = "";
                }
                // The server locks the card after three wrong PINs; it is unlocked with a one-time code.
                else if (++failedLogins >= 3)
                {
                    bin.IFRequireOTP = true;
                    CustPinEntry.IsEnabled = false;
                    CustpinEntry.IsEnabled = false;
                }
                bin.IsBusy = false;
                return false;
            }
            await GetBasket(true);
            bin.IsBusy = false;
            _isDisposed = true;
            MainThread.BeginInvokeOnMainThread(() => AppConstants._bottomSheetNavigationService.GoBackAsync());
            return true;
        }
        catch (Exception ex)
        {
            navigated = false;
            bin.IsBusy = false;
            bin.ErrorMessage = "Πρόβλημα επικοινωνίας. Παρακαλώ δοκιμάστε αργότερα";
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return false;
        }
    }

    /// <summary>A card holder without PIN: a one-time code to the mobile, then a new PIN on the registration page.</summary>
    private async Task<bool> CreateNewPinForUpdateCustomer()
    {
        bin.ErrorMessage2 = "";
        var mobile = CustpinEntry.Text?.Trim() ?? "";
        if (string.IsNullOrEmpty(CustidEntry.Text) || !mobile.StartsWith("69") || mobile.Length != 10)
        {
            bin.ErrorMessage2 = "Συμπληρώστε την κάρτα και το κινητό σας";
            return false;
        }
        bin.IsBusy = true;
        if (!await CreateCustomerOTP(mobile))
        {
            bin.ErrorMessage2 = bin.ErrorMessage4;
            bin.IsBusy = false;
            return false;
        }
        bin.IsBusy = false;
        MainThread.BeginInvokeOnMainThread(() => AppConstants._bottomSheetNavigationService.GoBackAsync());
        if (!navigated)
        {
            navigated = true;
            AppConstants.Options = AppConstants.LoginOptions.RegisterOldDravolio;
            await Shell.Current.Navigation.PushAsync(new OTPVerificationPage(mobile));
        }
        return true;
    }

    private async Task<bool> DeleteFromBasket(ItemViewModel item)
    {
        return await BasketService.DeleteLine(item);
    }

    /// <summary>Sends the device's basket to the server's, then reads it back.</summary>
    private async Task<bool> InsertBasketFromCategories()
    {
        if (await BasketService.SendDeviceBasket())
            await GetBasket(false);
        return true;
    }
}
