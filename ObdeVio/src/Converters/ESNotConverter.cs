using System.Globalization;

namespace ObdeVio.Converters;

/// <summary>Negates a bool (shows one view while another is hidden).</summary>
public class ESNotConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);
}
