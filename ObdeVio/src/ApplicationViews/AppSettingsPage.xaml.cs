using System.Collections.ObjectModel;
using ObdeVio.Models;

namespace ObdeVio.ApplicationViews;

/// <summary>The settings entry of MorePage: its sub-entries; the app's permissions open the system's settings of the app.</summary>
public partial class AppSettingsPage : ContentPage
{
    public AppSettingsPage(ObservableCollection<MoreMenuItem> settings = null)
    {
        InitializeComponent();
        SettingsList.ItemsSource = settings ?? new ObservableCollection<MoreMenuItem>();
    }

    void SettingTapped(object sender, TappedEventArgs e)
    {
        if (e.Parameter is MoreMenuItem item && item.Title.Contains("Δικαιώματα"))
            AppInfo.Current.ShowSettingsUI();
    }

    async void OnBackPressed(object sender, TappedEventArgs e) => await Shell.Current.Navigation.PopAsync();
}
