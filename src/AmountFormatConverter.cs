/*
 * Formats numbers for display with two decimals and the invariant culture, and parses text back to
 * decimal.
 */
using Microsoft.Maui.Controls;
using System;
using System.Globalization;

namespace MIRIVEL;

public class AmountFormatConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is decimal || value is double || value is float)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:N2}", value);
        }

        if (value is int || value is long)
        {
            // Integers take thousands separators and a fixed ".00", so 1234 shows as "1,234.00",
            // matching 1234.5 shown as "1,234.50".
            return string.Format(CultureInfo.InvariantCulture, "{0:N0}.00", value);
        }

        return value?.ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Attempt to parse the string back to decimal
        decimal.TryParse(value?.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var result);
        // When parsing fails or the value is null, TryParse leaves result at zero, so zero is
        // returned.
        return result;
    }
}
