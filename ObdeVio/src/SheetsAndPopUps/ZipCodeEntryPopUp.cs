/*
 * Asks the user for a postcode and checks it against the shop service before accepting it. The OK
 * button and the entry's Completed event share one handler. That handler rejects blank input
 * locally, posts the trimmed code, and either stores it and closes or shows the service's message.
 * The close button dismisses the popup with nothing stored.
 */
using Mopups.Pages;
using Mopups.Services;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;

namespace ObdeVio.SheetsAndPopUps;

/// <summary>Asks a guest with no postcode for one (E:CheckIfOkZip); an accepted postcode becomes AppConstants.ZipCode
/// and AppConstants.IfZipChanged, which the page underneath reads when the popup is popped.</summary>
public class ZipCodeEntryPopUp : PopupPage
{
    readonly Entry ZipEntry = new() { Placeholder = "Ταχυδρομικός κώδικας", Keyboard = Keyboard.Numeric };
    readonly Label ErrorMessage = new() { TextColor = Colors.Red };

    public ZipCodeEntryPopUp()
    {
        var ok = new Button { Text = "OK" };
        ok.Clicked += ZipEntryCompleted;
        // Pressing return on the keyboard submits the same way as tapping OK.
        ZipEntry.Completed += ZipEntryCompleted;
        var close = new Button { Text = "Κλείσιμο" };
        close.Clicked += async (_, _) => await MopupService.Instance.PopAsync();
        Content = new VerticalStackLayout
        {
            Padding = 20, Spacing = 10, BackgroundColor = Colors.White, VerticalOptions = LayoutOptions.Center,
            Children = { new Label { Text = "Συμπληρώστε τον ταχυδρομικό σας κώδικα", FontSize = 18 }, ZipEntry, ErrorMessage, ok, close }
        };
    }

    async void ZipEntryCompleted(object sender, EventArgs e)
    {
        try
        {
            // Any previous error is cleared before each attempt.
            ErrorMessage.Text = "";
            // A blank or whitespace-only entry is refused without a network call.
            if (string.IsNullOrWhiteSpace(ZipEntry.Text))
            {
                ErrorMessage.Text = "Το πεδίο δεν μπορεί να είναι άδειο";
                return;
            }
            // The trimmed postcode is sent in the Customerid field of the check contract, together
            // with the pass key.
            var ret = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "CheckIfOkZip", Singleton<JSonHandler>.Instance.Serialize(new CustCheckDataContract { Customerid = ZipEntry.Text.Trim(), PassKey = AppConstants.PassKey }));
            var answer = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(ret);
            // Only an explicit true accepts the code; a null answer or a false answer both fall to
            // the error branch.
            if (answer?.IfOkFromService == true)
            {
                AppConstants.ZipCode = AppConstants.IfZipChanged = ZipEntry.Text.Trim();
                await MopupService.Instance.PopAsync();
            }
            else
                ErrorMessage.Text = string.IsNullOrEmpty(answer?.ServiceResponse) ? "Ελέγξτε το πέδιο και προσπαθήστε ξανά" : answer.ServiceResponse;
        }
        catch (Exception ex)
        {
            // A failed call is only logged: no error text is shown and the popup stays open.
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }
}
