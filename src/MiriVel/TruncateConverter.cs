using System.Globalization;

namespace MIRIVEL
{
    /// <summary>Cuts a value's text to the number of characters given as the parameter.</summary>
    public class TruncateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string text = value?.ToString() ?? string.Empty;
            int max = int.Parse(parameter?.ToString() ?? "0");
            return text.Length > max ? text.Substring(0, max) : text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
