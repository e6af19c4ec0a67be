// Lists, recipes, stores, content (jobs 13, 15-17): from the app's start, through the More menu, the shell's tabs and a
// tapped notification, driven as a user against the server stand-in.
using ObdeVio.Data;
using ObdeVio.EshopViews;
using ObdeVio.LorvitixViews;
using ObdeVio.Models;
using ObdeVio.Server;
using ObdeVio.ViewModels;
using ObdeVio.Views;

namespace ObdeVio.Tests;

public class ContentTests
{
    const string Maria = "00012345678";

    /// <summary>The app started on a device that kept a card (the splash logs it in, e-shop too).</summary>
    static AppSession Start(string card = Maria, string pin = "1234") => new(kept: p =>
    {
        p.Set("IsFirstTime", false);
        AppSession.KeepCard($"{{\"CustomerID\":\"{card}\",\"Pin\":\"{pin}\"}}");
    });

    /// <summary>The More tab, then one of its menu items.</summary>
    static void FromMore(AppSession app, string title)
    {
        app.WaitForPage<MainPage>();
        app.System.Tap("Περισσότερα");
        app.WaitForPage<MorePage>();
        if (title != null) app.System.Tap(title);
    }

    static void Shows(AppSession app, string text) => Assert.True(app.System.WaitFor(() => app.System.Show().Contains(text)), app.System.Show());

    [Fact] // Job 13: open a list, tick an item, add one, order by the ticked ones.
    public void ShoppingList_OpenTickAddAndOrder()
    {
        using var app = Start();
        FromMore(app, "Λίστες αγορών");
        app.WaitForPage<ShoppingListPage>();
        Shows(app, "Εβδομαδιαία");
        app.System.Tap("Εβδομαδιαία");
        var page = app.WaitForPage<ShoppingListDetailsPage>();
        Shows(app, "Γάλα");

        var list = ServerApp.Data.Lists.Single(l => l.Id == 1);
        app.System.Tap("Γάλα");
        Assert.True(app.System.WaitFor(() => list.Details.Single(d => d.ItemDescr == "Γάλα").IfPicked));
        app.System.Type("NewItem", "Τυρί");
        Assert.True(app.System.WaitFor(() => list.Details.Any(d => d.ItemDescr == "Τυρί")));
        Shows(app, "Τυρί");

        app.System.Tap("OrderByUpDown");
        app.System.Tap("Ενεργοποιημένο");
        var details = ((ShoppingListDetailsViewModel)page.BindingContext).Details;
        Assert.True(app.System.WaitFor(() => details.Count == 3 && details[2].ItemDescr == "Τυρί"));
    }

    [Fact] // Job 13: an item that another device took off the list is not saved as ticked, so it is not shown ticked.
    public void ShoppingList_ATickTheServerRefusesIsUndone()
    {
        using var app = Start();
        FromMore(app, "Λίστες αγορών");
        app.WaitForPage<ShoppingListPage>();
        Shows(app, "Εβδομαδιαία");
        app.System.Tap("Εβδομαδιαία");
        var page = app.WaitForPage<ShoppingListDetailsPage>();
        Shows(app, "Γάλα");

        var list = ServerApp.Data.Lists.Single(l => l.Id == 1);
        list.Details.RemoveAll(d => d.ItemDescr == "Γάλα");
        app.System.Tap("Γάλα");
        Shows(app, "Δεν βρέθηκε η λίστα");
        Assert.False(((ShoppingListDetailsViewModel)page.BindingContext).Details.Single(d => d.ItemDescr == "Γάλα").IfPicked);
    }

    [Fact] // A new list is the customer's own: it shows among their lists, and another card does not see it.
    public void ShoppingList_NewListBelongsToTheCard()
    {
        using var app = Start("00087654321", "4321");
        FromMore(app, "Λίστες αγορών");
        var page = app.WaitForPage<ShoppingListPage>();
        Shows(app, "Πάρτι");
        app.System.Tap("Δημιουργία Λίστας");
        app.System.Type("NewList", "Σούπερ");
        Assert.True(app.System.WaitFor(() => ((CustomesListModel)page.BindingContext).HeaderList.Any(h => h.Listname == "Σούπερ")));
        Assert.Equal("00087654321", ServerApp.Data.Lists.Single(l => l.Listname == "Σούπερ").CustomerID);
        Assert.DoesNotContain("Εβδομαδιαία", app.System.Show());
    }

    static RecipePreviewPage OpenSalad(AppSession app)
    {
        FromMore(app, "Οι συνταγές μας");
        app.WaitForPage<EshopRecipiesPage>();
        Shows(app, "Χωριάτικη σαλάτα");
        app.System.Tap("Χωριάτικη σαλάτα");
        var page = app.WaitForPage<RecipePreviewPage>();
        Shows(app, "Φέτα");
        return page;
    }

    static List<BasketLine> Basket => ServerApp.Data.ByCard(Maria).Basket;

    [Fact] // Job 15: a recipe opened from the list, its ingredients put in the basket.
    public void Recipe_OpenAndAddIngredientsToBasket()
    {
        using var app = Start();
        OpenSalad(app);
        Shows(app, "0.2x");                                              // the product row's quantity
        app.System.Tap("AddAll");
        Assert.True(app.System.WaitFor(() => Basket.Any(b => b.Itemcode == "2000201") && Basket.Any(b => b.Itemcode == "1000201")));
        Assert.Equal(0.2m, Basket.Single(b => b.Itemcode == "2000201").Qty);
        Assert.True(app.System.WaitFor(() => AppConstants.UserBasket.Sum(x => x.Price) == 0.5m * 2.99m + 0.2m * 9.90m)); // the basket the user sees
        Shows(app, "Φέτα ΠΟΠ");                                          // the ingredient's product row
        Shows(app, "Προστέθηκε στο καλάθι");
    }

    [Fact] // An ingredient the cook unticks stays out of the basket; adding again does not add the others twice.
    public void Recipe_UntickedStaysOut_AddingAgainKeepsQuantities()
    {
        using var app = Start();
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

    [Fact] // Job 16: the stores page shows the stores on the map and in its list; the store hours page.
    public void Stores_SwitchToTheListAndHours()
    {
        using var app = Start();
        FromMore(app, "Καταστήματα");
        var page = app.WaitForPage<LorvitixStoresPage>();
        // The seed's stores: a pin for each on the map; a pin tapped shows the store.
        var map = Microsoft.Maui.VisualTreeElementExtensions.GetVisualTreeDescendants(page).OfType<Microsoft.Maui.Controls.Maps.Map>().Single();
        Assert.True(app.System.WaitFor(() => map.Pins.Count == ServerApp.Data.Stores.Count), app.System.Show());
        map.Pins.Single(p => p.Label == "Lorvitix Κέντρο").SendMarkerClick();
        Shows(app, "2310222333");
        app.System.Back();
        app.WaitForPage<LorvitixStoresPage>();
        app.System.Tap("Λίστα");
        Assert.True(app.System.WaitFor(() => ((StoresPageViewModel)page.BindingContext).ListSegment));
        Assert.Contains("Πλησιέστερα Καταστήματα", app.System.Show());
        // Nearest first (the device is in Athens); one tapped in the list is shown on the map, and called from its display.
        Assert.Equal("Lorvitix Σύνταγμα", ((StoresPageViewModel)page.BindingContext).StoreItems[0].StoreDescr);
        app.System.Tap("Lorvitix Σύνταγμα");
        Assert.True(app.System.WaitFor(() => !((StoresPageViewModel)page.BindingContext).ListSegment && Math.Abs(map.VisibleRegion.Center.Latitude - 37.976) < 0.001));
        app.System.Tap("Καλέσε το κατάστημα");
        Assert.Contains("tel:2103222444", Android.App.DeviceServices.Launcher.Opened);
        app.System.Back();
        app.System.Tap("Ωράριο καταστημάτων");
        app.WaitForPage<LorvitixStoreHoursPage>();
        Assert.Contains("Ωράριο καταστημάτων", app.System.Show());
    }

    [Fact] // Job 17: each content page that the More menu and the shell reach opens and shows its title.
    public void ContentPages_Open()
    {
        using var app = Start();
        FromMore(app, null);
        foreach (var (item, page, title) in new (string, Type, string)[]
        {
            ("Προσφορές εβδομάδας", typeof(LorvitixOffersPage), "Προσφορές"), ("Σπάμε τις τιμές!", typeof(LorvitixBreakPricesPage), "Σπάμε τις τιμές"),
            ("Lorvitix Free WiFi", typeof(FreeWifiPage), "Δωρεάν Wi-Fi"), ("VISA", typeof(VisaPage), "Visa"),
            ("Τα νέα μας", typeof(LorvitixNewsPage), "Νέα"), ("Ζούμε καλύτερα", typeof(LiveBetterNewsPage), "Ζούμε καλύτερα"),
            ("Διαγωνισμοί", typeof(ContestsNewsPage), "Διαγωνισμοί"), ("Πολιτική απορρήτου", typeof(FrequentAskedQuestionsPage), "Πολιτική απορρήτου"),
            ("Επικοινωνία", typeof(LorvitixContactPage), "Επικοινωνία"),
        })
        {
            app.System.Tap(item);
            Assert.True(app.System.WaitFor(() => app.System.Top.GetType() == page), item);
            Assert.Contains(title, app.System.Show());
            app.System.Back();
            app.WaitForPage<MorePage>();
        }
        app.System.Tap("Φυλλάδια");
        app.WaitForPage<LorvitixFlyersPage>();
    }

    [Fact] // Jobs 3, 17: the home quick menu's "προσφορές" lists the shop's offers.
    public void Offers_FromTheHomeQuickMenu()
    {
        using var app = Start();
        app.WaitForPage<MainPage>();
        app.System.Tap("προσφορές");
        app.WaitForPage<LorvitixOffersPage>();
        Shows(app, "Μήλα Στάρκιν");
        Assert.Contains("Προσφορά εβδομάδας -22%", app.System.Show());
    }

    [Fact] // Job 17: the news list opens an article; the contests page lists the contests alone.
    public void News_OpenAnArticle_ContestsListTheirOwn()
    {
        using var app = Start();
        FromMore(app, "Τα νέα μας");
        app.WaitForPage<LorvitixNewsPage>();
        Shows(app, "Διπλοί πόντοι κάθε Τετάρτη");
        app.System.Tap("Διπλοί πόντοι κάθε Τετάρτη");
        var article = app.WaitForPage<LorvitixNewsArticlePage>();
        Assert.EndsWith("id=2", ((VisaViewModel)article.BindingContext).SourceUrl);
        app.System.Back();
        app.System.Back();
        app.WaitForPage<MorePage>();
        app.System.Tap("Διαγωνισμοί");
        app.WaitForPage<ContestsNewsPage>();
        Shows(app, "Κερδίστε ένα καλάθι Χριστουγέννων");
        Assert.DoesNotContain("Διπλοί πόντοι", app.System.Show());
    }

    [Fact] // Job 17: live better lists its categories; one opens its articles, an article opens.
    public void LiveBetter_CategoryThenArticle()
    {
        using var app = Start();
        FromMore(app, "Ζούμε καλύτερα");
        app.WaitForPage<LiveBetterNewsPage>();
        Shows(app, "Άσκηση");
        app.System.Tap("Διατροφή");
        Shows(app, "Διαβάστε Περισσότερα");
        Assert.DoesNotContain("Άσκηση", app.System.Show());
        app.System.Tap("Πρωινό με φρούτα εποχής");
        var article = app.WaitForPage<LorvitixNewsArticlePage>();
        Assert.EndsWith("id=7", ((VisaViewModel)article.BindingContext).SourceUrl);
    }

    [Fact] // A tapped notification for one live-better article ("health/ID") opens the article over the news list.
    public void LiveBetter_NotificationOpensTheArticle()
    {
        using var app = Start();
        app.WaitForPage<MainPage>();
        app.System.DeliverIntent(new Dictionary<string, string> { ["action"] = "health/7" });
        var article = app.WaitForPage<LorvitixNewsArticlePage>();
        Assert.EndsWith("id=7", ((VisaViewModel)article.BindingContext).SourceUrl);
    }

    [Fact] // Job 15 as a guest: the ticked ingredients are kept in the device's basket, with their prices.
    public void Recipe_AGuestsIngredientsAreKeptOnTheDevice()
    {
        using var app = new AppSession();
        OpenSalad(app);
        app.System.Tap("AddAll");
        Assert.True(app.System.WaitFor(() => AppConstants.UserBasket.Sum(x => x.Price) == 0.5m * 2.99m + 0.2m * 9.90m));
    }

    [Fact] // Job 17: "Σπάμε τις τιμές" lists the campaign's products with their price, and no other item.
    public void BreakPrices_ListsTheCampaignsProducts()
    {
        using var app = Start();
        FromMore(app, "Σπάμε τις τιμές!");
        app.WaitForPage<LorvitixBreakPricesPage>();
        Shows(app, "Ψωμί Ολικής Άλεσης");
        Assert.Contains("1.39€", app.System.Show());
        Assert.DoesNotContain("Μήλα Στάρκιν", app.System.Show());
    }
}
