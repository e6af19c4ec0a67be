/*
 * Shows the lines of one card transaction. The constructor takes the transaction id, an escaped
 * receipt link and an escaped sale date, and builds a date label, a list of lines and a receipt
 * button, all bound to the view model. OnAppearing fills that list by calling
 * LorvitixTransactionsListPage.LoadTransactions with the transaction id. The receipt button shows
 * only when the unescaped link is an absolute URI.
 */
using System.Collections.ObjectModel;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

/// <summary>A card transaction's lines (L:GetCustomersTransactionsDetails); opened from the transactions list or an app link
/// (transaction id, the e-receipt's link, the sale date).</summary>
public partial class LorvitixTransactionDetailsPage : ContentPage
{
    readonly LorvitixTransactionDetailsPageViewModel vm = new LorvitixTransactionDetailsPageViewModel();
    readonly string transactionId, url;

    public LorvitixTransactionDetailsPage(string id, string url, string saledate)
    {
        transactionId = id;
        // A null link becomes "" so UnescapeDataString always gets a string. The unescaped value
        // is used both for the visibility check and by Launcher.OpenAsync.
        this.url = Uri.UnescapeDataString(url ?? "");
        vm.OrderDate = Uri.UnescapeDataString(saledate ?? "");
        // The transactions list passes "" here, and "" is not a well-formed absolute URI, so the
        // button stays hidden when the page is opened from the list.
        vm.IfHasLink = Uri.IsWellFormedUriString(this.url, UriKind.Absolute);
        Title = "Συναλλαγή " + id;
        BindingContext = vm;
        var date = new Label();
        date.SetBinding(Label.TextProperty, new Binding("OrderDate", stringFormat: "Ημερομηνία: {0}"));
        var list = new CollectionView { ItemTemplate = new DataTemplate(() =>
        {
            var line = new Label();
            line.SetBinding(Label.TextProperty, new MultiBinding
            {
                Bindings = { new Binding("ItemDescr"), new Binding("Qty"), new Binding("Amount") },
                StringFormat = "{0} x{1:0.###} {2:0.00}€"
            });
            return line;
        }) };
        list.SetBinding(ItemsView.ItemsSourceProperty, "TransactionDetails");
        var receipt = new Button { Text = "Ηλεκτρονική απόδειξη" };
        receipt.SetBinding(IsVisibleProperty, "IfHasLink");
        receipt.Clicked += async (s, e) => await Launcher.OpenAsync(this.url);
        Content = new StackLayout { Children = { date, list, receipt } };
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        vm.IsBusy = true;
        // This runs on every appearance, so returning to the page fetches again. A failed or
        // logged-out load gives an empty list, not an exception.
        vm.TransactionDetails = new ObservableCollection<GetTransactionsDetail>(
            await LorvitixTransactionsListPage.LoadTransactions<GetTransactionsDetail>(AppConstants.LorvitixCtrl + "GetCustomersTransactionsDetails", transactionId));
        vm.IsBusy = false;
    }
}
