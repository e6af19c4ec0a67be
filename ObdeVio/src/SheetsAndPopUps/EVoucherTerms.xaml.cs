/*
 * Shows the e-voucher terms in a bottom sheet: a title, one paragraph saying e-vouchers are
 * redeemed in eshop and store purchases up to their balance and before they expire, and a close
 * button.
 */
using ObdeVio.Data;
using Plugin.Maui.BottomSheet;

namespace ObdeVio.SheetsAndPopUps;

/// <summary>The e-voucher's terms of use, shown before the customer pays with it.</summary>
public partial class EVoucherTerms : BottomSheet
{
    public EVoucherTerms()
    {
        var close = new Button { Text = "Κλείσιμο" };
        // Closing goes through the shared bottom-sheet navigation service, not through the sheet
        // itself.
        close.Clicked += async (s, e) => await AppConstants._bottomSheetNavigationService.GoBackAsync(null);
        Content = new BottomSheetContent
        {
            Content = new VerticalStackLayout
            {
                Padding = 20,
                Spacing = 15,
                Children =
                {
                    new Label { Text = "Όροι χρήσης e-voucher", FontSize = 22, FontAttributes = FontAttributes.Bold },
                    new Label { Text = "Οι e-voucher διατακτικές εξαργυρώνονται σε αγορές από το eshop και τα καταστήματα, έως το υπόλοιπό τους και μέσα στην ημερομηνία λήξης τους.", FontSize = 16 },
                    close,
                }
            }
        };
    }
}
