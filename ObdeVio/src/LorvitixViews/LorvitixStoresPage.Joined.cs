using DevExpress.Maui.Controls;
using Microsoft.Maui.Maps;
using ObdeVio.CustomControls;
using ObdeVio.Models;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

// What the stores page names and its pieces do not hold: its view model, going back, loading the stores, the list's row template, a store chosen
// from the list, and the alert it shows.
public partial class LorvitixStoresPage
{
    StoresPageViewModel ViewModel => (StoresPageViewModel)BindingContext;

    async void OnBackPressed(object sender, TappedEventArgs e) => await Shell.Current.Navigation.PopAsync();

    /// <summary>The stores come from the server each time the page shows; the map gets their pins.</summary>
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await ViewModel.LoadStores();
        SegControl_ValueChanged(SegControl, new Plugin.Maui.SegmentedControl.ValueChangedEventArgs(SegControl.SelectedSegment));
    }

    object LoadStoreItemTemplate() => new StoreRowTemplate { root = this }.LoadDataTemplate();

    /// <summary>A store chosen in the list: the map shows it, and the store display its name, the way to it and a call.</summary>
    void SelectedLocationFromList(object sender, EventArgs e)
    {
        if ((sender as BindableObject)?.BindingContext is not StoreItem store) return;
        ViewModel.ListSegment = false;
        SegControl.SelectedSegment = 0;
        MyMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Location(store.Draw[0].Lat, store.Draw[0].Lon), Distance.FromMiles(1)));
        ViewModel.PlaceToShowMeTheWay = new StorePlace { Item = store };
        ViewModel.customDisplayAlert = customDisplayAlert;
        StoreName.Text = store.CompanyName;
        StoreDisplay.IsOpen = true;
    }

    /// <summary>A message over the store display (which lets it be touched until it closes) with the first slot's text on its
    /// button; the slot's command runs when it is tapped, and the message closes.</summary>
    Task DisplayAlert1(string message, Command<object> command, PositionDecimal position, params CardSlot[] slots)
    {
        var slot = slots.FirstOrDefault();
        StoreDisplay.OpenMode = PopupOpenMode.InteractWithContent;
        customDisplayAlert.Show(message, "", null, slot?.Text ?? "OK", (s, e) => { customDisplayAlert.Hide(); (slot?.Param as Command<object>?? command)?.Execute(null); });
        return Task.CompletedTask;
    }

    private sealed partial class StoreRowTemplate { internal LorvitixStoresPage root; }
}
