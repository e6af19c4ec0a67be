/*
 * Declares the named controls of the tablet popup that the rest of the class reads and writes,
 * such as the field labels for validation colouring, the entries, the invoice stack and the alert.
 * It also declares the back-reference that lets colour swatches reach the popup.
 */
namespace ObdeVio.SheetsAndPopUps;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Mopups.Pages;
using CommunityToolkit.Maui.Extensions;
using ObdeVio;
using ObdeVio.Interfaces;
using ObdeVio.Models;
using SkiaSharp;
using Microsoft.Maui.Platform;
using CommunityToolkit.Maui.Views;

[XamlFilePath("SheetsAndPopUps\\NewAddressBottomSheetTablet.xaml")]
public partial class NewAddressBottomSheetTablet : PopupPage
{
    private Border ScaledSheetTablet;
    private Label StatusLabel, DescriptionLabel, AddressLabel, NumberLabel, ZipCodeLabel, AreaLabel, CityLabel, AfmDescrLabel, AfmLabel, DOYLabel;
    private StackLayout DescriptionStackCombo, DescriptionStack, InvoiceStack;
    private DevExpress.Maui.Editors.ComboBoxEdit DescriptionCombo;
    private Entry DescriptionEntry, AddressEntry, NumberEntry, ZipCodeEntry, AreaEntry, CityEntry, AfmDescrEntry, AfmEntry, DOYEntry;
    private ObdeVio.CustomControls.GlobalCustomDisplayAlert customDisplayAlert;

    private sealed partial class ColorTemplate
    {
        /// <summary>
        /// LoadDataTemplate subscribes root.SelectColor, so root must be set before that call or it
        /// throws.
        /// </summary>
        internal NewAddressBottomSheetTablet root;
    }
}
