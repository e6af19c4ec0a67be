/*
 * Builds its own layout in code: a title, an order list and a back button, with the Shell bar
 * hidden. Orders are fetched each time the page appears and only those with IfOkFromService are
 * listed. A selected order has its detail view model loaded before the detail page is pushed. The
 * navigated flag, reset on each appearance, blocks a second push while one is under way. Both the
 * button and the hardware back go through OnBackPressed, which returns to the root when the page
 * was opened after an order.
 */
using System.Collections.ObjectModel;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using ObdeVio.ViewModelsEshop;

namespace ObdeVio.EshopViews;

/// <summary>The customer's e-shop orders, newest first (E:GetEshopOrders); an order opens its detail. Reached after an order (afterOrder) its back goes home.</summary>
public partial class EshopOrdersListPage : ContentPage
{
    readonly bool afterOrder;
    readonly CollectionView OrdersView;
    bool navigated;

    public EshopOrdersListPage(bool afterOrder)
    {
        this.afterOrder = afterOrder;
        Shell.SetNavBarIsVisible(this, false);
        OrdersView = new CollectionView
        {
            SelectionMode = SelectionMode.Single,
            ItemTemplate = new DataTemplate(() =>
            {
                var label = new Label { FontSize = 17 };
                // Each row reads as, e.g., "#12 <SaleDate> 25.40€ <Status>".
                label.SetBinding(Label.TextProperty, new MultiBinding { Bindings = { new Binding("Id"), new Binding("SaleDate"), new Binding("Amount"), new Binding("Status") }, StringFormat = "#{0} {1} {2}€ {3}" });
                return label;
            })
        };
        OrdersView.SelectionChanged += OrderSelected;
        var back = new Button { Text = "Επιστροφή" };
        back.Clicked += OnBackPressed;
        Content = new VerticalStackLayout { Padding = 20, Spacing = 15, Children = { new Label { Text = "Οι παραγγελίες μου", FontSize = 22 }, OrdersView, back } };
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Reset here so that returning from an order's detail allows a new selection.
        navigated = false;
        // Deferred through the dispatcher, so the page appears before the request completes.
        Dispatcher.Dispatch(async () =>
        {
            try
            {
                var body = new UserForAuthenticationDataContract { PassKey = AppConstants.PassKey, Token = AppConstants.token256 };
                var orders = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<OrdersHeaderDataContract>>(
                    await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetEshopOrders", Singleton<JSonHandler>.Instance.Serialize(body)));
                OrdersView.ItemsSource = orders.Where(x => x.IfOkFromService).ToList();
            }
            catch (Exception ex)
            {
                // Any failure, such as a failed call or an unreadable response, is only logged and
                // leaves the list as it was.
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
        });
    }

    private async void OrderSelected(object sender, SelectionChangedEventArgs e)
    {
        if (navigated || e.CurrentSelection.FirstOrDefault() is not OrdersHeaderDataContract order)
            return;
        navigated = true;
        OrdersView.SelectedItem = null;
        var viewModel = new EshopOrderDetailViewModel();
        // The detail is loaded before the push; the page waits meanwhile, and navigated blocks any
        // further taps.
        await viewModel.LoadAsync(order);
        await Navigation.PushAsync(new EshopDetailOrderPage(viewModel));
    }

    private async void OnBackPressed(object sender, EventArgs e)
    {
        if (afterOrder)
            await Navigation.PopToRootAsync();
        else
            await Navigation.PopAsync();
    }

    protected override bool OnBackButtonPressed()
    {
        OnBackPressed(this, EventArgs.Empty);
        // Returning true consumes the hardware back, so it follows the same rule as the button.
        return true;
    }
}
