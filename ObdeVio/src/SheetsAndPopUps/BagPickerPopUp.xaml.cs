/*
 * Shows a popup listing bag counts from none to ten; tapping an entry stores its list index under
 * the bag preference and closes the popup. The picker is disabled while the appearing animation
 * runs and re-enabled when it ends.
 */
using Mopups.Pages;
using Mopups.Services;
using System.Collections.ObjectModel;
using Mopups.Enums;
using ObdeVio.Data;

namespace ObdeVio.SheetsAndPopUps;

public partial class BagPickerPopUp : PopupPage
{
    ObservableCollection<string> bags = new ObservableCollection<string>();
    public BagPickerPopUp()
    {
        InitializeComponent();
        bags.Clear();
        bags.Add("Δεν θέλω σακούλες");
        for (int i = 1; i < 11; i++)
        {
            if (i == 1)
            {
                bags.Add(i.ToString() + " σακούλα");
            }
            else
            {
                bags.Add(i.ToString() + " σακούλες");

            }
        }

        BagPicker.ItemsSource = bags;
        BagPicker.BindingContext = bags;

    }
    protected override void OnAppearingAnimationBegin()
    {
        base.OnAppearingAnimationBegin();
        // Blocks taps until the popup has finished animating in.
        BagPicker.IsEnabled = false;
    }


    protected override void OnAppearingAnimationEnd()
    {
        base.OnAppearingAnimationEnd();
        BagPicker.IsEnabled = true;
    }

    private async void SelectBagCount(object sender, TappedEventArgs e)
    {

        try
        {
            // The index equals the bag count because the no-bags entry sits at 0, so tapping the
            // entry for 3 bags stores 3.
            int result = bags.IndexOf(e.Parameter.ToString());
            if (result > -1)
            {
                Preferences.Set("bag", result);

                await MopupService.Instance.PopAsync();
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }



    }
}
