using System.Collections.ObjectModel;
using Mopups.Services;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.EshopViews;
using ObdeVio.Services;
using ObdeVio.ViewModels;

namespace ObdeVio.SheetsAndPopUps;

// The log-in popup's construction and the members its other pieces call: the log-in with card and PIN,
// a new PIN through the mobile, the basket's upload and removals, and its height.
public partial class LoginBottomSheet : Mopups.Pages.PopupPage
{
    ViewModels.LoginViewModel bin = new();
    bool navigated;
    bool _isDisposed;
    int failedLogins;
    /// <summary>Opened from the card's pages (BririLor) rather than the e-shop's.</summary>
    readonly bool IsElveLor;

    public LoginBottomSheet(bool isElveLor)
    {
        InitializeComponent();
        IsElveLor = isElveLor;
        bin.IsFromBririLor = isElveLor;
        AppConstants.Options = AppConstants.LoginOptions.Login;
        BindingContext = bin;
    }

    async void LoginClicked(object sender, EventArgs e) => await GetCustomerSynch(true);

    /// <summary>Logs in with the card and PIN typed, restores the basket and closes the popup.</summary>
    private async Task<bool> GetCustomerSynch(bool fromLogin)
    {
        try
        {
            bin.IsBusy = true;
            if (!await bin.LoginWithCard(bin.BririLorPin, bin.BririLorPassword))
            {
                // The server locks the card after three wrong PINs; it is unlocked with a one-time code.
                if (fromLogin && ++failedLogins >= 3)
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
            await MopupService.Instance.PopAsync();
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
        var mobile = OldPhoneEntry.Text?.Trim() ?? "";
        if (string.IsNullOrEmpty(bin.BririLorPin) || !mobile.StartsWith("69") || mobile.Length != 10)
        {
            bin.ErrorMessage = "Συμπληρώστε την κάρτα και το κινητό σας";
            return false;
        }
        bin.IsBusy = true;
        if (!await CreateCustomerOTP(mobile))
        {
            bin.IsBusy = false;
            return false;
        }
        bin.IsBusy = false;
        await MopupService.Instance.PopAsync();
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

    static double GetEightyFivePercentOfScreenHeight() =>
        DeviceDisplay.Current.MainDisplayInfo.Height / Math.Max(DeviceDisplay.Current.MainDisplayInfo.Density, 1) * 0.85;
}
