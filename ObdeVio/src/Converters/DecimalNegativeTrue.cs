using System.Globalization;

namespace ObdeVio.Converters;

/// <summary>True when the amount is zero or below (nothing left to show).</summary>
public class DecimalNegativeTrue : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => System.Convert.ToDecimal(value ?? 0, CultureInfo.InvariantCulture) <= 0;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
}
