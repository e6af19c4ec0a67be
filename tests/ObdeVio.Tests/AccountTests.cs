// Jobs 2 (log in with phone + OTP or card + PIN) and 18 (MorePage, profile, settings, notifications), against the server stand-in.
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
        OpenMore(app);
        app.System.Tap("Σύνδεση / Εγγραφή");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("CustIDEntry")));
    }

    static void OpenMore(AppSession app)
    {
        Assert.True(app.System.WaitFor(() => Shell.Current is AppShell));
        ((AppShell)Shell.Current).SwitchtoTab(4);
        if (!app.System.WaitFor(() => app.System.CurrentPage is MorePage, TimeSpan.FromSeconds(2)))
            Shell.Current.Navigation.PushAsync(new MorePage());   // the host's shell shows no tab pages yet
        Assert.True(app.System.WaitFor(() => app.System.CurrentPage is MorePage));
    }

    static void TypeOtp(AppSession app, string code)
    {
        for (var i = 0; i < 6; i++) app.System.Type("step" + (i + 1), code[i].ToString());
    }

    [Fact]
    public void PhoneAndOtpLogInRefusesAWrongCodeThenRestoresTheCardAndItsBasket()
    {
        using var app = new AppSession();
        ServerApp.Data.ById(Card).Basket.Add(new BasketLine { Itemcode = "2000101", Qty = 2 });
        OpenLogin(app);
        app.System.Tap("NewCardButton");
        app.System.Type("PhoneEntry", Mobile);
        app.System.Tap("PhoneNextButton");
        var otpPage = app.WaitForPage<OTPVerificationPage>();
        var otp = ServerApp.LastOtp(Mobile);

        TypeOtp(app, "00000" + (char)('0' + (otp[5] - '0' + 1) % 10));   // the last box differs, so typing the right code checks again
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Λάθος κωδικός μιας χρήσης")));
        Assert.Same(otpPage, app.System.CurrentPage);

        TypeOtp(app, otp);
        app.WaitForPage<CreateNewBririLorPage>();
        app.System.Tap("RegisterButton");
        Assert.True(app.System.WaitFor(() => AppConstants.LoggedIn));
        Assert.Equal(Card, AppConstants.CurrentBririLor.CustomerID);
        Assert.Equal(ServerApp.Data.ById(Card).Pin, AppConstants.CurrentBririLor.Pin);
        Assert.Contains(AppConstants.UserBasket, i => i.Itemcode == "2000101" && i.UserQty == 2);
        Assert.Contains(Card, Preferences.Get("BririLorForPoints", ""));
    }

    [Fact]
    public void CardAndPinLogInLocksAfterThreeWrongPinsAndUnlocksWithTheCodeSentToTheMobile()
    {
        using var app = new AppSession();
        OpenLogin(app);
        app.System.Type("CustIDEntry", "12345678");
        for (var i = 0; i < 3; i++)
        {
            app.System.Type("CustPinEntry", "0000");
            app.System.Tap("LoginButton");
        }
        Assert.False(AppConstants.LoggedIn);
        Assert.Contains("UnlockButton", app.System.Show());

        app.System.Type("OtpCreateEntry", ServerApp.LastOtp(Mobile));
        app.System.Tap("UnlockButton");
        app.System.Type("CustPinEntry", "1234");
        app.System.Tap("LoginButton");
        Assert.True(app.System.WaitFor(() => AppConstants.LoggedIn && AppConstants.CurrentBririLor.FirstName == "Μαρία"));
        Assert.False(AppConstants.BririLorLoggedIn);
    }

    [Fact]
    public void AccountPagesNewsletterPostcodeProfileAndLogOut()
    {
        using var app = new AppSession();
        OpenLogin(app);
        app.System.Type("CustIDEntry", Card);
        app.System.Type("CustPinEntry", "1234");
        app.System.Tap("LoginButton");
        Assert.True(app.System.WaitFor(() => AppConstants.LoggedIn));

        // newsletter: a bad address is refused, a good one kept
        var more = app.WaitForPage<MorePage>();
        app.System.Tap("Newsletter");
        app.System.Type("AddEmailToNewsLetter", "not-an-email");
        Assert.Contains("Παρακαλώ εισάγετε έγκυρο email", app.System.Show());
        app.System.Tap("okButton");
        app.System.Tap("Newsletter");
        app.System.Type("AddEmailToNewsLetter", "maria@example.com");
        Assert.True(app.System.WaitFor(() => Preferences.Get("newsletter_mail", "") == "maria@example.com"));

        // profile from the server
        app.System.Tap("Προφίλ");
        app.WaitForPage<EshopEditProfilePage>();
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains(Card)));
        app.System.Back();

        app.System.Tap("Ρυθμίσεις");
        Assert.Contains("Δικαιώματα εφαρμογής", app.System.Show());
        app.System.Back();

        // log out
        app.System.Tap("Αποσύνδεση");
        app.System.Tap("okButton");
        Assert.True(app.System.WaitFor(() => !AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn));
    }

    [Fact]
    public void PostcodeOutsideTheServedAreaIsRefused()
    {
        using var app = new AppSession();
        OpenMore(app);
        app.WaitForPage<MorePage>();
        app.System.Tap("Αλλαγή Τ.Κ.");
        app.System.Type("ChangePostalCodeEntry", "99999");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("99999")));
        Assert.NotEqual("99999", AppConstants.IfZipChanged);
        app.System.Type("ChangePostalCodeEntry", "54622");
        Assert.True(app.System.WaitFor(() => AppConstants.IfZipChanged == "54622"));
    }
}
