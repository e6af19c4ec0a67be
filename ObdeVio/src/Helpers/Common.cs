using ObdeVio.Data;
namespace ObdeVio.Helpers;

/// <summary>What the pages ask about the device and how they go back (LorvitixBreakPricesPage).</summary>
public static class Common
{
    public static bool IsIOS => DeviceInfo.Current.Platform == DevicePlatform.iOS;
    public static bool IsHuawei => string.Equals(DeviceInfo.Current.Manufacturer, "HUAWEI", StringComparison.OrdinalIgnoreCase);
    public static NavigationService NavService { get; } = new NavigationService();

    /// <summary>The page's status bar in the app's colours, as every page applies it.</summary>
    public static void SetBackgroundColors(ContentPage page) => AppConstants.StatusBarService.ApplyStatusBarBehavior(page);
}

/// <summary>Goes back on the shell's stack.</summary>
public class NavigationService
{
    public Task NavigateBackAsync() => Shell.Current.Navigation.PopAsync();
}
