/*
 * Handles the phone sheet's user actions against the bound AddNewAddress. Submit validates the
 * fields, blocks repeats with IsBusy and posts the chosen slot. On success it closes the sheet
 * through the bottom-sheet navigation service; on failure it shows an alert. Colour and icon taps
 * restyle every choice item, mark the tapped one and record the pick through AddressService. The
 * description combo's choice is stored in preferences.
 */
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.Services;
using ObdeVio.ViewModelsEshop;
using Plugin.Maui.BottomSheet;

namespace ObdeVio.SheetsAndPopUps;

/// <summary>The phone sheet's form: saves address slot WhatUpdate (1 the main address, 2 and 3 the others, 4 the invoice details) with E:UpdateCustomerSynch, as the tablet's popup does.</summary>
public partial class NewAddressBottomSheet : BottomSheet
{
    int WhatUpdate;
    readonly AddressService _addressService = new();
    /// <summary>
    /// The cast runs on each access; it holds because InitializeComponent sets an AddNewAddress as
    /// BindingContext.
    /// </summary>
    AddNewAddress bin => (AddNewAddress)BindingContext;

    /// <summary>
    /// Chaining to this() builds the control tree first, so StatusLabel and InvoiceStack exist
    /// before they are set.
    /// </summary>
    public NewAddressBottomSheet(int whatAddress) : this()
    {
        WhatUpdate = whatAddress;
        StatusLabel.Text = "Προσθήκη νέας διεύθυνσης";
        InvoiceStack.IsVisible = whatAddress == 4;
    }

    private sealed partial class ColorTemplate
    {
        /// <summary>
        /// Set by LoadColorItemTemplate so each colour button can subscribe this sheet's
        /// SelectColor.
        /// </summary>
        internal NewAddressBottomSheet root;
    }

    object LoadDescriptionItemTemplate() => CreateItemTemplate().CreateContent();
    /// <summary>
    /// Each call makes a new ColorTemplate pointed at this sheet before building the button,
    /// because LoadDataTemplate dereferences root.
    /// </summary>
    object LoadColorItemTemplate() => new ColorTemplate { root = this }.LoadDataTemplate();
    object LoadIconItemTemplate() => CreateIconTemplate().CreateContent();

    private async void OnSubmitClicked(object sender, TappedEventArgs e)
    {
        // Validation runs first, so the labels are recoloured even on a busy tap; IsBusy then
        // blocks a second request while one is in flight.
        if (!ValidateInput() || bin.IsBusy)
            return;
        bin.IsBusy = true;
        try
        {
            var p = AppConstants.EshopBririLor;
            var customer = new EshopCustomersDataContract
            {
                PassKey = AppConstants.PassKey, Token = AppConstants.token256, WhatUpdate = WhatUpdate, EMail = p.EMail, FirstName = p.FirstName,
                LastName = p.LastName, MobilePhone = p.MobilePhone, Telephone = p.Telephone, CustomerID = p.CustomerID,
            };
            // Only the block matching WhatUpdate runs, so the other slots' fields stay unset in
            // the request.
            if (WhatUpdate == 1) { customer.AddressDescr = bin.Descr; customer.Address = bin.Address; customer.AddressNo = bin.AddNo; customer.Zip = bin.ZipCode; customer.Area = bin.Area; customer.City = bin.City; }
            if (WhatUpdate == 2) { customer.Address2Descr = bin.Descr; customer.Address2 = bin.Address; customer.AddressNo2 = bin.AddNo; customer.Zip2 = bin.ZipCode; customer.Area2 = bin.Area; customer.City2 = bin.City; }
            if (WhatUpdate == 3) { customer.Address3Descr = bin.Descr; customer.Address3 = bin.Address; customer.AddressNo3 = bin.AddNo; customer.Zip3 = bin.ZipCode; customer.Area3 = bin.Area; customer.City3 = bin.City; }
            if (WhatUpdate == 4) { customer.AfmDescr = bin.AfmDescr; customer.Afm = bin.Afm; customer.DOY = bin.DOY; customer.bulk_Address = bin.Address; customer.bulk_AddressNo = bin.AddNo; customer.bulk_Zip = bin.ZipCode; customer.bulk_Area = bin.Area; customer.bulk_City = bin.City; }
            var answer = Singleton<JSonHandler>.Instance.Deserialize<EshopCustomersDataContract>(
                await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "UpdateCustomerSynch", Singleton<JSonHandler>.Instance.Serialize(customer)));
            // A null or undeserialisable answer takes the else branch and shows the alert with a
            // null message.
            if (answer?.IfOkFromService == true)
                await AppConstants._bottomSheetNavigationService.GoBackAsync(null);
            else
                customDisplayAlert.Show("Πρόβλημα", answer?.ServiceResponse, "Κλείσιμο", null, null, DismissAlert, "", false);
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissAlert);
        }
        finally
        {
            // The finally block clears IsBusy on success, failure and exception alike, which
            // re-enables the form.
            bin.IsBusy = false;
        }
    }

    /// <summary>
    /// Check colours one label and returns the result. Because &amp;= always evaluates its right
    /// side, every field is checked; for example, an empty address and zip "123" turn both labels
    /// red.
    /// </summary>
    bool ValidateInput()
    {
        bool Check(Label label, bool ok) { label.TextColor = ok ? Colors.Black : Colors.Red; return ok; }
        bool valid = Check(AddressLabel, !string.IsNullOrWhiteSpace(bin.Address));
        valid &= Check(NumberLabel, !string.IsNullOrWhiteSpace(bin.AddNo));
        // "12345" passes; "1234" fails the length test and "12a45" fails the parse; a null zip
        // gives null == 5, which is false.
        valid &= Check(ZipCodeLabel, bin.ZipCode?.Length == 5 && int.TryParse(bin.ZipCode, out _));
        valid &= Check(AreaLabel, !string.IsNullOrWhiteSpace(bin.Area));
        valid &= Check(CityLabel, !string.IsNullOrWhiteSpace(bin.City));
        if (WhatUpdate == 4)
        {
            valid &= Check(AfmDescrLabel, !string.IsNullOrWhiteSpace(bin.AfmDescr));
            valid &= Check(AfmLabel, !string.IsNullOrWhiteSpace(bin.Afm));
            valid &= Check(DOYLabel, !string.IsNullOrWhiteSpace(bin.DOY));
        }
        // The description is filled in after the checks and never affects validity; it falls back
        // to the entry's text, or to the combo's first option when that text is null.
        if (string.IsNullOrWhiteSpace(bin.Descr))
            bin.Descr = DescriptionEntry.Text ?? "Σπίτι";
        return valid;
    }

    void SelectColor(object sender, EventArgs e)
    {
        // The property pattern accepts only a DXButton whose CommandParameter, bound to "." in
        // ColorTemplate, is a ColorSelectedModel.
        if (sender is not DevExpress.Maui.Core.DXButton { CommandParameter: ColorSelectedModel chosen })
            return;
        foreach (var color in bin.ColorsAddress) { color.ColorSelected = color == chosen; color.SelectedColorBorder = color == chosen ? Colors.Black : Colors.Transparent; }
        // Slot 1 is stored with SID 0 and other slots keep their number; the empty IconId marks
        // this as a colour-only record.
        _addressService.AddAddressColor(new Address { SID = WhatUpdate == 1 ? 0 : WhatUpdate, AddressColor = chosen.Color.ToArgbHex(), IconId = "" });
    }

    void SelectIcon(object sender, EventArgs e)
    {
        if (sender is not DevExpress.Maui.Core.DXButton { CommandParameter: IconSelectedModel chosen })
            return;
        foreach (var icon in bin.IconsAddress) { icon.IconSelected = icon == chosen; icon.IconBackgroundColor = icon == chosen ? Colors.White : Colors.Gray; icon.IconSelectedColor = icon == chosen ? Colors.Black : Colors.White; }
        // This mirrors the colour record: same SID rule, with an empty AddressColor because only
        // the icon changed.
        _addressService.AddAddressColor(new Address { SID = WhatUpdate == 1 ? 0 : WhatUpdate, IconId = chosen.Icon, AddressColor = "" });
    }

    void DescrSelected(object sender, EventArgs e)
    {
        // The value is stored under PrefIndex, which the tablet popup reads back as slot 1's
        // description.
        if (DescriptionCombo.SelectedItem != null)
            Preferences.Set("PrefIndex", DescriptionCombo.SelectedItem.ToString());
    }

    void DismissAlert(object sender, EventArgs e) => customDisplayAlert.Hide();
}
