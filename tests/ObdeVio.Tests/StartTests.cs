using ObdeVio.ApplicationViews;
using ObdeVio.Views;

namespace ObdeVio.Tests;

// Job 1: the start, from MainApplication through the splash to the shell, and what reaches a started app
// from outside (app links, a tapped notification's intent).
public class StartTests
{
    [Fact]
    public void TheSplashHandsOverToTheShellWithTheHomeFeed()
    {
        using var app = new AppSession(start: false);
        app.System.Start();

        var shell = Assert.IsType<AppShell>(app.System.Window.Page);
        var home = app.WaitForPage<MainPage>();
        Assert.Same(home, shell.CurrentPage);
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Γάλα Φρέσκο")), app.System.Show());
    }

    [Fact]
    // A notification for the e-shop's offers, tapped while the app was closed: its target opens after the start, listing the offers.
    public void ANotificationTappedWhileTheAppWasClosedOpensTheOffersAfterTheStart()
    {
        using var app = new AppSession(start: false);
        app.System.Start(launchExtras: new Dictionary<string, string> { ["action"] = "eshop/offers" });

        var list = (ViewModels.ItemsListPageViewModel)app.WaitForPage<EshopViews.ItemsListPage>().BindingContext;
        Assert.IsType<AppShell>(app.System.Window.Page);
        Assert.True(app.System.WaitFor(() => !list.IsBusy && list.Items.Count == 5));   // the seed's offers
    }

    [Fact]
    // A notification tapped while the app runs: its page opens once, so one back returns to the home page.
    public void ANotificationTappedWhileTheAppRunsOpensItsPageOnce()
    {
        using var app = new AppSession();
        app.WaitForPage<MainPage>();

        app.System.DeliverIntent(new Dictionary<string, string> { ["action"] = "news" });
        app.WaitForPage<LorvitixViews.LorvitixNewsPage>();
        app.System.Back();
        app.WaitForPage<MainPage>();
    }

    [Fact]
    public void AnAppLinkToTheCardOpensItsTab()
    {
        using var app = new AppSession();
        app.WaitForPage<MainPage>();

        app.System.OpenUri("lorvitix://2");

        Assert.True(app.System.WaitFor(() => app.System.CurrentPage is BririLorPage), app.System.CurrentPage?.GetType().Name);
    }
}
