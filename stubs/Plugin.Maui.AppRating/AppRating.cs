// Stands in for Plugin.Maui.AppRating, an app-store service: it opens no store or rating sheet and
// reports that nothing was rated.
namespace Plugin.Maui.AppRating;

public interface IAppRating
{
	/// <summary>Asks the user to rate the app inside it; true if a rating was given.</summary>
	Task<bool> PerformInAppRateAsync(bool isTestOrDebugMode = false);
}

public static class AppRating
{
	public static IAppRating Default { get; } = new NoStoreAppRating();

	sealed class NoStoreAppRating : IAppRating
	{
		public Task<bool> PerformInAppRateAsync(bool isTestOrDebugMode = false) => Task.FromResult(false);
	}
}
