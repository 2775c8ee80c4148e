// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadAccordion and its item headers (theme: Accordion.xaml).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>A list of items, each shown or hidden under its header.</summary>
    public class RadAccordion : View
    {
    }

    /// <summary>The header of an accordion item: its text (styled by TextStyle) and an expand indicator.</summary>
    public class AccordionItemHeader : RadBorderContentView
    {
        public static readonly BindableProperty IndicatorColorProperty =
            BindableProperty.Create(nameof(IndicatorColor), typeof(Color), typeof(AccordionItemHeader), null);

        public static readonly BindableProperty TextStyleProperty =
            BindableProperty.Create(nameof(TextStyle), typeof(Style), typeof(AccordionItemHeader), null);

        public Color IndicatorColor
        {
            get => (Color)GetValue(IndicatorColorProperty);
            set => SetValue(IndicatorColorProperty, value);
        }

        /// <summary>Style of the header label.</summary>
        public Style TextStyle
        {
            get => (Style)GetValue(TextStyleProperty);
            set => SetValue(TextStyleProperty, value);
        }
    }
}
