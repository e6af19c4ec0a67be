// Jobs 3 (home feed) and 4 (search with history and proposals) through MainPage, against the server stand-in.
using Microsoft.Maui.Controls;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.EshopViews;
using ObdeVio.Host;
using ObdeVio.Server;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;
using ObdeVio.Views;

namespace ObdeVio.Tests;

public class HomeTests
{
    /// <summary>
    /// Throws InvalidCastException if the page's BindingContext is not a HomePageViewModel.
    /// </summary>
    static HomePageViewModel Home(MainPage page) => (HomePageViewModel)page.BindingContext;

    /// <summary>
    /// Forces a second home refresh. The shell's stamp is set three hours back, so the wait on a
    /// stamp newer than one hour proves the refresh ran, and was not passed by the first
    /// appearing's load.
    /// </summary>
    static MainPage Refresh(AppSession app)
    {
        var page = app.WaitForPage<MainPage>();
        Assert.True(app.System.WaitFor(() => !Home(page).IsBusy));    // the refresh of the page's first appearing is done
        ((AppShell)Shell.Current).lastUpdated = DateTime.Now.AddHours(-3);
        // Dispatched so the refresh runs on the page's UI thread, not the test thread.
        page.Dispatcher.Dispatch(page.OnRefreshMenuAndroid);          // what App does when the app comes back after hours
        Assert.True(app.System.WaitFor(() => ((AppShell)Shell.Current).lastUpdated > DateTime.Now.AddHours(-1) && Home(page).MenuItems.Count > 0 && !Home(page).IsBusy));
        return page;
    }

    [Fact]
    public void HomeFeedShowsCarouselsCaptionsQuickMenuAndDeliveryEntry()
    {
        using var app = new AppSession();
        var started = Home(app.WaitForPage<MainPage>());
        // Read before Refresh, so it checks the carousel the splash preloaded, not a reloaded one.
        Assert.True(app.System.WaitFor(() => started.Carousel.Any(i => i.ItemDescription?.Contains("€") == true)));   // the promo strip at start, after the splash's preload
        var page = Refresh(app);
        var home = Home(page);

        // Three carousel items in all across both strips, and three captions. More would mean a
        // section was loaded twice.
        Assert.True(app.System.WaitFor(() => home.FirstCarousel.Count + home.SecondCarousel.Count == 3 && home.Captions.Count == 3));
        Assert.Contains(home.Carousel, i => i.ItemDescription.Contains("€"));
        var shown = app.System.Show();
        Assert.DoesNotContain("0.00 €", shown);                          // the offers list holds items only, the promo texts are the carousel's
        Assert.Contains("Κλείσε ώρα παράδοσης", shown);
        Assert.Contains(home.MenuItems[0].Title, shown);
    }

    [Fact]
    public void ABannerOpensTheItemsOfTheCategoryItLinks()
    {
        using var app = new AppSession();
        app.WaitForPage<MainPage>();

        app.System.Tap("Προσφορές εβδομάδας");                           // app://eshop/prosfores?item=10&subitem=1001
        var list = (ItemsListPageViewModel)app.WaitForPage<ItemsListPage>().BindingContext;
        Assert.True(app.System.WaitFor(() => !list.IsBusy && list.Items.Count == 2));
        // Sorted before comparing, since the list's own order is not asserted.
        Assert.Equal(new[] { "1000101", "1000102" }, list.Items.Select(i => i.Itemcode).OrderBy(c => c));
    }

    [Fact]
    public void ACustomerTakesAnEntryOutOfTheQuickMenuAndItStaysOut()
    {
        using var app = new AppSession();
        // Logged in before Refresh, so the reload fetches the logged-in customer's quick menu,
        // whose first entry is bririlor.
        LogIn("00012345678");
        var page = Refresh(app);
        Assert.Equal("bririlor", Home(page).MenuItems[0].Title);

        app.System.Tap("EditQuickMenuButton");
        app.System.Tap("[x]");                                            // the first entry's box
        app.System.Tap("Αποθήκευση");
        Assert.True(app.System.WaitFor(() => app.System.Top is MainPage && Home(page).MenuItems[0].Title == "προσφορές"));
        Assert.DoesNotContain("bririlor", app.System.Show());
        // The saved menu marks the removed entry as not added, which is how it stays out on later
        // starts.
        Assert.Contains("\"IsAdded\":false", Preferences.Get("mainMenuItemsLogged", ""));
    }

    [Fact]
    public void DeliveryEntryCountsDownTheReservedSlotOfALoggedInCustomer()
    {
        using var app = new AppSession();
        var token = "test-session-maria";
        // The token is put straight into the server's sessions and the app's constants, skipping
        // the login screen.
        ServerApp.Data.Sessions[token] = "00012345678";
        AppConstants.token256 = token;
        AppConstants.LoggedIn = true;
        var page = Refresh(app);

        Assert.True(app.System.WaitFor(() => Home(page).IfReservedTimeslot));
        // TimeRemaining must parse as a whole number, or int.Parse throws, and it must lie between
        // 1 and 45.
        Assert.InRange(int.Parse(Home(page).TimeRemaining), 1, 45);
        Assert.Contains("λήγει", app.System.Show());
    }

    [Fact]
    public void SearchProposesProductsThenOpensTheListAndKeepsTheHistory()
    {
        using var app = new AppSession();
        var page = app.WaitForPage<MainPage>();
        var home = Home(page);

        // Setting SearchText directly triggers the proposals without submitting. Typing into
        // searchBar below submits and opens the list.
        page.FindByName<SearchBarControl>("SearchEntry").SearchText = "γαλ";
        Assert.True(app.System.WaitFor(() => home.FoundResults));
        Assert.Contains(home.ItemSearchResults, i => i.Itemcode == "2000101");

        app.System.Type("searchBar", "Φέτα");
        app.WaitForPage<ItemsListPage>();
        // The newest search is first in the history.
        Assert.Equal("Φέτα", SearchHistoryManagerService.GetSearchHistory()[0]);
    }

    [Fact]
    public void ACategoryProposalOpensThatSubCategorysItems()
    {
        using var app = new AppSession();
        var page = app.WaitForPage<MainPage>();

        app.System.Tap("searchBar");                                   // the search panel shows while searching
        page.FindByName<SearchBarControl>("SearchEntry").SearchText = "τυρ";
        Assert.True(app.System.WaitFor(() => Home(page).CategoriesResults.Count == 1));
        app.System.Tap("Τυριά");
        var list = (ItemsListPageViewModel)app.WaitForPage<ItemsListPage>().BindingContext;
        Assert.True(app.System.WaitFor(() => !list.IsBusy && list.Items.Count == 2));
        Assert.Equal(new[] { "2000201", "2000202" }, list.Items.Select(i => i.Itemcode).OrderBy(c => c));
    }

    [Fact]
    public void AFullHistoryDropsItsOldestSearchAndTheSearchStillOpensTheList()
    {
        using var app = new AppSession();
        app.WaitForPage<MainPage>();
        // Ten entries fill the history, with αναζήτηση 10 newest and αναζήτηση 1 oldest.
        for (var i = 1; i <= 10; i++) SearchHistoryManagerService.AddToHistory("αναζήτηση " + i);

        app.System.Type("searchBar", "Φέτα");
        app.WaitForPage<ItemsListPage>();
        var history = SearchHistoryManagerService.GetSearchHistory();
        // After Φέτα the count stays 10: Φέτα, then αναζήτηση 10 down to 2, with the oldest one
        // dropped.
        Assert.Equal(10, history.Count);
        Assert.Equal("Φέτα", history[0]);
        Assert.DoesNotContain("αναζήτηση 1", history);
    }

    [Fact]
    public void AProposalTappedWithAFullHistoryIsKeptInPlaceOfTheOldest()
    {
        using var app = new AppSession();
        var page = app.WaitForPage<MainPage>();
        for (var i = 1; i <= 10; i++) SearchHistoryManagerService.AddToHistory("αναζήτηση " + i);

        app.System.Tap("searchBar");                                   // the search panel shows while searching
        page.FindByName<SearchBarControl>("SearchEntry").SearchText = "γαλ";
        Assert.True(app.System.WaitFor(() => Home(page).ItemSearchResults.Count == 2));
        app.System.Tap("Γάλα Χωρίς Λακτόζη");
        app.WaitForPage<ItemsListPage>();
        var history = SearchHistoryManagerService.GetSearchHistory();
        // The history keeps the tapped item's full description, not the typed γαλ, ahead of the
        // previous newest.
        Assert.Equal(new[] { "Γάλα Χωρίς Λακτόζη 1lt", "αναζήτηση 10" }, history.Take(2));
        Assert.Equal(10, history.Count);
    }

    [Fact]
    public void ClearingTheHistoryForgetsEverySearch()
    {
        using var app = new AppSession();
        var page = app.WaitForPage<MainPage>();
        SearchHistoryManagerService.AddToHistory("γάλα");
        SearchHistoryManagerService.AddToHistory("φέτα");
        app.System.Tap("searchBar");
        Assert.True(app.System.WaitFor(() => Home(page).PersonalSearchHistoryVisible));

        app.System.Tap("ClearHistoryLabel");
        // Clearing empties the stored history and hides the history panel too.
        Assert.Empty(SearchHistoryManagerService.GetSearchHistory());
        Assert.False(Home(page).PersonalSearchHistoryVisible);
    }

    static void LogIn(string card)
    {
        ServerApp.Data.Sessions["test-session-" + card] = card;
        AppConstants.token256 = "test-session-" + card;
        AppConstants.LoggedIn = true;
    }

    [Fact]
    public void AnOfferOpensItsSheetWhoseSuggestionOpensInPlace()
    {
        using var app = new AppSession();
        app.WaitForPage<MainPage>();

        app.System.Tap("-14%");                                           // Φέτα ΠΟΠ in the offers (the promo strip shows its name too)
        // The offer opens a bottom sheet on top; no page is pushed.
        var sheet = Assert.IsType<ItemViewBottomSheet>(app.System.Top);
        var item = (SelectedItemViewModel)sheet.BindingContext;
        Assert.True(app.System.WaitFor(() => item.SuggestedItems.Any(s => s.Itemcode == "2000202") && item.ItemRecipes.Count > 0));
        Assert.Contains("9.90 €", app.System.Show());
        Assert.Contains("11.50 € ItemStartPrice", app.System.Show());     // the start price struck through, and the discount
        Assert.Contains("-14% ItemDiscount", app.System.Show());

        app.System.Tap("Γραβιέρα Κρήτης");
        // A suggestion tapped swaps the sheet's current item in place: the same sheet stays on
        // top.
        Assert.True(app.System.WaitFor(() => item.CurrentItem.Itemcode == "2000202" && !item.IsBusy));
        Assert.Same(sheet, app.System.Top);
    }

    [Fact]
    public void TheSheetsCategoryButtonClosesItAndOpensTheItemsSubCategory()
    {
        using var app = new AppSession();
        app.WaitForPage<MainPage>();
        app.System.Tap("-14%");                                           // Φέτα ΠΟΠ in the offers (the promo strip shows its name too)
        var item = (SelectedItemViewModel)((ItemViewBottomSheet)app.System.Top).BindingContext;
        // 20,2002 is the feta's breadcrumb, which the category button uses to open the
        // sub-category.
        Assert.True(app.System.WaitFor(() => item.CurrentItem?.BreadcrumbLink == "20,2002"));

        app.System.Tap("CategoryButton");
        var list = (ItemsListPageViewModel)app.WaitForPage<ItemsListPage>().BindingContext;
        Assert.True(app.System.WaitFor(() => !list.IsBusy && list.Items.Count == 2));
        // No overlay left means the sheet was closed before the list opened.
        Assert.Empty(AndroidSystem.Overlays());
    }

    [Fact]
    public void PlusOnHomeAndOnTheBasketPageFillTheCustomersBasket()
    {
        using var app = new AppSession();
        var page = app.WaitForPage<MainPage>();
        LogIn("00012345678");
        var maria = ServerApp.Data.ById("00012345678");

        // Tap finds the first + on screen, which belongs to the first offer.
        app.System.Tap("+");                                              // the first offer: Γάλα Φρέσκο
        Assert.True(app.System.WaitFor(() => maria.Basket.Any(l => l.Itemcode == "2000101" && l.Qty == 1)));
        Assert.Equal("1", page.FindByName<BadgeView>("badgeBsk").BadgeText);

        app.System.Tap("badgeBsk");
        app.WaitForPage<EshopBasketPage>();
        Assert.Contains("Γάλα Φρέσκο", app.System.Show());
        app.System.Tap("+");
        Assert.True(app.System.WaitFor(() => maria.Basket.Single(l => l.Itemcode == "2000101").Qty == 2));
        // The basket page's +, not home's, takes the line to two units, and the total shows 2.78
        // €.
        Assert.Contains("Σύνολο 2.78 €", app.System.Show());
    }

    [Fact]
    public void APlusTheServerRefusesIsUndoneOnHome()
    {
        using var app = new AppSession();
        var page = app.WaitForPage<MainPage>();
        LogIn("00012345678");
        var maria = ServerApp.Data.ById("00012345678");
        // With stock at one, the server must refuse a second unit.
        ServerApp.Data.Find("2000101").Stock = 1;                         // one bottle left
        var milk = Home(page).Items.Single(i => i.Itemcode == "2000101");

        app.System.Tap("+");                                              // the first offer: Γάλα Φρέσκο
        Assert.True(app.System.WaitFor(() => maria.Basket.Any(l => l.Itemcode == "2000101" && l.Qty == 1)));
        app.System.Tap("+");                                              // a second one the server refuses
        // The refused + is rolled back on the row, in the device basket and on the server, all at
        // one unit. The five-second wait allows for the round trip.
        Assert.True(app.System.WaitFor(() => milk.UserQty == 1, TimeSpan.FromSeconds(5)));
        Assert.Equal(1, AppConstants.UserBasket.Single(i => i.Itemcode == "2000101").UserQty);
        Assert.Equal(1, maria.Basket.Single(l => l.Itemcode == "2000101").Qty);
    }

    [Fact]
    public void AGuestIsAskedForThePostcodeOnceAndKeepsTheBasketOnTheDevice()
    {
        using var app = new AppSession();
        var page = app.WaitForPage<MainPage>();
        // An empty postcode makes a guest's first + ask for one.
        AppConstants.ZipCode = "";

        app.System.Tap("+");
        Assert.True(app.System.WaitFor(() => app.System.Top is ZipCodeEntryPopUp));
        app.System.Type("ZipEntry", "54622");
        Assert.True(app.System.WaitFor(() => app.System.Top is MainPage));
        Assert.Equal("54622", AppConstants.ZipCode);
        Assert.True(app.System.WaitFor(() => !Home(page).IsBusy));
        // Three captions after the postcode reload show each was loaded once, not added again.
        Assert.Equal(3, Home(page).Captions.Count);                       // reloaded for the postcode, each once

        // A second + must not ask again, and the guest's basket lives in preferences on the
        // device.
        app.System.Tap("+");
        Assert.IsType<MainPage>(app.System.Top);
        Assert.Equal(2, AppConstants.UserBasket.Single(i => i.Itemcode == "2000101").UserQty);
        Assert.Contains("2000101", Preferences.Get("userlocal_basket", ""));
    }

    [Fact]
    public void LoggingInThroughTheSheetReloadsTheOffersAndEachCaptionOnce()
    {
        using var app = new AppSession();
        var page = app.WaitForPage<MainPage>();

        app.System.Tap("Σύνδεση");
        app.System.Type("CustIDEntry", "00012345678");
        app.System.Type("CustPinEntry", "1234");
        app.System.Tap("LoginButton");
        // Five offers flagged for logged-in customers show the offers were reloaded after login.
        Assert.True(app.System.WaitFor(() => AppConstants.LoggedIn && Home(page).Items.Count(i => i.Itemcode != null && i.IfLogged) == 5));
        Assert.Equal(3, Home(page).Captions.Count);
        Assert.True(app.System.WaitFor(() => app.System.Widgets().Contains("Πόντοι κάρτας: 1240")), app.System.Widgets());   // the card's points, with no visit to its tab
        // The widget also shows today's date, in day/month/year form, as when the points were
        // fetched.
        Assert.Contains(DateTime.Now.ToString("dd/MM/yyyy"), app.System.Widgets());   // and when they were fetched
    }

    [Fact]
    public void ACutOfferGoesIntoTheBasketOnlyWithItsChop()
    {
        using var app = new AppSession();
        var page = app.WaitForPage<MainPage>();
        LogIn("00012345678");
        var maria = ServerApp.Data.ById("00012345678");
        var feta = ((HomePageViewModel)page.BindingContext).Items.Single(i => i.Itemcode == "2000201");
        // Invokes the page's private PlusClicked on the UI thread with a button whose parameter is
        // the feta's code. If the method is renamed, GetMethod returns null and Invoke throws.
        void Plus() => page.Dispatcher.Dispatch(() => page.GetType().GetMethod("PlusClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
            .Invoke(page, new object[] { new DevExpress.Maui.Core.DXButton { CommandParameter = "2000201" }, EventArgs.Empty }));   // the feta row's +

        Plus();
        // A condition that never holds makes WaitFor wait the full 300 ms, so a late add would
        // show below.
        app.System.WaitFor(() => false, TimeSpan.FromMilliseconds(300));
        // With no chop picked, the + adds nothing.
        Assert.Equal(0, feta.UserQty);

        // Picking the Φέτες chop first lets the next + add the feta, with that chop on the server
        // line.
        app.System.Tap("Φέτες");
        Plus();
        Assert.True(app.System.WaitFor(() => maria.Basket.Any(l => l.Itemcode == "2000201" && l.SelectedChop == "Φέτες")));
    }
}
