/*
 * Validates the typed price, builds a comment tagged with the branch and signed with the
 * employee's name, and hands both to the view model; errors, including the empty-price check,
 * appear as an alert.
 */
using Lorvitix.Maui.Helper;
using Plugin.Maui.BottomSheet;

namespace ObdeVio.SheetsAndPopUps;

public partial class ItemViewBottomSheet : BottomSheet
{
    public ItemViewBottomSheet()
    {
        this.InitializeComponent();

        this.ShowHandle = false;
        this.CornerRadius = 10;

        var height = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;
        
        // The sheet peeks at a third of the display height in layout units.
        this.PeekHeight = (double)height / 3;
    }

    private async void Btn_Start_OnClicked(object sender, EventArgs e)
    {
        try
        {
            // The price is passed on as raw text, and only blank input is rejected here.
            if (string.IsNullOrWhiteSpace(this.priceEntry.Text))
                throw new Exception("Πρέπει να ενημερώσετε την τιμή του προϊόντος.");
            
            var commentTxt = "Νέα τιμή από την εφαρμογή της " + GlobalSetting.Branch_Name;
            
            var comment = this.commentEt.Text;

            // The separator is added only for a non-blank note, so no empty segment appears.
            if (!string.IsNullOrWhiteSpace(comment)) commentTxt += " | " + comment;
            
            // signature
            commentTxt += " | "
                          + GlobalSetting.FullName;
            
            await ItemViewModel.UpdatePriceForItemAsync(this.priceEntry.Text, commentTxt);
            
        }
        catch (Exception exception)
        {
            Utils.DisplayAlert("Σφάλμα", exception.Message);
        }
       
    }
}
