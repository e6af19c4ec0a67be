/*
 * Mobile filter pop-up that gets its view model through the constructor. When the barcode field in
 * the header is submitted, it runs the view model's immediate search and writes any exception to
 * debug output instead of letting it surface.
 */
using CommunityToolkit.Maui.Views;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Editors;
using Mopups.Services;
using ObdeVio.Models;
using ObdeVio.Services.FilterServices;
using ObdeVio.Services.Interfaces;
using ObdeVio.SheetsAndPopUps.UXComponents.SmallPopUpsForDetailTitles;
using ObdeVio.ViewModels.SheetsAndPopUps;

namespace ObdeVio.SheetsAndPopUps;

public partial class MobileFiltersPopUpUI : Mopups.Pages.PopupPage
{
    public MobileFiltersPopUpUI(NewFilterPopUpViewModel pVm)
    {
        InitializeComponent();
        BindingContext = pVm;
    }

    // Submit barcode search from header TextView
    private void OnBarcodeSubmitted(object sender, System.EventArgs e)
    {
        try
        {
            if (BindingContext is NewFilterPopUpViewModel vm)
            {
                // Unlike the tablet search handler, this one leaves focus on the field after
                // submitting.
                vm.ImmediateSearchCommand.Execute(null);
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"Barcode submit error: {ex.Message}");
        }
    }
}
