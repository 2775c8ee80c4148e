/*
 * Decides whether a zoom icon shows, from a field key and its image URL.
 */
using Microsoft.Maui.Controls;
using System;
using System.Globalization;

namespace MIRIVEL
{
    public class ZoomIconVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Lowercasing makes the suffix test case-insensitive, so "Photo_URL" matches.
                var key = values[0]?.ToString()?.ToLower() ?? "";
                var imageUrl = values[1]?.ToString() ?? "";

                // Show zoom icon if key matches and imageUrl is valid
                if (key.EndsWith("_url") && !string.IsNullOrWhiteSpace(imageUrl))
                    return true;

                return false;
            }
            catch (Exception)
            {
                // Fewer than two bound values makes the indexing throw, and that case, like any
                // other exception, hides the icon.
                return false;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
