// Stands in for FFImageLoading (ImageService, Configuration, CacheType): the loader's settings,
// kept once the app initializes them.
namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        None,
    }
}

namespace FFImageLoading.Config
{
    public class Configuration
    {
        public bool ClearMemoryCacheOnOutOfMemory { get; set; }
        public int MaxMemoryCacheSize { get; set; }
        public TimeSpan DiskCacheDuration { get; set; }
    }
}

namespace FFImageLoading
{
    using FFImageLoading.Config;

    public class ImageService
    {
        public static ImageService Instance { get; } = new();

        public Configuration Config { get; private set; } = new();

        public void Initialize(Configuration configuration) =>
            Config = configuration ?? throw new ArgumentNullException(nameof(configuration));
    }
}
