// Lists, recipes, stores, content (jobs 13, 15-17): driven as a user against the server stand-in.
// The app's start path (SplashPage, MorePage) is not in this branch yet: the pages are pushed on the shell as MorePage does.
using ObdeVio.Data;
using ObdeVio.EshopViews;
using ObdeVio.LorvitixViews;
using ObdeVio.Models;
using ObdeVio.Server;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using ObdeVio.Views;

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

    /// <summary>Logs in to the e-shop through the app's client (E:Login, E:GetCred), as the log-in sheet does.</summary>
    static void EshopLogIn(string card = "00012345678", string pin = "1234")
    {
        var client = LorvitixWebClient.Client;
        var login = JSonHandler.Instance.Deserialize<Dictionary<string, object>>(
            client.ExecPostCallJson(AppConstants.EshopCtrl + "Login", JSonHandler.Instance.Serialize(new { Email = card, Password = pin })).GetAwaiter().GetResult());
        var cred = JSonHandler.Instance.Deserialize<Dictionary<string, object>>(
            client.ExecGetCallJson(AppConstants.EshopCtrl + "GetCred", (string)login["Token"]).GetAwaiter().GetResult());
        AppConstants.token256 = (string)cred["CreateTokenCheck"];
        AppConstants.LoggedIn = true;
        AppConstants.UserBasket.Clear();
    }

    static T Open<T>(AppSession app, T page) where T : Page
    {
        app.System.App.Dispatcher.Dispatch(() => Shell.Current.Navigation.PushAsync(page));
        return app.WaitForPage<T>();
    }

    static RecipePreviewPage OpenSalad(AppSession app)
    {
        EshopLogIn();
        Open(app, new EshopRecipiesPage(""));
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Χωριάτικη σαλάτα")));
        app.System.Tap("Χωριάτικη σαλάτα");
        var page = app.WaitForPage<RecipePreviewPage>();
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Φέτα")));
        return page;
    }

    static List<BasketLine> Basket => ServerApp.Data.ByCard("00012345678").Basket;

    [Fact] // Job 15: a recipe opened from the list, its ingredients put in the basket.
    public void Recipe_OpenAndAddIngredientsToBasket()
    {
        using var app = new AppSession();
        OpenSalad(app);
        app.System.Tap("AddAll");
        Assert.True(app.System.WaitFor(() => Basket.Any(b => b.Itemcode == "2000201") && Basket.Any(b => b.Itemcode == "1000201")));
        Assert.Equal(0.2m, Basket.Single(b => b.Itemcode == "2000201").Qty);
    }

    [Fact] // An ingredient the cook unticks stays out of the basket; adding again does not add the others twice.
    public void Recipe_UntickedStaysOut_AddingAgainKeepsQuantities()
    {
        using var app = new AppSession();
        var page = OpenSalad(app);
        app.System.Tap("Ντομάτες");
        var bin = (RecipesViewModel)page.BindingContext;
        Assert.True(app.System.WaitFor(() => !bin.Ingredients.Single(i => i.Itemcode == "1000201").Checked));
        app.System.Tap("AddAll");
        Assert.True(app.System.WaitFor(() => bin.Ingredients.Single(i => i.Itemcode == "2000201").ExistsInBasket));
        app.System.Tap("AddAll");
        app.System.Settle();
        Assert.Equal(0.2m, Basket.Single(b => b.Itemcode == "2000201").Qty);
        Assert.DoesNotContain(Basket, b => b.Itemcode == "1000201");
    }

    [Fact] // Job 16: the stores page switches from the map to the list.
    public void Stores_SwitchToTheList()
    {
        using var app = new AppSession();
        var page = Open(app, new LorvitixStoresPage());
        app.System.Tap("Λίστα");
        Assert.True(app.System.WaitFor(() => ((StoresPageViewModel)page.BindingContext).ListSegment));
        Assert.Contains("Πλησιέστερα Καταστήματα", app.System.Show());
    }

    [Fact] // Job 17: each content page that the More menu and the shell reach opens and shows its title.
    public void ContentPages_Open()
    {
        using var app = new AppSession();
        foreach (var (page, title) in new (Page, string)[]
        {
            (new LiveBetterNewsPage(""), "Ζούμε καλύτερα"), (new LorvitixNewsPage(), "Νέα"), (new ContestsNewsPage(), "Διαγωνισμοί"),
            (new LorvitixOffersPage(), "Προσφορές"), (new LorvitixFlyersPage(), "Φυλλάδια"), (new LorvitixBreakPricesPage(), "Σπάμε τις τιμές"),
            (new VisaPage(), "Visa"), (new FreeWifiPage(), "Δωρεάν Wi-Fi"), (new LorvitixContactPage(), "Επικοινωνία"),
            (new LorvitixStoreHoursPage(), "Ωράριο καταστημάτων"), (new FrequentAskedQuestionsPage(), "Πολιτική απορρήτου"),
        })
        {
            app.System.App.Dispatcher.Dispatch(() => Shell.Current.Navigation.PushAsync(page));
            Assert.True(app.System.WaitFor(() => app.System.Top == page), title);
            Assert.Contains(title, app.System.Show());
        }
    }

    [Fact] // A push for one live-better article ("health/ID") opens the article over the news list.
    public void LiveBetter_WithAnArticleOpensIt()
    {
        using var app = new AppSession();
        app.System.App.Dispatcher.Dispatch(() => Shell.Current.Navigation.PushAsync(new LiveBetterNewsPage("7")));
        var article = app.WaitForPage<LorvitixNewsArticlePage>();
        Assert.EndsWith("id=7", ((VisaViewModel)article.BindingContext).SourceUrl);
    }
}
