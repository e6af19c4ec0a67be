// Stands in for FFImageLoading's ImageService and its Configuration: the image loader's settings,
// kept as the app initializes them.
namespace FFImageLoading.Config
{
	public class Configuration
	{
		public bool ClearMemoryCacheOnOutOfMemory { get; set; } = true;
		public int MaxMemoryCacheSize { get; set; }
		public TimeSpan DiskCacheDuration { get; set; } = TimeSpan.FromDays(30);
	}
}

namespace FFImageLoading
{
	public class ImageService
	{
		public static ImageService Instance { get; } = new();

		public Config.Configuration Config { get; private set; } = new();

		public void Initialize(Config.Configuration configuration) => Config = configuration ?? new();
	}
}
