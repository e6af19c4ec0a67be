// Stands in for Mopups' hosting and extension namespaces: the builder call that sets it up.
namespace Mopups.Hosting
{
	public static class AppHostBuilderExtensions
	{
		/// <summary>Registers the popup service (MopupService.Instance) for injection.</summary>
		public static MauiAppBuilder ConfigureMopups(this MauiAppBuilder builder)
		{
			builder.Services.AddSingleton(Mopups.Services.MopupService.Instance);
			return builder;
		}
	}
}

namespace Mopups.Extensions
{
	public static class NavigationExtensions
	{
		public static Task PushPopupAsync(this INavigation navigation, Mopups.Pages.PopupPage page, bool animate = true) =>
			Mopups.Services.MopupService.Instance.PushAsync(page, animate);
	}
}
