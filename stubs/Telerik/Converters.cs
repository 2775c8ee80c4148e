// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// Value converters that the app finds under the theme's resource keys, and the localisation
// markup extension that the scheduler dialog code calls.

using System.Globalization;

namespace Telerik.Maui.Controls
{
    /// <summary>true gives false and false gives true, both ways; anything that is not true counts as false.</summary>
    public class InvertedBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }

    /// <summary>A string that is neither null nor empty gives true.</summary>
    public class StringToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !string.IsNullOrEmpty(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("StringToBoolConverter converts one way only.");
        }
    }

    /// <summary>A Color gives a SolidColorBrush of it; anything else gives null.</summary>
    public class ColorToRadBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Color color ? new SolidColorBrush(color) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("ColorToRadBrushConverter converts one way only.");
        }
    }

    /// <summary>Gives the Value of the item whose Key equals the value, or FallbackValue if none does.</summary>
    public class DictionaryConverter : IValueConverter
    {
        public IList<DictionaryConverterItem> Dictionary { get; } = new List<DictionaryConverterItem>();

        public object FallbackValue { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            foreach (var item in Dictionary)
            {
                if (Equals(item.Key, value))
                    return item.Value;
            }
            return FallbackValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("DictionaryConverter converts one way only.");
        }
    }

    /// <summary>One Key and the Value a DictionaryConverter gives for it.</summary>
    public class DictionaryConverterItem
    {
        public object Key { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// Gives the English text of one of the control strings by key; an unknown key gives the key
    /// itself. Works without a service provider (the app calls ProvideValue(null)).
    /// </summary>
    [AcceptEmptyServiceProvider]
    public class LocalizeExtension : IMarkupExtension<string>
    {
        static readonly Dictionary<string, string> Texts = new()
        {
            ["Scheduler_EditAppointmentDialog_AllDay"] = "All day",
            ["Scheduler_EditAppointmentDialog_StartTime"] = "Starts",
            ["Scheduler_EditAppointmentDialog_EndTime"] = "Ends",
            ["Scheduler_EditAppointmentDialog_Repeat"] = "Repeat",
        };

        /// <summary>The key of the string.</summary>
        public string Text { get; set; }

        public string ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return null;
            return Texts.TryGetValue(Text, out var text) ? text : Text;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
