/*
 * Registers a customer from the mobile number and one-time code given to the constructor, together
 * with the name, email and postcode fields. A valid reply supplies a card ID and PIN, which are
 * used to log in; the device's basket is then merged into the card's, the login option is set and
 * the navigation stack returns to its root. Any refusal or exception shows an alert and leaves the
 * page open for another try.
 */
using ObdeVio.Data;
using ObdeVio.DataContractsEshop;
using ObdeVio.DataContractsLorvitix;
using ObdeVio.Services;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

/// <summary>
/// Registration after the mobile's one-time code: the card of that mobile gets a new PIN (or a new card is made),
/// then the customer is logged in with it and the basket restored.
/// </summary>
public partial class CreateNewBririLorPage : ContentPage
{
    readonly int otp;
    readonly string mobile;
    /// <summary>
    /// Blocks a second tap while a registration is running; the finally block always clears it.
    /// </summary>
    bool navigated;

    public CreateNewBririLorPage(int otp, string mobile)
    {
        InitializeComponent();
        this.otp = otp;
        this.mobile = mobile;
        MobileLabel.Text = "Κινητό: " + mobile;
    }

    async void Register(object sender, EventArgs e)
    {
        if (navigated) return;
        navigated = true;
        Busy.IsRunning = true;
        try
        {
            // Text fields are trimmed, and an empty field sends null.
            var request = new CreateNewBririLorDataContract
            {
                FirstName = FirstNameEntry.Text?.Trim(), LastName = LastNameEntry.Text?.Trim(), EMail = EmailEntry.Text?.Trim(), Zip = ZipEntry.Text?.Trim(),
                MobilePhone = mobile, OTPCode = otp,
            };
            var json = Singleton<JSonHandler>.Instance;
            var card = json.Deserialize<BririLorCustomersDataContract>(await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "CreateNewBririLor", json.Serialize(request)));
            if (card?.IfOkFromService != true)
            {
                customDisplayAlert.Show("Αποτυχία", card?.ServiceResponse ?? "Πρόβλημα επικοινωνίας. Παρακαλώ δοκιμάστε αργότερα", "", "ΟΚ", (s, a) => customDisplayAlert.Hide());
                return;
            }
            var login = new LoginViewModel();
            // Login uses the card and PIN returned by the service, not anything the user typed; on
            // failure the login view model's message is shown.
            if (!await login.LoginWithCard(card.CustomerID, card.Pin))
            {
                customDisplayAlert.Show("Αποτυχία", login.ErrorMessage, "", "ΟΚ", (s, a) => customDisplayAlert.Hide());
                return;
            }
            // The log-in sheet's basket merge: the device's basket joins the card's.
            await new SheetsAndPopUps.LoginBottomSheetAndroid(false).GetBasket(true);
            // Set only after the basket merge has succeeded.
            AppConstants.Options = AppConstants.LoginOptions.LoggedIn;
            await Shell.Current.Navigation.PopToRootAsync();
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("Αποτυχία", "Υπήρξε σφάλμα στην διαδικασία. Προσπαθήστε ξανά", "", "ΟΚ", (s, a) => customDisplayAlert.Hide());
        }
        finally
        {
            navigated = false;
            Busy.IsRunning = false;
        }
    }

    async void OnBackPressed(object sender, TappedEventArgs e) => await Shell.Current.Navigation.PopToRootAsync();
}
