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
    public void ANotificationTappedWhileTheAppWasClosedOpensItsTargetAfterTheStart()
    {
        using var app = new AppSession(start: false);
        app.System.Start(launchExtras: new Dictionary<string, string> { ["action"] = "news" });

        app.WaitForPage<ObdeVio.LorvitixViews.LorvitixNewsPage>();
        Assert.IsType<AppShell>(app.System.Window.Page);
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
