/*
 * Combines the values of a multi-binding into a single bool.
 */
using System.Globalization;

namespace ObdeVio.Converters;

/// <summary>True when every bound bool is true.</summary>
public class MultiBoolConverter : IMultiValueConverter
{
    /// <summary>
    /// Any non-bool entry, null included, counts as false. An empty array gives true, because All
    /// over no items is true, while a null array gives false.
    /// </summary>
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) => values != null && values.All(v => v is bool b && b);

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotImplementedException();
}
