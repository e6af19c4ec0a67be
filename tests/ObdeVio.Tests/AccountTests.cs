// Jobs 2 (log in with phone + OTP or card + PIN, register a card) and 18 (MorePage: newsletter, postcode, profile, transactions,
// notifications, theme colour, settings, log out), from the start through the host against the server stand-in.
using ObdeVio.ApplicationViews;
using ObdeVio.Data;
using ObdeVio.EshopViews;
using ObdeVio.LorvitixViews;
using ObdeVio.Server;
using ObdeVio.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

namespace ObdeVio.Tests;

public class AccountTests
{
    const string Card = "00012345678", Mobile = "6912345678";

    /// <summary>MorePage's tab, then its "Σύνδεση / Εγγραφή" button: the log-in sheet on top.</summary>
    static void OpenLogin(AppSession app)
    {
        // Needs MorePage on top, which OpenMore makes sure of. The wait on "CustIDEntry" in the
        // shown text is what tells that the log-in sheet has opened, since the tap does not open
        // it at once.
        OpenMore(app);
        app.System.Tap("Σύνδεση / Εγγραφή");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("CustIDEntry")));
    }

    static void OpenMore(AppSession app)
    {
        // Waits until the shell is the app's AppShell before tapping its "Περισσότερα" tab, then
        // waits again until MorePage is on top.
        Assert.True(app.System.WaitFor(() => Shell.Current is AppShell));
        app.System.Tap("Περισσότερα");
        app.WaitForPage<MorePage>();
    }

    static void TypeOtp(AppSession app, string code)
    {
        // Fills the six boxes step1 to step6 with one character each, so code needs at least six
        // characters; for "123456", step1 gets "1" and step6 gets "6". A shorter code throws from
        // code[i] before the boxes are full.
        for (var i = 0; i < 6; i++) app.System.Type("step" + (i + 1), code[i].ToString());
    }

    [Fact]
    public void PhoneAndOtpLogInRefusesAWrongCodeThenRestoresTheCardAndItsBasket()
    {
        using var app = new AppSession();
        // The basket line is put on the server's copy of the card before any log-in, so the later
        // check on UserBasket proves the app fetched it back after registering.
        ServerApp.Data.ById(Card).Basket.Add(new BasketLine { Itemcode = "2000101", Qty = 2 });
        OpenLogin(app);
        app.System.Tap("NewCardButton");
        app.System.Type("PhoneEntry", Mobile);
        app.System.Tap("PhoneNextButton");
        var otpPage = app.WaitForPage<OTPVerificationPage>();
        var otp = ServerApp.LastOtp(Mobile);

        // Example: for the OTP "482913", the last digit 3 gives (3 + 1) % 10 = 4, so "000004" is
        // typed. The last digit always differs from the real one, and 9 wraps to 0.
        TypeOtp(app, "00000" + (char)('0' + (otp[5] - '0' + 1) % 10));   // the last box differs, so typing the right code checks again
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Λάθος κωδικός μιας χρήσης")));
        // A refused code leaves the same OTP page on top, so the right code can be typed into the
        // same boxes.
        Assert.Same(otpPage, app.System.CurrentPage);

        TypeOtp(app, otp);
        app.WaitForPage<CreateNewBririLorPage>();
        app.System.Tap("RegisterButton");
        // Registering runs asynchronously, so the test waits for LoggedIn instead of asserting it
        // at once.
        Assert.True(app.System.WaitFor(() => AppConstants.LoggedIn));
        Assert.Equal(Card, AppConstants.CurrentBririLor.CustomerID);
        // The PIN is never typed on this path: the app gets the card's PIN from the server's
        // record.
        Assert.Equal(ServerApp.Data.ById(Card).Pin, AppConstants.CurrentBririLor.Pin);
        Assert.Contains(AppConstants.UserBasket, i => i.Itemcode == "2000101" && i.UserQty == 2);
        // The card is kept in secure storage under "BririLorForPoints", which the next start
        // reads.
        Assert.Contains(Card, SecureStorage.GetAsync("BririLorForPoints").Result);
        app.System.Tap("Κάρτα");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("1240")));   // the card's points
    }

    [Fact]
    public void AMobileWithoutACardRegistersANewOneUnderTheNameTyped()
    {
        // This mobile has no card in the server data, so after the OTP the app has to create one;
        // ByMobile then finds the new card.
        const string newMobile = "6900000001";
        using var app = new AppSession();
        OpenLogin(app);
        app.System.Tap("NewCardButton");
        app.System.Type("PhoneEntry", newMobile);
        app.System.Tap("PhoneNextButton");
        app.WaitForPage<OTPVerificationPage>();
        TypeOtp(app, ServerApp.LastOtp(newMobile));
        app.WaitForPage<CreateNewBririLorPage>();
        app.System.Tap("RegisterButton");
        // Registering without names is refused with this prompt, and okButton closes it before the
        // names are typed.
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Συμπληρώστε όνομα και επώνυμο")));
        app.System.Tap("okButton");

        app.System.Type("FirstNameEntry", "Νίκος");
        app.System.Type("LastNameEntry", "Νικολάου");
        app.System.Tap("RegisterButton");
        Assert.True(app.System.WaitFor(() => AppConstants.LoggedIn));
        var card = ServerApp.Data.ByMobile(newMobile);
        Assert.Equal(card.CustomerID, AppConstants.CurrentBririLor.CustomerID);
        // The typed first name ends up both in the server's new card and in the device's
        // CurrentBririLor.
        Assert.Equal("Νίκος", card.FirstName);
        Assert.Equal("Νίκος", AppConstants.CurrentBririLor.FirstName);
    }

    [Fact]
    public void AForgottenCardIsSentOnlyToAMobileThatHasOne()
    {
        using var app = new AppSession();
        OpenLogin(app);
        app.System.Tap("ForgotCardButton");
        // The three cases run in order on the same sheet. Six digits are refused for their length,
        // an unknown ten-digit mobile finds no card, and Mobile gets its card sent by SMS. The
        // answer is passed as the assert message so a failure names the case.
        foreach (var (mobile, answer) in new[] { ("691234", "Το πλήθος χαρακτήρων"), ("6900000009", "Δεν βρέθηκε κάρτα"), (Mobile, "στάλθηκε με SMS στο " + Mobile) })
        {
            app.System.Type("PhoneEntryDravolio", mobile);
            app.System.Tap("FindCardButton");
            Assert.True(app.System.WaitFor(() => app.System.Show().Contains(answer)), answer);
        }
    }

    [Fact]
    public void CardAndPinLogInLocksAfterThreeWrongPinsAndUnlocksWithTheCodeSentToTheMobile()
    {
        using var app = new AppSession();
        OpenLogin(app);
        // The card number is typed without its leading zeros; the final check shows it still
        // resolves to Μαρία's card.
        app.System.Type("CustIDEntry", "12345678");
        // Three wrong PINs in a row, with no wait between taps, are what lock the log-in.
        for (var i = 0; i < 3; i++)
        {
            app.System.Type("CustPinEntry", "0000");
            app.System.Tap("LoginButton");
        }
        Assert.False(AppConstants.LoggedIn);
        // While locked, the sheet shows UnlockButton instead of logging in.
        Assert.Contains("UnlockButton", app.System.Show());

        // The unlock code is the last OTP the server issued for Mobile, which the lock sends to
        // the card's mobile.
        app.System.Type("OtpCreateEntry", ServerApp.LastOtp(Mobile));
        app.System.Tap("UnlockButton");
        app.System.Type("CustPinEntry", "1234");
        app.System.Tap("LoginButton");
        Assert.True(app.System.WaitFor(() => AppConstants.LoggedIn && AppConstants.CurrentBririLor.FirstName == "Μαρία"));
        // A card-and-PIN log-in sets LoggedIn but leaves BririLorLoggedIn false.
        Assert.False(AppConstants.BririLorLoggedIn);
    }

    [Fact]
    public void ALoggedInCardIsKeptOutOfThePreferencesAndRestoredAtTheNextStart()
    {
        string kept;
        // The first session is disposed before the second starts; its Dispose deletes both the
        // preferences file and the secure storage file, so only kept carries the card across.
        using (var app = new AppSession())
        {
            OpenLogin(app);
            app.System.Type("CustIDEntry", Card);
            app.System.Type("CustPinEntry", "1234");
            app.System.Tap("LoginButton");
            Assert.True(app.System.WaitFor(() => AppConstants.LoggedIn));
            Assert.False(Preferences.ContainsKey("BririLorForPoints"));   // the card's number and PIN
            kept = SecureStorage.GetAsync("BririLorForPoints").Result;
        }
        // The kept callback runs before the app starts. It marks the start as not the first, and
        // KeepCard writes the card back into the secure storage file that the first session's
        // Dispose deleted.
        using var restarted = new AppSession(kept: p => { p.Set("IsFirstTime", false); AppSession.KeepCard(kept); });
        Assert.True(restarted.System.WaitFor(() => AppConstants.LoggedIn && AppConstants.CurrentBririLor.FirstName == "Μαρία"));   // the splash restored the card
        Assert.False(Preferences.ContainsKey("BririLorForPoints"));   // nor does the start's log-in put them there
    }

    [Fact]
    public void MorePageEntriesForALoggedInCardThenLogOut()
    {
        // Seeds one notification, as JSON under "_notifs", which the notifications page shows
        // later.
        using var app = new AppSession(kept: p => { p.Set("IsFirstTime", false); p.Set("_notifs", "[{\"Title\":\"Νέο φυλλάδιο\",\"Text\":\"Δείτε τις προσφορές\"}]"); });
        OpenLogin(app);
        app.System.Type("CustIDEntry", Card);
        app.System.Type("CustPinEntry", "1234");
        app.System.Tap("LoginButton");
        Assert.True(app.System.WaitFor(() => AppConstants.LoggedIn));

        // newsletter: a bad address is refused, a good one kept
        app.WaitForPage<MorePage>();
        // A bad address brings up the error text, and okButton dismisses it before the second try.
        app.System.Tap("Newsletter");
        app.System.Type("AddEmailToNewsLetter", "not-an-email");
        Assert.Contains("Παρακαλώ εισάγετε έγκυρο email", app.System.Show());
        app.System.Tap("okButton");
        app.System.Tap("Newsletter");
        app.System.Type("AddEmailToNewsLetter", "maria@example.com");
        // An accepted address is saved to Preferences under "newsletter_mail"; the save is
        // asynchronous, hence the wait.
        Assert.True(app.System.WaitFor(() => Preferences.Get("newsletter_mail", "") == "maria@example.com"));

        // profile from the server
        app.System.Tap("Προφίλ");
        app.WaitForPage<EshopEditProfilePage>();
        // The profile page fills in from the server, so the card number appears only after its
        // call returns.
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains(Card)));
        app.System.Back();

        app.System.Tap("Ιστορικό συναλλαγών");
        // "+12 πόντοι" is a movement from the server's transaction history for this card.
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("+12 πόντοι")));
        app.System.Back();

        app.System.Tap("Ειδοποιήσεις");   // the messages kept on the device
        Assert.Contains("Νέο φυλλάδιο", app.System.Show());
        app.System.Back();

        app.System.Tap("Αλλαγή Θέματος");   // the theme picked is kept
        // ThemeSelectorList[1] is the second theme. Its button carries no name, so it is found by
        // the hex of its colour on the next line.
        var theme = ((ViewModels.MorePageViewModel)app.System.CurrentPage.BindingContext).ThemeSelectorList[1];
        app.System.Tap(Microsoft.Maui.Graphics.Color.FromArgb(theme.ThemeDravolioColor).ToHex());   // the second theme's button, told by its colour
        app.System.Tap("Αποθήκευση");
        // Saving writes the theme's dravolio colour to Preferences and replaces the app-wide
        // ThemeColor resource.
        Assert.Equal(theme.ThemeDravolioColor, Preferences.Get("selected_theme_dravolio", ""));
        Assert.Equal(Microsoft.Maui.Graphics.Color.FromArgb(theme.ThemeColor), Application.Current.Resources["ThemeColor"]);

        app.System.Tap("Ρυθμίσεις");
        Assert.Contains("Δικαιώματα εφαρμογής", app.System.Show());
        app.System.Back();

        // log out
        app.System.Tap("Αποσύνδεση");
        // okButton confirms the log-out question.
        app.System.Tap("okButton");
        Assert.True(app.System.WaitFor(() => !AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn));
        // Logging out removes the card from secure storage, so the next start has nothing to
        // restore.
        Assert.Null(SecureStorage.GetAsync("BririLorForPoints").Result);   // the next start is a guest's
        // The widget dump is passed as the assert message, to show what was on screen if the text
        // never appears.
        Assert.True(app.System.WaitFor(() => app.System.Widgets().Contains("Συνδεθείτε στην BririLor")), app.System.Widgets());
        app.System.Tap("Περισσότερα");
        Assert.Contains("Αλλαγή Τ.Κ.", app.System.Show());   // a guest's entries again
    }

    [Fact]
    public void PostcodeOutsideTheServedAreaIsRefused()
    {
        using var app = new AppSession();
        OpenMore(app);
        app.System.Tap("Αλλαγή Τ.Κ.");
        app.System.Type("ChangePostalCodeEntry", "99999");
        // A postcode outside the served area stays typed in the entry but is not taken into
        // IfZipChanged.
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("99999")));
        Assert.NotEqual("99999", AppConstants.IfZipChanged);
        app.System.Type("ChangePostalCodeEntry", "54622");
        // An accepted postcode reaches IfZipChanged asynchronously, hence the wait.
        Assert.True(app.System.WaitFor(() => AppConstants.IfZipChanged == "54622"));
    }
}
