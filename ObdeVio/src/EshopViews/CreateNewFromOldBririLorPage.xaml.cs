/*
 * Checks the card and mobile fields, asks the server to send a one-time code to the mobile, and
 * moves on only when the server reports success. On failure, the page stays and ErrorLabel shows
 * the reason.
 */
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;

namespace ObdeVio.EshopViews;

/// <summary>A holder of an old card without PIN: a one-time code to the card's mobile, then the registration page gives a new PIN.</summary>
public partial class CreateNewFromOldBririLorPage : ContentPage
{
    public CreateNewFromOldBririLorPage()
    {
        InitializeComponent();
    }

    async void SendCode(object sender, EventArgs e)
    {
        var mobile = MobileEntry.Text?.Trim() ?? "";
        // The mobile must be exactly 10 characters and start with "69": "6912345678" passes, while
        // "2101234567" or a 9-character value fails. The card field is only checked for being
        // non-empty.
        if (string.IsNullOrEmpty(CardEntry.Text) || !mobile.StartsWith("69") || mobile.Length != 10)
        {
            ErrorLabel.Text = "Συμπληρώστε την κάρτα και το κινητό σας";
            return;
        }
        var json = Singleton<JSonHandler>.Instance;
        // Only the mobile is sent, in the CustomerID field; the card text is not part of the
        // request.
        var answer = json.Deserialize<ReturnDataContract>(await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "CreateCustomerOTP", json.Serialize(new RequestDataContract { CustomerID = mobile })));
        // A reply that deserializes to null, or one whose flag is false, both count as failure.
        if (answer?.IfOkFromService != true)
        {
            ErrorLabel.Text = answer?.ReturnAnswerFromService ?? "Πρόβλημα επικοινωνίας. Παρακαλώ δοκιμάστε αργότερα";
            return;
        }
        // The login option is set before the push, so it is already in place when the verification
        // page is created.
        AppConstants.Options = AppConstants.LoginOptions.RegisterOldDravolio;
        await Shell.Current.Navigation.PushAsync(new OTPVerificationPage(mobile));
    }

    async void OnBackPressed(object sender, TappedEventArgs e) => await Shell.Current.Navigation.PopAsync();
}
