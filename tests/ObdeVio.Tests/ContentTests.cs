// Lists, recipes, stores, content (jobs 13, 15-17): driven as a user against the server stand-in.
// The app's start path (SplashPage, MorePage) is not in this branch yet: the pages are pushed on the shell as MorePage does.
using ObdeVio.Data;
using ObdeVio.LorvitixViews;
using ObdeVio.Models;
using ObdeVio.Server;

namespace ObdeVio.Tests;

public class ContentTests
{
    static void CardHolder(string card, string pin)
    {
        AppConstants.LoggedIn = false;
        AppConstants.BririLorLoggedIn = true;
        AppConstants.ElveLorToken = AppConstants.token256 = DataStore.Sha256(card + "_" + pin);
    }

    static ShoppingListPage OpenLists(AppSession app)
    {
        app.System.App.Dispatcher.Dispatch(() => Shell.Current.Navigation.PushAsync(new ShoppingListPage("")));
        return app.WaitForPage<ShoppingListPage>();
    }

    [Fact] // Job 13: open a list, tick an item, add one.
    public void ShoppingList_OpenTickAndAdd()
    {
        using var app = new AppSession();
        CardHolder("00012345678", "1234");
        OpenLists(app);
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Εβδομαδιαία")));
        app.System.Tap("Εβδομαδιαία");
        app.WaitForPage<ShoppingListDetailsPage>();
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Γάλα")));

        app.System.Tap("Γάλα");
        app.System.Type("NewItem", "Τυρί");

        var list = ServerApp.Data.Lists.Single(l => l.Id == 1);
        Assert.True(app.System.WaitFor(() => list.Details.Any(d => d.ItemDescr == "Τυρί")));
        Assert.True(list.Details.Single(d => d.ItemDescr == "Γάλα").IfPicked);
        Assert.Contains("Τυρί", app.System.Show());
    }

    [Fact] // A new list is the customer's own: it shows among their lists, and another card does not see it.
    public void ShoppingList_NewListBelongsToTheCard()
    {
        using var app = new AppSession();
        CardHolder("00087654321", "4321");
        var page = OpenLists(app);
        app.System.Type("NewList", "Σούπερ");
        Assert.True(app.System.WaitFor(() => ((CustomesListModel)page.BindingContext).HeaderList.Any(h => h.Listname == "Σούπερ")));
        Assert.Equal("00087654321", ServerApp.Data.Lists.Single(l => l.Listname == "Σούπερ").CustomerID);
        Assert.DoesNotContain("Εβδομαδιαία", app.System.Show());
    }
}
