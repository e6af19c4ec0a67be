// Stands in for FFImageLoading.Maui's ImageSourceConverter (the coupon pages' placeholders): a file name
// or address given as text becomes MAUI's image source for it.
using System.ComponentModel;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace FFImageLoading.Maui;

public class ImageSourceConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
        value is string text && !string.IsNullOrWhiteSpace(text)
            ? Uri.TryCreate(text, UriKind.Absolute, out var uri) && uri.Scheme.StartsWith("http") ? ImageSource.FromUri(uri) : ImageSource.FromFile(text)
            : null;
}
