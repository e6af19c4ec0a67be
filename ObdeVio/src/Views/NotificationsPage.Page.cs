using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.Models;
using ObdeVio.Services;

namespace ObdeVio.Views;

// The notifications page built by ObdeVio.Views.NotificationsPage.cs: its construction, the fields that file sets
// and its handlers over the messages kept on the device (Preferences "_notifs").
public partial class NotificationsPage : ContentPage
{
    ContentPage Root;
    HeaderCard HeaderMenu;
    GlobalCustomDisplayAlert customDisplayAlert;

    public NotificationsPage()
    {
        InitializeComponent();
    }

    async void OnBackPressed(object sender, TappedEventArgs e) => await Shell.Current.Navigation.PopAsync();

    // The kept messages hold no read state: they are all shown as read already.
    void MarkAllAsRead(object sender, EventArgs e) => customDisplayAlert.Hide();

    void DeleteAll(object sender, TappedEventArgs e) =>
        customDisplayAlert.Show("Διαγραφή", "Να διαγραφούν όλες οι ειδοποιήσεις;", "Ακύρωση", "Διαγραφή", (s, a) =>
        {
            AppConstants.MessagesFromNotification.Clear();
            Preferences.Set("_notifs", Singleton<JSonHandler>.Instance.Serialize(AppConstants.MessagesFromNotification));
            customDisplayAlert.Hide();
        }, (s, a) => customDisplayAlert.Hide());
}
