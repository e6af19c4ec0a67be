// Stands in for FFImageLoading.Maui's CachedImage: MAUI's Image with the loading settings the app sets
// (placeholder, cache type, downsampling, fade). Images load through MAUI's own image sources.
using FFImageLoading.Cache;

namespace FFImageLoading.Cache
{
	public enum CacheType { Memory, Disk, All, None }
}

namespace FFImageLoading.Maui
{
	public class CachedImage : Image
	{
		public static readonly BindableProperty LoadingPlaceholderProperty = BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));
		public static readonly BindableProperty CacheTypeProperty = BindableProperty.Create(nameof(CacheType), typeof(CacheType?), typeof(CachedImage));
		public static readonly BindableProperty DownsampleToViewSizeProperty = BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);
		public static readonly BindableProperty FadeAnimationEnabledProperty = BindableProperty.Create(nameof(FadeAnimationEnabled), typeof(bool), typeof(CachedImage), true);
		public static readonly BindableProperty FadeAnimationForCachedImagesProperty = BindableProperty.Create(nameof(FadeAnimationForCachedImages), typeof(bool), typeof(CachedImage), true);

		/// <summary>Shown while Source loads.</summary>
		public ImageSource LoadingPlaceholder { get => (ImageSource)GetValue(LoadingPlaceholderProperty); set => SetValue(LoadingPlaceholderProperty, value); }
		/// <summary>Which caches keep the image (null: the configured default).</summary>
		public CacheType? CacheType { get => (CacheType?)GetValue(CacheTypeProperty); set => SetValue(CacheTypeProperty, value); }
		public bool DownsampleToViewSize { get => (bool)GetValue(DownsampleToViewSizeProperty); set => SetValue(DownsampleToViewSizeProperty, value); }
		public bool FadeAnimationEnabled { get => (bool)GetValue(FadeAnimationEnabledProperty); set => SetValue(FadeAnimationEnabledProperty, value); }
		public bool FadeAnimationForCachedImages { get => (bool)GetValue(FadeAnimationForCachedImagesProperty); set => SetValue(FadeAnimationForCachedImagesProperty, value); }
	}
}

namespace FFImageLoading.Maui
{
	/// <summary>Reads a file name or address into an image source, as XAML does for Source.</summary>
	public class ImageSourceConverter : System.ComponentModel.TypeConverter
	{
		readonly Microsoft.Maui.Controls.ImageSourceConverter inner = new();

		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) =>
			inner.ConvertFrom(context, culture, value);
	}
}
