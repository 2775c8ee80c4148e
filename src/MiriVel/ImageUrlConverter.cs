/*
 * Turns stored upload paths into absolute URLs under the API base. Any other value binds as null.
 */
using Microsoft.Maui.Controls;
using System;
using System.Globalization;

namespace MIRIVEL
{
    public class ImageUrlConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string path && !string.IsNullOrEmpty(path) && path.Contains("uploads"))
            {
                var apiBase = HostApp.Url("https://app.example/api/").TrimEnd('/');

                // Trimming both sides joins them with one slash. A path of "/uploads/a.png"
                // becomes base + "/uploads/a.png".
                return $"{apiBase}/{path.TrimStart('/')}";
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
