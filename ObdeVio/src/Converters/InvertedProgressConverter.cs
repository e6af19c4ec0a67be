/*
 * Maps a progress fraction to the part still left, in both directions, so a second bar can fill
 * the remainder.
 */
using System.Globalization;

namespace ObdeVio.Converters;

/// <summary>The rest of a progress between 0 and 1 (1 - progress).</summary>
public class InvertedProgressConverter : IValueConverter
{
    /// <summary>
    /// Null is read as 0 and yields 1, and 0.25 yields 0.75. Values outside 0 to 1 pass through
    /// unclamped.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => 1 - System.Convert.ToDouble(value ?? 0, CultureInfo.InvariantCulture);

    /// <summary>
    /// Uses the same formula as Convert, so applying it to a converted value returns the original
    /// fraction.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => 1 - System.Convert.ToDouble(value ?? 0, CultureInfo.InvariantCulture);
}
