// Stands in for FFImageLoading.Maui's image source converter (the news, recipes and break-prices templates turn a
// placeholder's file name into an image source with it).
using System.ComponentModel;
using System.Globalization;

namespace FFImageLoading.Maui;

public class ImageSourceConverter : TypeConverter
{
	public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

	public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
		value is string s && !string.IsNullOrWhiteSpace(s)
			? Uri.TryCreate(s, UriKind.Absolute, out var uri) && uri.Scheme != "file" ? ImageSource.FromUri(uri) : ImageSource.FromFile(s)
			: null;
}
