using Mopups.Events;

namespace ObdeVio.EshopViews;

// The handlers that the profile page's code names: its alerts' buttons, the back button and an address popup closing.
public partial class EshopEditProfilePage : ContentPage
{
    void CloseAlert(object sender, EventArgs e) => customDisplayAlert.Hide();

    /// <summary>The profile could not be read: the page is left.</summary>
    async void CloseAlertProblem(object sender, EventArgs e)
    {
        customDisplayAlert.Hide();
        await Shell.Current.Navigation.PopAsync();
    }

    /// <summary>An address popup closed: the addresses are read again.</summary>
    async void Newaddress_Popped(object sender, PopupNavigationEventArgs e)
    {
        Mopups.Services.MopupService.Instance.Popped -= Newaddress_Popped;
        await GetCustomerInfoForEshop(true);
    }

    async void OnBackPressed(object sender, TappedEventArgs e) => await Shell.Current.Navigation.PopAsync();
}
