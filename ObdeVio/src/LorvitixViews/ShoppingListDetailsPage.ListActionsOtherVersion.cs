using CommunityToolkit.Maui.Behaviors;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Controls;
using ObdeVio.CustomControls;
using ObdeVio.LorvitixUI;
using ObdeVio.Models;
using ObdeVio.ViewModels;
using Microsoft.Maui.Animations;
using SkiaSharp.Extended.UI.Controls;
using System.Text.Json;
using ZXing.Net.Maui;

namespace ObdeVio.LorvitixViews;

[QueryProperty(nameof(ShoppingList), nameof(ShoppingList))]
public partial class ShoppingListDetailsPage : ContentPage
{
    bool isInitialized = false;
    bool isOrderByUpDown = true;
    public ShoppingList ShoppingList
    {
        set
        {
            BindingContext = new ShoppingListDetailsViewModel();
            MyAppGlobals.MODEL_DEFAULT_ORDER = value.ListId != 0 ? -1 : 0;
            MyAppGlobals.SHOPPING_LIST_ID = value.ListId != 0 ? value.ListId : 777777;
            MyAppGlobals.LIST_URlS = value.ListAddUrl;
        }
    }

    public ShoppingListDetailsPage()
    {
        InitializeComponent();
    }

    protected async override void OnAppearing()
    {
        await Task.Delay(3);
        if (!isInitialized)
        {
            if ((BindingContext as ShoppingListDetailsViewModel).ListCmd.CanExecute(null))
                (BindingContext as ShoppingListDetailsViewModel).ListCmd.Execute(null);
        }
        isInitialized = true;
        base.OnAppearing(); 
    }

    async void OnBackPressed(object sender, EventArgs e) { await Shell.Current.GoToAsync(".."); }

    async void AddItemToList(object sender, EventArgs e)
    {
        if ((BindingContext as ShoppingListDetailsViewModel).SearchResultCount == 0)
        {
            (BindingContext as ShoppingListDetailsViewModel).Details.Add(new Item() { ItemPrice=0.0, FPrice = "0.00 €", FreeText = NewItem.Text });
            ToastFrame.SetVisibility(IconTypeEnum.Done, "Το προϊόν προστέθηκε");
        }
        NewItem.Text = string.Empty;
    }

    private async void OpenCameraForScanning(object sender, TappedEventArgs e)
    {
        await System.Threading.Tasks.Task.Delay(5);
        if ((BindingContext as ShoppingListDetailsViewModel).Scanning)
            return;
        (BindingContext as ShoppingListDetailsViewModel).Scanning = true;
        try
        {
#if ANDROID
            PermissionStatus status = await Permissions.CheckStatusAsync<Permissions.Camera>();
            if (status != PermissionStatus.Granted)
            {
                if (Permissions.ShouldShowRationale<Permissions.Camera>())
                {
                    await Shell.Current.DisplayAlert("Πληροφορίες", "Για να σκανάρετε τα barcode χρειάζεται το αντίστοιχο δικαίωμα του εφαρμογής.", "Ok");
                }
                PermissionStatus statusVerify = await Permissions.RequestAsync<Permissions.Camera>();
            }
            status = await Permissions.CheckStatusAsync<Permissions.Camera>();
            if (status != PermissionStatus.Granted)
            {
                (BindingContext as ShoppingListDetailsViewModel).Scanning = false;
                return;
            }
#endif
            await Shell.Current.GoToAsync(nameof(ScanSingleBarCodesPage), true);
        }
        catch (Exception ex)
        {
            (BindingContext as ShoppingListDetailsViewModel).Scanning = false;
        }
    }

    private async void OrderByClicked(object sender, TappedEventArgs e)
    {
        isOrderByUpDown = !isOrderByUpDown;
        (sender as VisualElement).Scale = 0.82;
        await OrderByUpDown.TranslateTo(1, isOrderByUpDown ? 1 : -1, 150);
        OrderByUpDown.TranslationY = 0;
        OrderByUpDown.Scale = 1;
        switch ((BindingContext as ShoppingListDetailsViewModel).AcendingOrderListIndex)
        {
            case -1:
                (BindingContext as ShoppingListDetailsViewModel).AcendingOrderListIndex = 0;
                break;
            case 0:
                (BindingContext as ShoppingListDetailsViewModel).AcendingOrderListIndex = 1;
                break;
            case 1:
                (BindingContext as ShoppingListDetailsViewModel).AcendingOrderListIndex = 0;
                break;
        }
    }
}
