/*
 * Drives the tablet popup that adds or edits one of the customer's saved addresses. The
 * constructor picks a slot and, when editing, defers loading that slot from GetCustomerSynch into
 * the shared AddNewAddress. Submit validates the bound fields and posts the slot to
 * UpdateCustomerSynch, closing the popup when the service reports success. Colour and icon taps
 * restyle the choice items and record the pick through AddressService. A size handler keeps the
 * sheet at a height derived from the screen.
 */
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.Services;
using ObdeVio.ViewModelsEshop;
using Mopups.Services;

namespace ObdeVio.SheetsAndPopUps;

public partial class NewAddressBottomSheetTablet : Mopups.Pages.PopupPage
{
    /// <summary>
    /// Slot chosen by the caller: 1 is the main address, 2 and 3 the others and 4 the invoice
    /// details. The default 0 passes validation but sends nothing.
    /// </summary>
    private int WhatUpdate;
    /// <summary>
    /// One instance serves as both the binding context and the store that loading, validation and
    /// submit all share.
    /// </summary>
    AddNewAddress bin = new AddNewAddress();
    private readonly AddressService _addressService = new();
    public NewAddressBottomSheetTablet(int whatAddress = 0, bool edit = false)
    {
        InitializeComponent();
        // IsBusy stays true until the new-address branch or the deferred load finishes.
        bin.IsBusy = true;
        WhatUpdate = whatAddress;
        InvoiceStack.IsVisible = whatAddress == 4;
        if (edit)
        {
            // The dispatched lambda runs after the constructor returns, so BindingContext is
            // already bin when the load fills it. IsBusy is cleared whether or not the load
            // succeeded.
            Dispatcher.Dispatch(async () =>
            {
                StatusLabel.Text = "Επεξεργασία διεύθυνσης";
                if (!await GetCustomerAddresses())
                {
                    customDisplayAlert.Show("Πρόβλημα", "Δεν ήταν δυνατή η φόρτωση της διεύθυνσης.", "Κλείσιμο", null, null, DismissAlert, "", false);
                }
                bin.IsBusy = false;
            });
        }
        else
        {
            StatusLabel.Text = "Προσθήκη νέας διεύθυνσης";
            bin.IsBusy = false;
        }
        // BindingContext is set last, and the dispatched load writes into this same bin instance.
        BindingContext = bin;
    }
    /// <summary>
    /// Posts the credentials to GetCustomerSynch and copies the slot's fields into bin. It returns
    /// true for any non-null reply, including slot 4 where nothing is copied. It returns false on a
    /// null reply or an exception, which it logs.
    /// </summary>
    public async Task<bool> GetCustomerAddresses()
    {
        try
        {
            UserForAuthenticationDataContract bodyData = new UserForAuthenticationDataContract();
            bodyData.PassKey = AppConstants.PassKey;
            bodyData.Token = AppConstants.token256;
            var results = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetCustomerSynch",
                                                                          Singleton<JSonHandler>.Instance.Serialize(bodyData));
            EshopBririLorDataContract _UserDet = Singleton<JSonHandler>.Instance.Deserialize<EshopBririLorDataContract>(results);
            if (_UserDet != null)
            {
                if (WhatUpdate == 1)
                {
                    // IsFirstAddress is true only for slot 2; in the phone sheet this flag shows
                    // the description combo instead of the free-text entry.
                    bin.IsFirstAddress = false;
                    // The description comes from the PrefIndex preference that DescrSelected
                    // saves, or the default text when none is stored.
                    bin.Descr = Preferences.Get("PrefIndex", "Σπίτι");
                    bin.Address = _UserDet.Address;
                    bin.AddNo = _UserDet.AddressNo;
                    bin.ZipCode = _UserDet.Zip;
                    bin.Area = _UserDet.Area;
                    bin.City = _UserDet.City;
                }
                if (WhatUpdate == 2)
                {

                    bin.IsFirstAddress = true;
                    bin.Descr = _UserDet.Address2Descr;
                    bin.Address = _UserDet.Address2;
                    bin.AddNo = _UserDet.AddressNo2;
                    bin.ZipCode = _UserDet.Zip2;
                    bin.Area = _UserDet.Area2;
                    bin.City = _UserDet.City2;
                }
                if (WhatUpdate == 3)
                {
                    bin.IsFirstAddress = false;
                    bin.Descr = _UserDet.Address3Descr;
                    bin.Address = _UserDet.Address3;
                    bin.AddNo = _UserDet.AddressNo3;
                    bin.ZipCode = _UserDet.Zip3;
                    bin.Area = _UserDet.Area3;
                    bin.City = _UserDet.City3;
                }
                return true;
            }
            return false;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);

            return false;
        }
    }
    /// <summary>
    /// Builds the request from the stored profile in AppConstants.EshopBririLor, overlays bin's
    /// fields for the chosen slot and posts it to UpdateCustomerSynch. It closes the popup and
    /// returns true on success. It shows ServiceResponse when the service refuses, and logs and
    /// shows a fixed message when an exception is thrown.
    /// </summary>
    public async Task<bool> AddNewAddress()
    {
        try
        {
            // Profile fields such as Pin, Status and LifeCard are repeated, so the request carries
            // the current profile alongside the changed slot.
            EshopCustomersDataContract UserDet = new EshopCustomersDataContract
            {
                PassKey = AppConstants.PassKey,
                Token = AppConstants.token256,
                WhatUpdate = WhatUpdate,
                EMail = AppConstants.EshopBririLor.EMail,
                FirstName = AppConstants.EshopBririLor.FirstName,
                LastName = AppConstants.EshopBririLor.LastName,
                MobilePhone = AppConstants.EshopBririLor.MobilePhone,
                Telephone = AppConstants.EshopBririLor.Telephone,
                DOY = AppConstants.EshopBririLor.DOY,
                BririLorPinStatus = AppConstants.EshopBririLor.BririLorPinStatus,
                CustomerID = AppConstants.EshopBririLor.CustomerID,
                IFPointOut = AppConstants.EshopBririLor.IFPointOut,
                Status = AppConstants.EshopBririLor.Status,
                LifeCard = AppConstants.EshopBririLor.LifeCard,
                IfTermsAccepted = AppConstants.EshopBririLor.IfTermsAccepted,
                Pin = AppConstants.EshopBririLor.Pin,
            };
            if (WhatUpdate == 1)
            {
                UserDet.AddressDescr = bin.Descr;
                UserDet.Address = bin.Address;
                UserDet.AddressNo = bin.AddNo;
                UserDet.Zip = bin.ZipCode;
                UserDet.Area = bin.Area;
                UserDet.City = bin.City;
            }
            if (WhatUpdate == 2)
            {
                UserDet.Address2Descr = bin.Descr;
                UserDet.Address2 = bin.Address;
                UserDet.AddressNo2 = bin.AddNo;
                UserDet.Zip2 = bin.ZipCode;
                UserDet.Area2 = bin.Area;
                UserDet.City2 = bin.City;
            }
            if (WhatUpdate == 3)
            {
                UserDet.Address3Descr = bin.Descr;
                UserDet.Address3 = bin.Address;
                UserDet.AddressNo3 = bin.AddNo;
                UserDet.Zip3 = bin.ZipCode;
                UserDet.Area3 = bin.Area;
                UserDet.City3 = bin.City;
            }
            if (WhatUpdate == 4)
            {
                UserDet.AfmDescr = bin.AfmDescr;
                UserDet.Afm = bin.Afm;
                // For slot 4 this overwrites the profile DOY copied into the initialiser.
                UserDet.DOY = bin.DOY;
                UserDet.bulk_Address = bin.Address;
                UserDet.bulk_AddressNo = bin.AddNo;
                UserDet.bulk_Zip = bin.ZipCode;
                UserDet.bulk_Area = bin.Area;
                UserDet.bulk_City = bin.City;
            }
            var results = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "UpdateCustomerSynch",
                                                                          Singleton<JSonHandler>.Instance.Serialize(UserDet));
            EshopCustomersDataContract _UserDet = Singleton<JSonHandler>.Instance.Deserialize<EshopCustomersDataContract>(results);
            if (_UserDet.IfOkFromService == true)
            {
                // PopAsync(true) closes the popup with animation; the true result is returned
                // without waiting for the close.
                MopupService.Instance.PopAsync(true);
                return true;
            }
            else
            {
                customDisplayAlert.Show("Πρόβλημα", _UserDet.ServiceResponse, "Κλείσιμο", null, null, DismissAlert, "", false);
                return false;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("Πρόβλημα", "Δεν ήταν δυνατή η αποθήκευση της διεύθυνσης.", "Κλείσιμο", null, null, DismissAlert, "", false);

            return false;
        }
    }
    /// <summary>
    /// Resets the label colours, then checks every field without returning early, so all invalid
    /// labels turn red together. For example, a blank city and zip "12a45" both mark their labels.
    /// </summary>
    private bool ValidateInput()
    {
        bool isValid = true;

        ResetLabelColors();

        if (string.IsNullOrWhiteSpace(bin.Descr))
        {
            DescriptionLabel.TextColor = Colors.Red;
            isValid = false;
        }

        if (string.IsNullOrWhiteSpace(bin.Address))
        {
            AddressLabel.TextColor = Colors.Red;
            isValid = false;
        }

        if (string.IsNullOrWhiteSpace(bin.AddNo))
        {
            NumberLabel.TextColor = Colors.Red;
            isValid = false;
        }

        // IsNullOrWhiteSpace is tested first, which keeps the Length check from running on null.
        if (string.IsNullOrWhiteSpace(bin.ZipCode) || bin.ZipCode.Length != 5 || !int.TryParse(bin.ZipCode, out _))
        {
            ZipCodeLabel.TextColor = Colors.Red;
            isValid = false;
        }

        if (string.IsNullOrWhiteSpace(bin.Area))
        {
            AreaLabel.TextColor = Colors.Red;
            isValid = false;
        }

        if (string.IsNullOrWhiteSpace(bin.City))
        {
            CityLabel.TextColor = Colors.Red;
            isValid = false;
        }

        if (WhatUpdate == 4)
        {
            // The loop sets each invoice label to red or black, so these labels need no entry in
            // ResetLabelColors.
            foreach (var (label, value) in new[] { (AfmDescrLabel, bin.AfmDescr), (AfmLabel, bin.Afm), (DOYLabel, bin.DOY) })
            {
                label.TextColor = string.IsNullOrWhiteSpace(value) ? Colors.Red : Colors.Black;
                isValid &= !string.IsNullOrWhiteSpace(value);
            }
        }

        return isValid;
    }
    private void ResetLabelColors()
    {
        DescriptionLabel.TextColor = Colors.Black;
        AddressLabel.TextColor = Colors.Black;
        NumberLabel.TextColor = Colors.Black;
        ZipCodeLabel.TextColor = Colors.Black;
        AreaLabel.TextColor = Colors.Black;
        CityLabel.TextColor = Colors.Black;
    }
    /// <summary>
    /// Deselects and greys every icon, highlights the tapped one, then records it through
    /// AddressService. Any exception is logged and dropped.
    /// </summary>
    private void SelectIcon(object sender, EventArgs e)
    {
        if (sender is not DevExpress.Maui.Core.DXButton button)
            return;

        if (button.CommandParameter is not IconSelectedModel ModelContext)
            return;
        // Slot 1 is stored as SID 0 and other slots keep their number; for example, slot 3 gives
        // SID 3.
        var WhatLocation = WhatUpdate;
        if (WhatUpdate == 1)
        {
            WhatLocation = 0;
        }
        try
        {
            foreach (var iconSelected in bin.IconsAddress)
            {
                iconSelected.IconSelected = false;
                iconSelected.IconSelectedBorder = Colors.Transparent;
                iconSelected.IconSelectedColor = Colors.White;
                iconSelected.IconBackgroundColor = Colors.Gray;
            }
            ModelContext.IconSelected = true;
            ModelContext.IconSelectedBorder = Colors.Black;
            ModelContext.IconSelectedColor = Colors.Black;
            ModelContext.IconBackgroundColor = Colors.White;
            // With a null Address and AddNo "12", SAddress becomes " 12", since concatenating null
            // adds nothing; null area and city are stored as empty strings.
            _addressService.AddAddressColor(new Address
            {
                SAddress = bin.Address + " " + bin.AddNo,
                StoreId = bin.Area ?? "",
                Description = bin.City ?? "",
                IfActive = true,
                SID = WhatLocation,
                IconId = ModelContext.Icon,
            });
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }
    /// <summary>
    /// Nothing is sent unless every check passes and WhatUpdate is 1 to 4.
    /// </summary>
    private async void OnSubmitClicked(object sender, TappedEventArgs e)
    {
        if (ValidateInput())
        {
            if (WhatUpdate == 1 || WhatUpdate == 2 || WhatUpdate == 3 || WhatUpdate == 4)
            {
                await AddNewAddress();
            }
        }
    }
    /// <summary>
    /// Clears the border of every swatch, outlines the tapped one and records its colour as text
    /// from Color.ToString(), with the same SID rule as SelectIcon.
    /// </summary>
    private void SelectColor(object sender, EventArgs e)
    {
        if (sender is not DevExpress.Maui.Core.DXButton button)
            return;

        if (button.CommandParameter is not ColorSelectedModel ModelContext)
            return;
        try
        {
            var WhatLocation = WhatUpdate;
            if (WhatUpdate == 1)
            {
                WhatLocation = 0;
            }
            foreach (var ColorSelected in bin.ColorsAddress)
            {
                ColorSelected.ColorSelected = false;
                ColorSelected.SelectedColorBorder = Colors.Transparent;
            }
            ModelContext.SelectedColorBorder = Colors.Black;
            ModelContext.ColorSelected = true;
            _addressService.AddAddressColor(new Address
            {
                SAddress = bin.Address + " " + bin.AddNo,
                StoreId = bin.Area ?? "",
                Description = bin.City ?? "",
                IfActive = true,
                SID = WhatLocation,
                AddressColor = ModelContext.Color.ToString(),
            });
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }
    private void DismissAlert(object sender, EventArgs e)
    {
        customDisplayAlert.Hide();
    }
    /// <summary>
    /// Saves the chosen description under PrefIndex, which GetCustomerAddresses reads back for slot
    /// 1.
    /// </summary>
    private void DescrSelected(object sender, EventArgs e)
    {
        try
        {
            if (DescriptionCombo.SelectedItem is null || DescriptionCombo.ItemsSource is null)
            {
                return;
            }
            Preferences.Set("PrefIndex", DescriptionCombo.SelectedItem.ToString());
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }
    /// <summary>
    /// Divides the pixel height by the density to get device-independent units, then takes 80% of
    /// that. For example, 2560 / 2 = 1280 gives 1024. It logs and returns 800 if reading the
    /// display throws.
    /// </summary>
    private double GetEightyFivePercentOfScreenHeight()
    {
        try
        {
            var displayInfo = DeviceDisplay.MainDisplayInfo;
            var screenHeight = displayInfo.Height / displayInfo.Density;
            return screenHeight * 0.80;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);

            return 800;
        }
    }
    /// <summary>
    /// Each size change recomputes the sheet height from the screen rather than the page; any
    /// exception here is ignored.
    /// </summary>
    private void PopupPage_SizeChanged(object sender, EventArgs e)
    {
        try
        {
            ScaledSheetTablet.HeightRequest = GetEightyFivePercentOfScreenHeight();
        }
        catch (Exception)
        {
        }
    }
}
