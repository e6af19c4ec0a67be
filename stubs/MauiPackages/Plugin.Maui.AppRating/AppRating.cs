// Stands in for Plugin.Maui.AppRating: the store's in-app rating dialog, a device service. Plain:
// there is no store here; asking for a rating shows nothing and completes.
namespace Plugin.Maui.AppRating;

public interface IAppRating
{
    Task PerformInAppRateAsync(bool isTestOrDebugMode = false);
}

public sealed class AppRating : IAppRating
{
    public static IAppRating Default { get; } = new AppRating();

    public Task PerformInAppRateAsync(bool isTestOrDebugMode = false) => Task.CompletedTask;
}
