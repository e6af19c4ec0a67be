/*
 * Maps a bool to a color name: true gives the string converter parameter, false gives Transparent.
 */
using System.Globalization;

namespace ObdeVio.Converters;
public class BoolColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is bool isOn)
        {
            var highlightColor = parameter as string;
            if (highlightColor != null)
            {
                return isOn ? highlightColor : "Transparent";
            }
        }

        // Non-bool values or a non-string parameter also give Transparent.
        return "Transparent";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
