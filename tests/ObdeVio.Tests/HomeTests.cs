// Jobs 3 (home feed) and 4 (search with history and proposals) through MainPage, against the server stand-in.
using Microsoft.Maui.Controls;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.EshopViews;
using ObdeVio.Server;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using ObdeVio.Views;

namespace ObdeVio.Tests;

public class HomeTests
{
    static HomePageViewModel Home(MainPage page) => (HomePageViewModel)page.BindingContext;

    static MainPage Refresh(AppSession app)
    {
        var page = app.WaitForPage<MainPage>();
        ((AppShell)Shell.Current).lastUpdated = DateTime.Now.AddHours(-3);
        page.Dispatcher.Dispatch(page.OnRefreshMenuAndroid);          // what App does when the app comes back after hours
        Assert.True(app.System.WaitFor(() => Home(page).MenuItems.Count > 0 && !Home(page).IsBusy));
        return page;
    }

    [Fact]
    public void HomeFeedShowsCarouselsCaptionsQuickMenuAndDeliveryEntry()
    {
        using var app = new AppSession();
        var page = Refresh(app);
        var home = Home(page);

        Assert.True(app.System.WaitFor(() => home.FirstCarousel.Count + home.SecondCarousel.Count == 3 && home.Captions.Count > 0));
        Assert.Contains(home.Carousel, i => i.ItemDescription.Contains("€"));
        var shown = app.System.Show();
        Assert.Contains("Κλείσε ώρα παράδοσης", shown);
        Assert.Contains(home.MenuItems[0].Title, shown);
    }

    [Fact]
    public void DeliveryEntryCountsDownTheReservedSlotOfALoggedInCustomer()
    {
        using var app = new AppSession();
        var token = "test-session-maria";
        ServerApp.Data.Sessions[token] = "00012345678";
        AppConstants.token256 = token;
        AppConstants.LoggedIn = true;
        var page = Refresh(app);

        Assert.True(app.System.WaitFor(() => Home(page).IfReservedTimeslot));
        Assert.InRange(int.Parse(Home(page).TimeRemaining), 1, 45);
        Assert.Contains("λήγει", app.System.Show());
    }

    [Fact]
    public void SearchProposesProductsThenOpensTheListAndKeepsTheHistory()
    {
        using var app = new AppSession();
        var page = app.WaitForPage<MainPage>();
        var home = Home(page);

        page.FindByName<SearchBarControl>("SearchEntry").SearchText = "γαλ";
        Assert.True(app.System.WaitFor(() => home.FoundResults));
        Assert.Contains(home.ItemSearchResults, i => i.Itemcode == "2000101");

        app.System.Type("searchBar", "Φέτα");
        app.WaitForPage<ItemsListPage>();
        Assert.Equal("Φέτα", SearchHistoryManagerService.GetSearchHistory()[0]);
    }

    [Fact]
    public void ClearingTheHistoryForgetsEverySearch()
    {
        using var app = new AppSession();
        var page = app.WaitForPage<MainPage>();
        SearchHistoryManagerService.AddToHistory("γάλα");
        SearchHistoryManagerService.AddToHistory("φέτα");
        var search = page.FindByName<SearchBarControl>("SearchEntry");
        page.Dispatcher.Dispatch(() => { search.SearchText = "γ"; search.SearchText = ""; });
        Assert.True(app.System.WaitFor(() => Home(page).PersonalSearchHistoryVisible));

        app.System.Tap("ClearHistoryLabel");
        Assert.Empty(SearchHistoryManagerService.GetSearchHistory());
        Assert.False(Home(page).PersonalSearchHistoryVisible);
    }
}
