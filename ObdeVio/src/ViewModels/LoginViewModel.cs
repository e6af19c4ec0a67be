/*
 * Backs the log-in sheets with bindable messages, the one-time code, the typed card and PIN, and
 * LoginWithCard, which runs the whole card log-in. That method normalises the card, authenticates,
 * and exchanges the returned token for a session token. It then fetches the e-shop profile, the
 * card holder's data, the points and the voucher, and each call depends on state set by the ones
 * before it. The global log-in flags are set and the profiles saved only after all calls, so an
 * early failure leaves them untouched and reports through ErrorMessage.
 */
using System.Runtime.CompilerServices;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.DataContractsLorvitix;
using ObdeVio.Models;
using ObdeVio.Services;

namespace ObdeVio.ViewModels;

/// <summary>The log-in sheets' state (card, PIN, one-time code, messages) and the log-in with card and PIN.</summary>
public class LoginViewModel : BaseViewModel
{
    /// <summary>
    /// Raises PropertyChanged under the calling property's name only when the default comparer
    /// finds the new value different.
    /// </summary>
    void Set<T>(ref T field, T value, [CallerMemberName] string name = "")
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return;
        field = value;
        OnPropertyChanged(name);
    }

    bool isFromBririLor, ifRequireOTP;
    /// <summary>
    /// Messages and inputs start empty, so bindings never show null.
    /// </summary>
    string errorMessage = "", errorMessage2 = "", errorMessage3 = "", errorMessage4 = "", otpPassword = "", bririLorPin = "", bririLorPassword = "", eyeIcon = "\uf06e";

    public bool IsFromBririLor { get => isFromBririLor; set => Set(ref isFromBririLor, value); }
    public bool IFRequireOTP { get => ifRequireOTP; set => Set(ref ifRequireOTP, value); }
    public string ErrorMessage { get => errorMessage; set => Set(ref errorMessage, value); }
    public string ErrorMessage2 { get => errorMessage2; set => Set(ref errorMessage2, value); }
    public string ErrorMessage3 { get => errorMessage3; set => Set(ref errorMessage3, value); }
    public string ErrorMessage4 { get => errorMessage4; set => Set(ref errorMessage4, value); }
    public string OTPPassword { get => otpPassword; set => Set(ref otpPassword, value); }
    /// <summary>The card number typed.</summary>
    public string BririLorPin { get => bririLorPin; set => Set(ref bririLorPin, value); }
    /// <summary>The card's PIN typed.</summary>
    public string BririLorPassword { get => bririLorPassword; set => Set(ref bririLorPassword, value); }
    public string EyeIcon { get => eyeIcon; set => Set(ref eyeIcon, value); }

    /// <summary>
    /// Logs in with card and PIN as the start does (E:Login, E:GetCred, E:GetCustomerSynch, L:GetCustomerDataWithPin)
    /// and keeps the session in Preferences, the card in SecureStorage; on refusal ErrorMessage holds the server's reason.
    /// </summary>
    public async Task<bool> LoginWithCard(string card, string pin)
    {
        // Null input becomes empty and surrounding spaces are dropped before the checks, so " 123
        // " counts as three characters.
        card = (card ?? "").Trim();
        pin = (pin ?? "").Trim();
        // An empty field, or a card longer than 11 characters, fails at once with no network call.
        if (card.Length == 0 || card.Length > 11 || pin.Length == 0)
        {
            ErrorMessage = "Συμπληρώστε τον αριθμό της κάρτας και το PIN";
            return false;
        }
        // Left-pads the card with zeros to exactly 11 characters. For "12345" the joined string
        // has 16 characters, and the substring from index 5 keeps six zeros followed by 12345. A
        // 12-character card would lose its first digit, which the length check above prevents.
        card = ("00000000000" + card).Substring(card.Length, 11);
        var json = Singleton<JSonHandler>.Instance;
        // The padded card travels in the Email field and the PIN in Password of the authentication
        // contract.
        var auth = json.Deserialize<AuthLoginResponseDataContract>(await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "Login",
            json.Serialize(new UserForAuthenticationDataContract { Email = card, Password = pin })));
        // A null answer means no usable response. A refusal shows the server's own message, or the
        // connection text when the server sent none.
        if (auth == null || !auth.IsAuthSuccessful)
        {
            ErrorMessage = auth?.ErrorMessage ?? "Πρόβλημα επικοινωνίας. Παρακαλώ δοκιμάστε αργότερα";
            return false;
        }
        // The log-in token authorises this call, and its CreateTokenCheck becomes the session
        // token.
        var cred = json.Deserialize<GetCredDataContract>(await LorvitixWebClient.Client.ExecGetCallJson(AppConstants.EshopCtrl + "GetCred", auth.Token));
        if (string.IsNullOrEmpty(cred?.CreateTokenCheck))
        {
            ErrorMessage = "Πρόβλημα επικοινωνίας. Παρακαλώ δοκιμάστε αργότερα";
            return false;
        }
        // The session token is stored before GetCustomerSynch, which sends it as its Token, so
        // these two steps must stay in this order.
        AppConstants.token256 = cred.CreateTokenCheck;

        var eshop = json.Deserialize<EshopBririLorDataContract>(await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetCustomerSynch",
            json.Serialize(new UserForAuthenticationDataContract { PassKey = AppConstants.PassKey, Token = AppConstants.token256 })));
        // A failed profile fetch is not fatal: EshopBririLor keeps whatever value it already had.
        if (eshop?.IfOkFromService == true)
            AppConstants.EshopBririLor = DataConverters.DataTypeConverter.EshopProfileConverter(eshop);

        var holder = json.Deserialize<BririLorCustomersDataContract>(await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "GetCustomerDataWithPin",
            json.Serialize(new UserForAuthenticationDataContract { CustomerID = card, Pin = pin, PassKey = AppInfo.VersionString })));
        // Each preference flag is true only for the text "1". Without holder data the profile
        // still carries the card and PIN, so the points and voucher steps below always have an
        // object to fill.
        if (holder?.IfOkFromService == true)
            AppConstants.CurrentBririLor = new BririLorProfile
            {
                FirstName = holder.FirstName, LastName = holder.LastName, CustomerID = card, Address = holder.Address, AddressNo = holder.AddressNo,
                Mobile = holder.MobilePhone, Phone = holder.Telephone, Area = holder.Area, City = holder.City, Zip = holder.Zip, Email = holder.EMail, Pin = pin,
                IfOffers = holder.Ch1Sex == "1", IfSpecialOffers = holder.Ch2Sex == "1", IfMarketSearch = holder.Ch3Sex == "1", IfCustomerSales = holder.Ch4Sex == "1",
            };
        else
            AppConstants.CurrentBririLor = new BririLorProfile { CustomerID = card, Pin = pin };
        // The card's points and e-voucher, as BririLorPage fetches them, for the widgets refreshed after the log-in.
        var points = json.Deserialize<List<ElveLorPointsResponseDataContract>>(await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "GetPointWithPinForMobile",
            json.Serialize(new UserForAuthenticationDataContract { CustomerID = card, Pin = pin })));
        // Points are read only from the first entry and only when it reports success; a point
        // count that does not parse becomes 0.
        if (points?.Count > 0 && points[0].IfokFromService)
        {
            AppConstants.CurrentBririLor.CurrentPoints = int.TryParse(points[0].CustomerPoint, out var current) ? current : 0;
            AppConstants.CurrentBririLor.NeededPoints = points[0].MobilePhone ?? "";
            AppConstants.CurrentBririLor.DravolioUpdated = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
        }
        var voucher = json.Deserialize<BasicResponseDataContract>(await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "GetCardStatusEvoucher",
            json.Serialize(new UserForAuthenticationDataContract { CustomerID = card, PassKey = "PASSKEY_PLACEHOLDER" })));
        // A failed voucher call leaves both fields at their defaults. The voucher text is copied
        // only when the card is enabled.
        if (voucher?.IfOkFromService == true)
        {
            AppConstants.CurrentBririLor.IsCustomerEnable = voucher.IsCustomerEnable;
            if (voucher.IsCustomerEnable) AppConstants.CurrentBririLor.EVoucher = voucher.ServiceResponse;
        }
        // The token is AppConstants.Sha256 of card, underscore and PIN; for card 00000012345 and
        // PIN 1234 the text hashed is "00000012345_1234".
        AppConstants.ElveLorToken = AppConstants.Sha256(card + "_" + pin);
        // The flags are set only here, after every call, marking an e-shop log-in with
        // BririLorLoggedIn false and clearing the stored zip code.
        AppConstants.LoggedIn = true;
        AppConstants.BririLorLoggedIn = false;
        AppConstants.Options = AppConstants.LoginOptions.LoggedIn;
        AppConstants.ZipCode = "";
        // Saves the e-shop profile to Preferences and the card profile, PIN included, to
        // SecureStorage, then marks the widget as available.
        Preferences.Set("logged_user", json.Serialize(AppConstants.EshopBririLor));
        await SecureStorage.SetAsync("BririLorForPoints", json.Serialize(AppConstants.CurrentBririLor));
        Preferences.Set("has_bririlor_widget", true);
        ErrorMessage = "";
        return true;
    }
}
