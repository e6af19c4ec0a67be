using System.Globalization;

namespace ObdeVio.Converters;

/// <summary>True when the number (a count) is above zero.</summary>
public class IntToBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => System.Convert.ToDecimal(value ?? 0, CultureInfo.InvariantCulture) > 0;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
}
