// Jobs 5 (browse and filter), 6 (product sheet) and 7 (basket) through the e-shop tab, ItemsListPage, the filter popup,
// ItemViewBottomSheet and EshopBasketPage, against the server stand-in.
using ObdeVio.Data;
using ObdeVio.EshopViews;
using ObdeVio.Server;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;
using ObdeVio.Views;

namespace ObdeVio.Tests;

public class BrowseTests
{
    const string Maria = "00012345678";

    static void LogIn(string card)
    {
        // The token is registered in the server's Sessions under the card, so the server answers
        // calls carrying it for that customer.
        var token = "test-session-" + card;
        ServerApp.Data.Sessions[token] = card;
        // These statics are set after AppSession has started the app, since AppSession's reset of
        // static fields would otherwise wipe them.
        AppConstants.token256 = token;
        AppConstants.LoggedIn = true;
        AppConstants.BririLorLoggedIn = false;
        // With a served postcode set, adding to the basket does not stop at the postcode popup
        // that a guest without one gets.
        AppConstants.ZipCode = "54622";
    }

    /// <summary>The e-shop tab → a category → a sub-category: the items of that sub-category in ItemsListPage.</summary>
    static (ItemsListPage Page, ItemsListPageViewModel List) OpenSubCategory(AppSession app, string category, string sub)
    {
        app.WaitForPage<MainPage>();
        app.System.Tap("Eshop");
        app.WaitForPage<EshopCategoryListPage>();
        // Waits until all five top categories are loaded, because the category tap needs their
        // entries on screen.
        Assert.True(app.System.WaitFor(() => AppConstants.FirstEshopCategories.Count == 5));
        app.System.Tap(category);
        app.WaitForPage<EshopMenuLevel>();
        app.System.Tap(sub);
        var page = app.WaitForPage<ItemsListPage>();
        var list = (ItemsListPageViewModel)page.BindingContext;
        // Waits for the load to finish and give at least one item, so callers can read Items at
        // once.
        Assert.True(app.System.WaitFor(() => !list.IsBusy && list.Items.Count > 0));
        return (page, list);
    }

    /// <summary>A list from the home page's quick menu (shown again after the log-in, so with the customer's entries).</summary>
    static ItemsListPageViewModel OpenFromQuickMenu(AppSession app, string entry)
    {
        // Tapping "Eshop" and then "Αρχική" shows the home page again after the log-in, so its
        // quick menu carries the customer's entries, such as the favourites.
        app.WaitForPage<MainPage>();
        app.System.Tap("Eshop");
        app.System.Tap("Αρχική");
        app.System.Tap(entry);
        var list = (ItemsListPageViewModel)app.WaitForPage<ItemsListPage>().BindingContext;
        Assert.True(app.System.WaitFor(() => !list.IsBusy));
        return list;
    }

    [Fact]
    public void ACategoryListsItsItemsAndTheBrandFilterNarrowsThem()
    {
        using var app = new AppSession();
        var (page, list) = OpenSubCategory(app, "Φρούτα & Λαχανικά", "Φρούτα");
        // Sorted before comparing, because only which items are listed is checked here, not their
        // order.
        Assert.Equal(new[] { "1000101", "1000102" }, list.Items.Select(i => i.Itemcode).OrderBy(c => c));
        // The brand filters are filled asynchronously from the listed items; the two fruits have
        // two brands.
        Assert.True(app.System.WaitFor(() => list.NewFilters.BrandsFilters.Count == 2));

        app.System.Tap("FilterBtn");
        Assert.True(app.System.WaitFor(() => app.System.Top is NewFiltersPopUpTablet));
        var popup = (NewFiltersPopUpTablet)app.System.Top;
        app.System.Tap("Chiquita");
        // Choosing a brand counts as one selected filter and sets the list reloading; the test
        // waits for that before applying.
        Assert.True(app.System.WaitFor(() => list.CountOfFiltersSelected == 1 && !list.IsBusy));
        app.System.Tap("Εφαρμογή");

        // Applying closes the popup, and the list narrows to the one Chiquita item.
        Assert.True(app.System.WaitFor(() => app.System.Top is ItemsListPage && !list.IsBusy && list.Items.Count == 1));
        Assert.Equal("1000102", list.Items[0].Itemcode);
        Assert.Equal("Chiquita", list.NewFilters.BrandSelected);
    }

    [Fact]
    public void AnExtraFilterNarrowsTheListAndClearingTheFiltersBringsItAllBack()
    {
        using var app = new AppSession();
        var (_, list) = OpenSubCategory(app, "Γαλακτοκομικά & Τυριά", "Γάλα");
        app.System.Tap("FilterBtn");
        app.System.Tap("Extra");
        // "Μείωση Τιμής" is picked under the popup's "Extra" section.
        app.System.Tap("Μείωση Τιμής");
        Assert.True(app.System.WaitFor(() => list.CountOfFiltersSelected == 1 && !list.IsBusy));
        app.System.Tap("Εφαρμογή");
        Assert.True(app.System.WaitFor(() => app.System.Top is ItemsListPage && !list.IsBusy && list.Items.Count == 1));
        Assert.Equal("2000101", list.Items[0].Itemcode);

        app.System.Tap("FilterBtn");
        app.System.Tap("Καθαρισμός Φίλτρων");
        Assert.True(app.System.WaitFor(() => list.CountOfFiltersSelected == 0 && !list.IsBusy));
        // After clearing, Back closes the popup. Both milks come back, and ExtraSelected is the
        // empty string again.
        app.System.Back();
        Assert.True(app.System.WaitFor(() => app.System.Top is ItemsListPage && !list.IsBusy && list.Items.Count == 2));
        Assert.Equal("", list.NewFilters.ExtraSelected);
    }

    [Fact]
    public void TheFavouritesListIsSortedByPriceFromItsOwnList()
    {
        using var app = new AppSession();
        LogIn(Maria);
        var list = OpenFromQuickMenu(app, "αγαπημένα");
        // The favourites arrive in the server's order, and this list has filtering switched off.
        Assert.Equal(new[] { "1000101", "2000101" }, list.Items.Select(i => i.Itemcode));
        Assert.False(list.FiltersEnabled);

        app.System.Tap("Τιμή αύξουσα");
        // Ascending price puts 2000101 first, the reverse of the list's order as loaded.
        Assert.True(app.System.WaitFor(() => !list.IsBusy && list.Items.Select(i => i.Itemcode).SequenceEqual(new[] { "2000101", "1000101" })));
        // Sorting keeps the list's title as its CurrentCategory.
        Assert.Equal("Λίστα Αγαπημένων", list.CurrentCategory);
    }

    [Fact]
    public void ACustomerWithoutFavouritesIsToldTheListIsEmpty()
    {
        using var app = new AppSession();
        // This card has no favourites on the server, so the list comes back empty and the page
        // shows its empty text.
        LogIn("00087654321");
        var list = OpenFromQuickMenu(app, "αγαπημένα");
        Assert.Empty(list.Items);
        Assert.True(list.IsListEmpty);
        Assert.Contains("Δεν βρέθηκαν προϊόντα", app.System.Show());
    }

    [Fact]
    public void TheItemSheetShowsDetailSuggestionsRecipesAndKeepsAFavourite()
    {
        using var app = new AppSession();
        LogIn(Maria);
        var (page, _) = OpenSubCategory(app, "Γαλακτοκομικά & Τυριά", "Τυριά");

        app.System.Tap("Φέτα ΠΟΠ");
        Assert.True(app.System.WaitFor(() => app.System.Top is ItemViewBottomSheet));
        var sheet = (ItemViewBottomSheet)app.System.Top;
        var item = (SelectedItemViewModel)sheet.BindingContext;
        // The sheet loads the item first and its suggestions after it; both are waited for before
        // checking that the other cheese is suggested.
        Assert.True(app.System.WaitFor(() => item.CurrentItem?.Itemcode == "2000201" && item.SuggestedItems.Count > 0));
        Assert.Contains(item.SuggestedItems, s => s.Itemcode == "2000202");
        Assert.True(app.System.WaitFor(() => item.ItemRecipes.Count > 0));

        app.System.Tap("Favorite");
        // Only the server's copy is checked: the favourite tap has to reach the server.
        Assert.True(app.System.WaitFor(() => ServerApp.Data.ById(Maria).Favorites.Contains("2000201")));
    }

    [Fact]
    public void PlusAndMinusOnTheListKeepTheBasketOnTheDeviceAndTheServer()
    {
        using var app = new AppSession();
        LogIn(Maria);
        var (_, list) = OpenSubCategory(app, "Κάβα & Νερά", "Νερά");
        // Single also checks that "Νερά" lists exactly one item.
        var water = list.Items.Single();

        // Two taps give quantity 2 on the server, in UserBasket and in the basket kept in
        // Preferences under "userlocal_basket".
        app.System.Tap("+");
        app.System.Tap("+");
        Assert.True(app.System.WaitFor(() => ServerApp.Data.ById(Maria).Basket.Any(l => l.Itemcode == "4000101" && l.Qty == 2)));
        Assert.Equal(2, AppConstants.UserBasket.Single(i => i.Itemcode == "4000101").UserQty);
        Assert.Contains("4000101", Preferences.Get("userlocal_basket", ""));

        app.System.Tap("−");
        app.System.Tap("−");
        // Going back to zero removes the line from the server basket and from UserBasket; it does
        // not leave a line of quantity 0.
        Assert.True(app.System.WaitFor(() => water.UserQty == 0 && !ServerApp.Data.ById(Maria).Basket.Any(l => l.Itemcode == "4000101")));
        Assert.DoesNotContain(AppConstants.UserBasket, i => i.Itemcode == "4000101");
    }

    [Fact]
    public void AQuantityTheServerRefusesIsNotKeptInTheBasketOnTheDevice()
    {
        using var app = new AppSession();
        LogIn(Maria);
        OpenSubCategory(app, "Κάβα & Νερά", "Νερά");
        app.System.Tap("Νερό Φυσικό Μεταλλικό 6x1.5lt");
        var item = (SelectedItemViewModel)((ItemViewBottomSheet)app.System.Top).BindingContext;
        Assert.True(app.System.WaitFor(() => item.CurrentItem?.Itemcode == "4000101" && !item.IsBusy));
        // The stock is lowered only after the sheet has loaded, so the quantity 5 typed next
        // exceeds it when the server checks.
        ServerApp.Data.Find("4000101").Stock = 2;

        app.System.Type("QtyEntry", "5");
        // A condition that is never true just pumps the main thread for 300 ms, letting the
        // quantity's server call finish before the absence checks.
        app.System.WaitFor(() => false, TimeSpan.FromMilliseconds(300));
        Assert.DoesNotContain(ServerApp.Data.ById(Maria).Basket, l => l.Itemcode == "4000101");
        Assert.DoesNotContain(AppConstants.UserBasket, i => i.Itemcode == "4000101");
        Assert.DoesNotContain("4000101", Preferences.Get("userlocal_basket", ""));
    }

    [Fact]
    public void ACutItemIsNotAddedUntilItsChopIsChosen()
    {
        using var app = new AppSession();
        LogIn(Maria);
        var (_, list) = OpenSubCategory(app, "Γαλακτοκομικά & Τυριά", "Τυριά");
        // Every cheese here is sold by weight with a chop to choose, which this test depends on.
        Assert.All(list.Items, i => Assert.True(i.IfWeightChop));

        app.System.Tap("+");
        // As on the quantity test above, the main thread is pumped for 300 ms so any add would
        // have finished before the checks.
        app.System.WaitFor(() => false, TimeSpan.FromMilliseconds(300));
        Assert.All(list.Items, i => Assert.Equal(0, i.UserQty));
        Assert.Empty(ServerApp.Data.ById(Maria).Basket.Where(l => l.Itemcode.StartsWith("20002")));
    }

    [Fact]
    public void AGuestWithoutPostcodeIsAskedForOneAndAWrongOneIsRefused()
    {
        using var app = new AppSession();
        // The guest state and the empty postcode are set after the app has started, overriding
        // what the start left.
        AppConstants.LoggedIn = false;
        AppConstants.ZipCode = "";
        OpenSubCategory(app, "Κρέας", "Πουλερικά");

        app.System.Tap("+");
        Assert.True(app.System.WaitFor(() => app.System.Top is ZipCodeEntryPopUp));
        app.System.Type("ZipEntry", "99999");
        // A postcode outside the served area is refused with this text; the popup stays open and
        // ZipCode stays empty.
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("δεν εξυπηρετείται")));
        Assert.True(app.System.Top is ZipCodeEntryPopUp);
        Assert.Equal("", AppConstants.ZipCode);

        app.System.Type("ZipEntry", "54622");
        // A served postcode closes the popup and becomes ZipCode.
        Assert.True(app.System.WaitFor(() => app.System.Top is not ZipCodeEntryPopUp));
        Assert.Equal("54622", AppConstants.ZipCode);
    }

    [Fact]
    public void TheBasketPageDeletesALineFromTheServerBasket()
    {
        using var app = new AppSession();
        LogIn(Maria);
        OpenSubCategory(app, "Κρέας", "Πουλερικά");
        app.System.Tap("+");
        // The list's "+" adds the chicken to the server basket before the basket page is opened.
        Assert.True(app.System.WaitFor(() => ServerApp.Data.ById(Maria).Basket.Any(l => l.Itemcode == "3000101")));

        app.System.Tap("badgeBsk");
        var basket = app.WaitForPage<EshopBasketPage>();
        app.System.Tap(@"\uF057");   // the line's delete icon

        Assert.True(app.System.WaitFor(() => !AppConstants.UserBasket.Any(i => i.Itemcode == "3000101")));
        Assert.DoesNotContain(ServerApp.Data.ById(Maria).Basket, l => l.Itemcode == "3000101");
        // With its only line deleted, the basket page reports itself empty.
        Assert.True(app.System.WaitFor(() => ((EshopBasketViewModel)basket.BindingContext).IsBskEmpty));
    }

    [Fact]
    public void TheBasketOpensAfterATapWhileItWasEmpty()
    {
        using var app = new AppSession();
        LogIn(Maria);
        OpenSubCategory(app, "Κρέας", "Πουλερικά");
        Assert.Empty(AppConstants.UserBasket);
        // The badge is tapped once while the basket is still empty; the test then checks that a
        // later tap still opens the basket page once a line is in it.
        app.System.Tap("badgeBsk");
        app.System.Tap("+");
        Assert.True(app.System.WaitFor(() => AppConstants.UserBasket.Any(i => i.Itemcode == "3000101")));

        app.System.Tap("badgeBsk");
        app.WaitForPage<EshopBasketPage>();
    }

    [Fact]
    public void TheSheetsEnergyClassListsTheItemsOfThatClass()
    {
        using var app = new AppSession();
        var (page, _) = OpenSubCategory(app, "Κάβα & Νερά", "Νερά");
        app.System.Tap("Νερό Φυσικό Μεταλλικό 6x1.5lt");
        var item = (SelectedItemViewModel)((ItemViewBottomSheet)app.System.Top).BindingContext;
        Assert.True(app.System.WaitFor(() => item.CurrentItem?.Itemcode == "4000101"));

        app.System.Tap("Ενεργειακή κλάση 2");
        // The energy class opens a second ItemsListPage, a different page from the sub-category
        // list it was reached from.
        Assert.True(app.System.WaitFor(() => app.System.Top is ItemsListPage energy && energy != page));
        var list = (ItemsListPageViewModel)((ItemsListPage)app.System.Top).BindingContext;
        Assert.True(app.System.WaitFor(() => !list.IsBusy && list.Items.Count == 2));
        // The list gathers items of that class from other categories too: the bread is listed
        // beside the water.
        Assert.Contains(list.Items, i => i.Itemcode == "5000101");      // the bread, of the same class
    }
}
