// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadExpander and its header (theme: Expander.xaml).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>Content that shows or hides under a header.</summary>
    public class RadExpander : ContentView
    {
    }

    /// <summary>The header of a RadExpander, with an expand indicator.</summary>
    public class ExpanderHeader : RadBorderContentView
    {
        public static readonly BindableProperty IndicatorColorProperty =
            BindableProperty.Create(nameof(IndicatorColor), typeof(Color), typeof(ExpanderHeader), null);

        public Color IndicatorColor
        {
            get => (Color)GetValue(IndicatorColorProperty);
            set => SetValue(IndicatorColorProperty, value);
        }
    }
}
