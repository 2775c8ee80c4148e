// Stand-in for Telerik UI for .NET MAUI (assembly Telerik.Maui.Controls.Compatibility), written from
// the theme's calls (not from the vendor's code): the chart types that Chart.xaml styles. No page of
// the app shows a chart: these keep the values the styles set.

namespace Telerik.Maui.Controls.Compatibility.Chart
{
    /// <summary>
    /// The colours a chart gives its series, in order: the first series takes the first entry, and
    /// so on. Entries is filled from XAML.
    /// </summary>
    public class ChartPalette
    {
        readonly List<PaletteEntry> _entries = new();

        public IList<PaletteEntry> Entries => _entries;
    }

    /// <summary>One colour of a ChartPalette: the fill and the outline of a series.</summary>
    public class PaletteEntry : BindableObject
    {
        public static readonly BindableProperty FillColorProperty =
            BindableProperty.Create(nameof(FillColor), typeof(Color), typeof(PaletteEntry), null);

        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(PaletteEntry), null);

        public Color FillColor
        {
            get => (Color)GetValue(FillColorProperty);
            set => SetValue(FillColorProperty, value);
        }

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            set => SetValue(StrokeColorProperty, value);
        }
    }

    /// <summary>
    /// A chart with horizontal and vertical axes; its series take their colours from Palette (and
    /// SelectionPalette when selected).
    /// </summary>
    public class RadCartesianChart : View
    {
        public static readonly BindableProperty PaletteProperty =
            BindableProperty.Create(nameof(Palette), typeof(ChartPalette), typeof(RadCartesianChart), null);

        public static readonly BindableProperty SelectionPaletteProperty =
            BindableProperty.Create(nameof(SelectionPalette), typeof(ChartPalette), typeof(RadCartesianChart), null);

        public ChartPalette Palette
        {
            get => (ChartPalette)GetValue(PaletteProperty);
            set => SetValue(PaletteProperty, value);
        }

        public ChartPalette SelectionPalette
        {
            get => (ChartPalette)GetValue(SelectionPaletteProperty);
            set => SetValue(SelectionPaletteProperty, value);
        }
    }

    /// <summary>A pie chart; its slices take their colours from Palette (and SelectionPalette when selected).</summary>
    public class RadPieChart : View
    {
        public static readonly BindableProperty PaletteProperty =
            BindableProperty.Create(nameof(Palette), typeof(ChartPalette), typeof(RadPieChart), null);

        public static readonly BindableProperty SelectionPaletteProperty =
            BindableProperty.Create(nameof(SelectionPalette), typeof(ChartPalette), typeof(RadPieChart), null);

        public ChartPalette Palette
        {
            get => (ChartPalette)GetValue(PaletteProperty);
            set => SetValue(PaletteProperty, value);
        }

        public ChartPalette SelectionPalette
        {
            get => (ChartPalette)GetValue(SelectionPaletteProperty);
            set => SetValue(SelectionPaletteProperty, value);
        }
    }

    /// <summary>
    /// The part of an axis that the theme styles: the colour of its labels, its line and its
    /// major ticks. CategoricalAxis, NumericalAxis and DateTimeContinuousAxis share it.
    /// </summary>
    public abstract class Axis : Element
    {
        public static readonly BindableProperty LabelTextColorProperty =
            BindableProperty.Create(nameof(LabelTextColor), typeof(Color), typeof(Axis), null);

        public static readonly BindableProperty LineColorProperty =
            BindableProperty.Create(nameof(LineColor), typeof(Color), typeof(Axis), null);

        public static readonly BindableProperty MajorTickBackgroundColorProperty =
            BindableProperty.Create(nameof(MajorTickBackgroundColor), typeof(Color), typeof(Axis), null);

        public Color LabelTextColor
        {
            get => (Color)GetValue(LabelTextColorProperty);
            set => SetValue(LabelTextColorProperty, value);
        }

        public Color LineColor
        {
            get => (Color)GetValue(LineColorProperty);
            set => SetValue(LineColorProperty, value);
        }

        public Color MajorTickBackgroundColor
        {
            get => (Color)GetValue(MajorTickBackgroundColorProperty);
            set => SetValue(MajorTickBackgroundColorProperty, value);
        }
    }

    /// <summary>An axis of categories (text values).</summary>
    public class CategoricalAxis : Axis
    {
    }

    /// <summary>An axis of numbers.</summary>
    public class NumericalAxis : Axis
    {
    }

    /// <summary>An axis of dates and times on a continuous scale.</summary>
    public class DateTimeContinuousAxis : Axis
    {
    }

    /// <summary>The grid lines drawn behind a cartesian chart's series.</summary>
    public class CartesianChartGrid : Element
    {
        public static readonly BindableProperty MajorLineColorProperty =
            BindableProperty.Create(nameof(MajorLineColor), typeof(Color), typeof(CartesianChartGrid), null);

        public Color MajorLineColor
        {
            get => (Color)GetValue(MajorLineColorProperty);
            set => SetValue(MajorLineColorProperty, value);
        }
    }
}
