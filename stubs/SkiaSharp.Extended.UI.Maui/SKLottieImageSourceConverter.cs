// Stands in for SkiaSharp.Extended.UI.Maui's converter of a Lottie source written as text.
using System.ComponentModel;
using System.Globalization;

namespace SkiaSharp.Extended.UI.Controls.Converters;

/// <summary>Turns a file name written in XAML (Source="x.json") into a file source.</summary>
public class SKLottieImageSourceConverter : TypeConverter
{
	public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

	public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
		value is string file && !string.IsNullOrWhiteSpace(file) ? new SKFileLottieImageSource { File = file.Trim() } : null;
}
