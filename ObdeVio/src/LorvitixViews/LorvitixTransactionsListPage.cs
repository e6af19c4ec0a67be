/*
 * Lists the card's transactions. OnAppearing posts to the transactions endpoint through
 * LoadTransactions, numbers the rows from 1 in the order received and hands them to the view
 * model. The view model's TransactionHeaders feeds the list and, through its Count, the
 * empty-state label. Selecting a row pushes a details page with that row's id and sale date. The
 * details page also uses LoadTransactions, so both pages build the same request from the app's
 * login state.
 */
using System.Collections.ObjectModel;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

/// <summary>The card's transactions (L:GetCustomersTransactions), newest first; a tap opens the transaction's details.</summary>
public partial class LorvitixTransactionsListPage : ContentPage
{
    readonly LorvitixTransactionsPageViewModel vm = new LorvitixTransactionsPageViewModel();
    /// <summary>
    /// Stops repeated selection events from pushing two details pages. It is reset each time the
    /// page appears again.
    /// </summary>
    bool navigated;

    public LorvitixTransactionsListPage()
    {
        Title = "Ιστορικό Συναλλαγών";
        BindingContext = vm;
        var list = new CollectionView { SelectionMode = SelectionMode.Single, ItemTemplate = new DataTemplate(() =>
        {
            var line = new Label();
            line.SetBinding(Label.TextProperty, new MultiBinding
            {
                Bindings = { new Binding("AscendingNumber"), new Binding("Saledate"), new Binding("StoreDescr"), new Binding("Amount"), new Binding("Points") },
                StringFormat = "{0} {1} {2} {3:0.00}€ +{4} πόντοι"
            });
            return line;
        }) };
        list.SetBinding(ItemsView.ItemsSourceProperty, "TransactionHeaders");
        list.SelectionChanged += TransactionSelected;
        var empty = new Label { Text = "Δεν υπάρχουν συναλλαγές" };
        // The converter turns the row count into the label's visibility, so the label follows the
        // list each time the collection is replaced.
        empty.SetBinding(IsVisibleProperty, new Binding("TransactionHeaders.Count", converter: new Converters.IntZeroConverter()));
        Content = new StackLayout { Children = { empty, list } };
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        navigated = false;
        vm.IsBusy = true;
        var headers = await LoadTransactions<GetTransactionsHeader>(AppConstants.LorvitixCtrl + "GetCustomersTransactions", null);
        // Numbers follow the server's order. For three rows the text becomes "#1", "#2", "#3", and
        // 1, 2, 3 are kept as ints alongside.
        for (int i = 0; i < headers.Count; i++)
        {
            headers[i].AscendingNumberInt = i + 1;
            headers[i].AscendingNumber = "#" + (i + 1);
        }
        vm.TransactionHeaders = new ObservableCollection<GetTransactionsHeader>(headers);
        vm.IsBusy = false;
    }

    /// <summary>Posts the card holder (the session's token, or card and PIN) to an endpoint and reads its rows; none when nobody is logged in or on failure.</summary>
    internal static async Task<List<T>> LoadTransactions<T>(string endpoint, string transactionId)
    {
        try
        {
            var dataContract = new GetPointDataContract { TransactionID = transactionId };
            // Exactly one of the two logins must be active. The app login sends its token, and the
            // card login sends the customer id and PIN. If both or neither are active, an empty
            // list is returned without calling the server.
            if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                dataContract.Token = AppConstants.token256;
            else if (!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn)
            {
                dataContract.CustomerID = AppConstants.CurrentBririLor.CustomerID;
                dataContract.Pin = AppConstants.CurrentBririLor.Pin;
            }
            else
                return new List<T>();
            var json = await LorvitixWebClient.Client.ExecPostCallJson(endpoint, Services.Singleton<Services.JSonHandler>.Instance.Serialize(dataContract));
            // A null result from Deserialize also becomes an empty list, so callers can always
            // take Count or wrap the result.
            return Services.Singleton<Services.JSonHandler>.Instance.Deserialize<List<T>>(json) ?? new List<T>();
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return new List<T>();
        }
    }

    async void TransactionSelected(object sender, SelectionChangedEventArgs e)
    {
        // Clearing SelectedItem below fires this handler again with no selection, and the type
        // pattern makes that second call return early.
        if (navigated || e.CurrentSelection.FirstOrDefault() is not GetTransactionsHeader header) return;
        navigated = true;
        ((CollectionView)sender).SelectedItem = null;
        // An empty link is passed, so the details page opens without its receipt button.
        await Shell.Current.Navigation.PushAsync(new LorvitixTransactionDetailsPage(header.TransactionID, "", header.Saledate));
    }
}
