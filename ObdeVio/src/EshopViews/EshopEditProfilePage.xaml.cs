/*
 * Code-behind for a profile-editing page that loads the signed-in customer's data from two
 * services into a shared view model and shows an alert when a call fails. OnAppearing dispatches
 * both loads in a fixed order and keeps the view model's IsBusy flag true until they finish.
 * GetCustomerInfoForBririLor fills personal fields, address fields and e-voucher status.
 * GetCustomerInfoForEshop then builds the e-shop profile, can overwrite the same personal fields,
 * and decorates the address list. Both loaders take a flag that limits them to refreshing
 * addresses only.
 */
using CommunityToolkit.Maui.Core.Extensions;
using Mopups.Services;
using ObdeVio.ViewModelsEshop;
using Application = Microsoft.Maui.Controls.Application;
using CommunityToolkit.Maui.Core;
using Color = Microsoft.Maui.Graphics.Color;
using ObdeVio.Data;
using ObdeVio.Models;
using Plugin.Maui.BottomSheet;

namespace ObdeVio.EshopViews;

public partial class EshopEditProfilePage : ContentPage
{
    /// <summary>
    /// Number of non-bulk addresses, recomputed by GetCustomerInfoForEshop on every successful
    /// load.
    /// </summary>
    int addressCount = 0;
    private bool sheetOpened = false;
    private bool bulksheetOpened = false;
    /// <summary>
    /// Set to true only when the e-shop service reports a PIN status of "0"; nothing here resets
    /// it.
    /// </summary>
    private bool isEshopClient = false;
    private BottomSheet newaddress;
    private BottomSheet newbulk;
    private Mopups.Pages.PopupPage addressTab;
    string _WhatUpdate = "";
    /// <summary>
    /// Single view model instance that is the page's binding context; every loader writes its
    /// results into it.
    /// </summary>
    EditProfilePageViewModel bin = new EditProfilePageViewModel();
    private bool navigated;
    public EshopEditProfilePage()
    {
        this.InitializeComponent();
        AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
        this.BindingContext = bin;
        AppConstants._firebaseAnalytics.Log("screen_view", "EshopEditProfilePage", "screen_name");
        AppConstants.FaceBookAnalytics.LogEventAsync(FacebookAppEventFactory.CreateScreenViewEvent(nameof(EshopEditProfilePage)));
    }
    protected override void OnAppearing()
    {
        base.OnAppearing();
        try
        {
            AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
            // Removing a handler that is not attached has no effect, so this is harmless on the
            // first appearance.
            MopupService.Instance.Popped -= Newaddress_Popped;

            navigated = false;
            bin.IsBusy = true;
            // The loads run on the dispatcher, so OnAppearing returns at once. The e-shop call
            // runs second, so its personal fields win when both services return them.
            Dispatcher.Dispatch(async () =>
            {
                await GetCustomerInfoForBririLor();
                await GetCustomerInfoForEshop();

                // When both login flags are true or both are false, BririlorLogged keeps its
                // previous value.
                if (AppConstants.BririLorLoggedIn == true && AppConstants.LoggedIn == false)
                {
                    bin.BririlorLogged = true;
                }
                else if (AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true)
                {
                    bin.BririlorLogged = false;
                }

                bin.IsBusy = false;
            });
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            bin.IsBusy = false;
        }
    }

    /// <summary>
    /// Returns true once the customer profile loads, even if the e-voucher lookup then fails.
    /// Returns false when the service rejects the request or the call throws. With _forAdress set,
    /// only the address fields are refreshed, which requires bin.BririLorProfile to exist already
    /// from an earlier full load.
    /// </summary>
    public async Task<bool> GetCustomerInfoForBririLor(bool _forAdress = false)
    {
        try
        {
            var BririLor = new DataContracts.UserForAuthenticationDataContract();
            // PIN and customer ID are sent only for a BririLor-only session; in any other case the
            // stored token identifies the user.
            if (!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn)
            {
                BririLor = new DataContracts.UserForAuthenticationDataContract
                {
                    Pin = AppConstants.CurrentBririLor.Pin,
                    CustomerID = AppConstants.CurrentBririLor.CustomerID,
                };
            }
            else
            {
                BririLor = new DataContracts.UserForAuthenticationDataContract
                {
                    Token = AppConstants.token256,
                };
            }

            var serviceString = await Data.LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "GetCustomerDataWithPin", Services.Singleton<Services.JSonHandler>.Instance.Serialize(BririLor));
            var ifAuthenticated = Services.Singleton<Services.JSonHandler>.Instance.Deserialize<DataContractsLorvitix.BririLorCustomersDataContract>(serviceString);

            // The profile is rebuilt only on a full load; an address-only refresh keeps the
            // existing profile object.
            if (ifAuthenticated.IfOkFromService)
            {
                if (!_forAdress)
                {
                    bin.BririLorProfile = new Models.BririLorProfile
                    {
                        FirstName = ifAuthenticated.FirstName,
                        LastName = ifAuthenticated.LastName,
                        CustomerID = ifAuthenticated.CustomerID,
                        Mobile = ifAuthenticated.MobilePhone,
                        Phone = ifAuthenticated.Telephone,
                        Email = ifAuthenticated.EMail,
                        Pin = AppConstants.CurrentBririLor.Pin,
                        IfOffers = ifAuthenticated.Ch1Sex == "1" ? true : false,
                        IfSpecialOffers = ifAuthenticated.Ch2Sex == "1" ? true : false,
                        IfMarketSearch = ifAuthenticated.Ch3Sex == "1" ? true : false,
                        IfCustomerSales = ifAuthenticated.Ch4Sex == "1" ? true : false,
                    };

                    bin.CustID = ifAuthenticated.CustomerID;
                    bin.EMail = ifAuthenticated.EMail;
                    bin.MobilePhone = ifAuthenticated.MobilePhone;
                    bin.Telephone = ifAuthenticated.Telephone;
                    bin.Pin = AppConstants.CurrentBririLor.Pin;
                    bin.LastName = ifAuthenticated.LastName;
                    bin.FirstName = ifAuthenticated.FirstName;
                    bin.Area = ifAuthenticated.Area;
                    bin.Address = ifAuthenticated.Address;
                    bin.AddressNo = ifAuthenticated.AddressNo;
                    bin.City = ifAuthenticated.City;
                    bin.Zip = ifAuthenticated.Zip;
                    bin.IfOffers = bin.BririLorProfile.IfOffers;
                    bin.IfSpecialOffers = bin.BririLorProfile.IfSpecialOffers;
                    bin.IfMarketSearch = bin.BririLorProfile.IfMarketSearch;
                    bin.IfCustomerSales = bin.BririLorProfile.IfCustomerSales;
                }
                // These address copies run in both modes, so the profile and the bound fields stay
                // in step after an address-only refresh.
                bin.BririLorProfile.Address = ifAuthenticated.Address;
                bin.BririLorProfile.AddressNo = ifAuthenticated.AddressNo;
                bin.BririLorProfile.Area = ifAuthenticated.Area;
                bin.BririLorProfile.City = ifAuthenticated.City;
                bin.BririLorProfile.Zip = ifAuthenticated.Zip;

                bin.Area = ifAuthenticated.Area;
                bin.Address = ifAuthenticated.Address;
                bin.AddressNo = ifAuthenticated.AddressNo;
                bin.City = ifAuthenticated.City;
                bin.Zip = ifAuthenticated.Zip;

                DataContracts.UserForAuthenticationDataContract evoucher = new DataContracts.UserForAuthenticationDataContract
                {
                    CustomerID = ("00000000000" + AppConstants.CurrentBririLor.CustomerID).Substring(AppConstants.CurrentBririLor.CustomerID.Length, 11),
                    PassKey = "PASSKEY_PLACEHOLDER",
                };
                try
                {
                    var serviceStringCart = await Data.LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "GetCardStatusEvoucher", Services.Singleton<Services.JSonHandler>.Instance.Serialize(evoucher));

                    var ifOkFromServiceCart = Services.Singleton<Services.JSonHandler>.Instance.Deserialize<DataContracts.BasicResponseDataContract>(serviceStringCart);
                    // There are three outcomes. An accepted and enabled customer gets the voucher
                    // data. An accepted but disabled customer gets HasVoucher true without a new
                    // EVoucher, so the earlier value remains. Anything else clears HasVoucher. All
                    // three return true.
                    if (ifOkFromServiceCart.IfOkFromService == true && ifOkFromServiceCart.IsCustomerEnable == true)
                    {
                        bin.HasVoucher = true;
                        AppConstants.CurrentBririLor.EVoucher = ifOkFromServiceCart.ServiceResponse;
                        AppConstants.CurrentBririLor.IsCustomerEnable = ifOkFromServiceCart.IsCustomerEnable;
                        bin.EVoucher = AppConstants.CurrentBririLor.EVoucher;
                        bin.IsCusytomerEnabled = AppConstants.CurrentBririLor.IsCustomerEnable;
                        return true;
                    }
                    else if (ifOkFromServiceCart.IfOkFromService == true && ifOkFromServiceCart.IsCustomerEnable == false)
                    {
                        bin.HasVoucher = true;
                        AppConstants.CurrentBririLor.IsCustomerEnable = ifOkFromServiceCart.IsCustomerEnable;
                        bin.IsCusytomerEnabled = AppConstants.CurrentBririLor.IsCustomerEnable;
                        return true;
                    }
                    bin.HasVoucher = false;
                    return true;
                }
                catch (Exception ex) { 
                    AppConstants._firebaseCrashlyticsService.Log(ex);
                    // A voucher failure only shows an alert and then falls through to the true
                    // result below, because the profile itself has already loaded.
                    customDisplayAlert.Show("", "Δεν ήταν δυνατή η φόρτωση e-voucher", "", "OK", CloseAlert);

                }

                return true;
            }
            // The rejection text comes straight from the service response.
            customDisplayAlert.Show("", ifAuthenticated.ServiceResponse, "", "OK", CloseAlert);
            return false;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", CloseAlertProblem, null, "", true);
            return false;
        }
    }
    /// <summary>
    /// Returns true when the e-shop profile loads and false on rejection or exception. On a full
    /// load, PIN status "0" copies the personal fields into the view model and marks the user as an
    /// e-shop client. Status "2" returns right after the profile is set, which skips the address
    /// count and address decoration below. Other statuses leave the personal fields as
    /// GetCustomerInfoForBririLor set them.
    /// </summary>
    public async Task<bool> GetCustomerInfoForEshop(bool _forAdress = false)
    {
        try
        {
            var EshopClient = new DataContracts.UserForAuthenticationDataContract();
            EshopClient.PassKey = AppConstants.PassKey;
            EshopClient.Token = AppConstants.token256;

            var serviceString = await Data.LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetCustomerSynch", Services.Singleton<Services.JSonHandler>.Instance.Serialize(EshopClient));
            var ifAuthenticated = Services.Singleton<Services.JSonHandler>.Instance.Deserialize<DataContractsEshop.EshopBririLorDataContract>(serviceString);

            if (ifAuthenticated.IfOkFromService)
            {
                // The profile is replaced in both modes, so an address-only refresh still brings
                // in the current address list.
                bin.EshopProfile = DataConverters.DataTypeConverter.EshopProfileConverter(ifAuthenticated);

                if (!_forAdress)
                {
                    bin.IfPointOut = bin.EshopProfile.IFPointOut == "1" ? true : false;
                    bin.Pin = AppConstants.CurrentBririLor.Pin;
                    if (ifAuthenticated.BririLorPinStatus == "0")
                    {
                        bin.CustID = ifAuthenticated.CustomerID;
                        bin.EMail = ifAuthenticated.EMail;
                        bin.MobilePhone = ifAuthenticated.MobilePhone;
                        bin.Telephone = ifAuthenticated.Telephone;
                        bin.LastName = ifAuthenticated.LastName;
                        bin.FirstName = ifAuthenticated.FirstName;
                        bin.Area = ifAuthenticated.Area;
                        bin.Address = ifAuthenticated.Address;
                        bin.AddressNo = ifAuthenticated.AddressNo;
                        bin.City = ifAuthenticated.City;
                        bin.Zip = ifAuthenticated.Zip;
                        isEshopClient = true;
                    }
                    else if (ifAuthenticated.BririLorPinStatus == "2")
                    {
                        return true;

                    }
                }
                // Only non-bulk addresses count toward the limit. A count of exactly 3 sets
                // IfMaxAdresses; this code never sets the flag back to false.
                addressCount = bin.EshopProfile.Adresses.Where(x => x.IfBulk == false).ToObservableCollection().Count;
                if (bin.EshopProfile.Adresses.Where(x => x.IfBulk == false).ToObservableCollection().Count == 3)
                {
                    bin.IfMaxAdresses = true;
                }


                // Fills each address's display text by its SID. SID 0 non-bulk uses street plus
                // number, SID 2 and 3 non-bulk use their description fields, and SID 4 bulk uses
                // AfmDescr. Any other combination keeps its existing text. Icon and colour are set
                // for every address.
                foreach (var address in bin.EshopProfile.Adresses)
                {
                    if (address.SID == 0 && !address.IfBulk)
                    {
                        address.SAddress = ifAuthenticated.Address + " " + ifAuthenticated.AddressNo;
                    }
                    else if (address.SID == 2 && !address.IfBulk)
                    {
                        address.SAddress = ifAuthenticated.Address2Descr;
                    }
                    else if (address.SID == 3 && !address.IfBulk)
                    {
                        address.SAddress = ifAuthenticated.Address3Descr;
                    }
                    else if (address.SID == 4 && address.IfBulk)
                    {
                        address.SAddress = ifAuthenticated.AfmDescr;
                    }
                    address.IconId = AppConstants.addressService.GetImagePath(address.SID.ToString());
                    address.AddressColor = AppConstants.addressService.GetAddressColor(address.SID.ToString());
                    if (address.IfBulk)
                    {
                        // Set to true when any bulk address exists, and only ever set to true
                        // here.
                        bin.IfBulkAdded = true;
                    }
                }
                // The add-address section is hidden only when both a bulk address exists and the
                // non-bulk limit is reached.
                if (bin.IfBulkAdded && bin.IfMaxAdresses)
                {
                    NewAddressStack.IsVisible = false;
                }
                return true;
            }
            // Falls back to the generic communication message when the service gives no response
            // text.
            customDisplayAlert.Show("", ifAuthenticated.ServiceResponse ?? "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", CloseAlertProblem, null, "", true);
            return false;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", CloseAlertProblem, null, "", true);
            return false;
        }
    }
}
