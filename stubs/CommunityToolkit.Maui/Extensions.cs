// Stands in for CommunityToolkit.Maui's collection helper and its builder call.
using System.Collections.ObjectModel;

namespace CommunityToolkit.Maui.Core.Extensions
{
	public static class ObservableExtensions
	{
		public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source) => new(source);
	}
}

namespace CommunityToolkit.Maui
{
	public static class AppBuilderExtensions
	{
		/// <summary>The toolkit needs no services here: the builder is returned as it is.</summary>
		public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
	}
}
