/*
 * Turns any bound value into a bool that tells whether it has text.
 */
using System.Globalization;

namespace ObdeVio.Converters;

/// <summary>True when the string has text.</summary>
public class StringEmptyConverter : IValueConverter
{
    /// <summary>
    /// Works through ToString, so a non-string value such as 0 gives true, while null and "" give
    /// false.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !string.IsNullOrEmpty(value?.ToString());

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
}
