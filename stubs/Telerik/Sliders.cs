// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadSlider, RadRangeSlider and their thumbs (theme: Sliders.xaml).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>The base of RadSlider: a MAUI Slider (Value, Minimum, Maximum).</summary>
    public class RadSliderBase : Slider
    {
    }

    /// <summary>
    /// A MAUI Slider (Value, Minimum, Maximum come from Slider) with ticks, a thumb styled by
    /// ThumbStyle and a tooltip showing the value while dragging.
    /// </summary>
    public class RadSlider : RadSliderBase
    {
        public static readonly BindableProperty BackTrackThicknessProperty =
            BindableProperty.Create(nameof(BackTrackThickness), typeof(double), typeof(RadSlider), 0d);

        public static readonly BindableProperty TickThicknessProperty =
            BindableProperty.Create(nameof(TickThickness), typeof(double), typeof(RadSlider), 0d);

        public static readonly BindableProperty TickLengthProperty =
            BindableProperty.Create(nameof(TickLength), typeof(double), typeof(RadSlider), 0d);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadSlider), null);

        public static readonly BindableProperty BackTrackColorProperty =
            BindableProperty.Create(nameof(BackTrackColor), typeof(Color), typeof(RadSlider), null);

        public static readonly BindableProperty RangeTrackFillProperty =
            BindableProperty.Create(nameof(RangeTrackFill), typeof(Brush), typeof(RadSlider), null);

        public static readonly BindableProperty InRangeTickColorProperty =
            BindableProperty.Create(nameof(InRangeTickColor), typeof(Color), typeof(RadSlider), null);

        public static readonly BindableProperty OutOfRangeTickColorProperty =
            BindableProperty.Create(nameof(OutOfRangeTickColor), typeof(Color), typeof(RadSlider), null);

        public static readonly BindableProperty ThumbFillProperty =
            BindableProperty.Create(nameof(ThumbFill), typeof(Brush), typeof(RadSlider), null);

        public static readonly BindableProperty ThumbStyleProperty =
            BindableProperty.Create(nameof(ThumbStyle), typeof(Style), typeof(RadSlider), null);

        public static readonly BindableProperty TooltipContentTemplateProperty =
            BindableProperty.Create(nameof(TooltipContentTemplate), typeof(DataTemplate), typeof(RadSlider), null);

        public static readonly BindableProperty TooltipControlTemplateProperty =
            BindableProperty.Create(nameof(TooltipControlTemplate), typeof(ControlTemplate), typeof(RadSlider), null);

        public double BackTrackThickness
        {
            get => (double)GetValue(BackTrackThicknessProperty);
            set => SetValue(BackTrackThicknessProperty, value);
        }

        public double TickThickness
        {
            get => (double)GetValue(TickThicknessProperty);
            set => SetValue(TickThicknessProperty, value);
        }

        public double TickLength
        {
            get => (double)GetValue(TickLengthProperty);
            set => SetValue(TickLengthProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color BackTrackColor
        {
            get => (Color)GetValue(BackTrackColorProperty);
            set => SetValue(BackTrackColorProperty, value);
        }

        public Brush RangeTrackFill
        {
            get => (Brush)GetValue(RangeTrackFillProperty);
            set => SetValue(RangeTrackFillProperty, value);
        }

        public Color InRangeTickColor
        {
            get => (Color)GetValue(InRangeTickColorProperty);
            set => SetValue(InRangeTickColorProperty, value);
        }

        public Color OutOfRangeTickColor
        {
            get => (Color)GetValue(OutOfRangeTickColorProperty);
            set => SetValue(OutOfRangeTickColorProperty, value);
        }

        public Brush ThumbFill
        {
            get => (Brush)GetValue(ThumbFillProperty);
            set => SetValue(ThumbFillProperty, value);
        }

        public Style ThumbStyle
        {
            get => (Style)GetValue(ThumbStyleProperty);
            set => SetValue(ThumbStyleProperty, value);
        }

        public DataTemplate TooltipContentTemplate
        {
            get => (DataTemplate)GetValue(TooltipContentTemplateProperty);
            set => SetValue(TooltipContentTemplateProperty, value);
        }

        public ControlTemplate TooltipControlTemplate
        {
            get => (ControlTemplate)GetValue(TooltipControlTemplateProperty);
            set => SetValue(TooltipControlTemplateProperty, value);
        }
    }

    /// <summary>A slider with two thumbs that select a range.</summary>
    public class RadRangeSlider : View
    {
        public static readonly BindableProperty BackTrackThicknessProperty =
            BindableProperty.Create(nameof(BackTrackThickness), typeof(double), typeof(RadRangeSlider), 0d);

        public static readonly BindableProperty TickThicknessProperty =
            BindableProperty.Create(nameof(TickThickness), typeof(double), typeof(RadRangeSlider), 0d);

        public static readonly BindableProperty TickLengthProperty =
            BindableProperty.Create(nameof(TickLength), typeof(double), typeof(RadRangeSlider), 0d);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadRangeSlider), null);

        public static readonly BindableProperty BackTrackColorProperty =
            BindableProperty.Create(nameof(BackTrackColor), typeof(Color), typeof(RadRangeSlider), null);

        public static readonly BindableProperty RangeTrackFillProperty =
            BindableProperty.Create(nameof(RangeTrackFill), typeof(Brush), typeof(RadRangeSlider), null);

        public static readonly BindableProperty InRangeTickColorProperty =
            BindableProperty.Create(nameof(InRangeTickColor), typeof(Color), typeof(RadRangeSlider), null);

        public static readonly BindableProperty OutOfRangeTickColorProperty =
            BindableProperty.Create(nameof(OutOfRangeTickColor), typeof(Color), typeof(RadRangeSlider), null);

        public static readonly BindableProperty StartThumbFillProperty =
            BindableProperty.Create(nameof(StartThumbFill), typeof(Brush), typeof(RadRangeSlider), null);

        public static readonly BindableProperty EndThumbFillProperty =
            BindableProperty.Create(nameof(EndThumbFill), typeof(Brush), typeof(RadRangeSlider), null);

        public static readonly BindableProperty StartThumbStyleProperty =
            BindableProperty.Create(nameof(StartThumbStyle), typeof(Style), typeof(RadRangeSlider), null);

        public static readonly BindableProperty EndThumbStyleProperty =
            BindableProperty.Create(nameof(EndThumbStyle), typeof(Style), typeof(RadRangeSlider), null);

        public static readonly BindableProperty TooltipContentTemplateProperty =
            BindableProperty.Create(nameof(TooltipContentTemplate), typeof(DataTemplate), typeof(RadRangeSlider), null);

        public static readonly BindableProperty TooltipControlTemplateProperty =
            BindableProperty.Create(nameof(TooltipControlTemplate), typeof(ControlTemplate), typeof(RadRangeSlider), null);

        public double BackTrackThickness
        {
            get => (double)GetValue(BackTrackThicknessProperty);
            set => SetValue(BackTrackThicknessProperty, value);
        }

        public double TickThickness
        {
            get => (double)GetValue(TickThicknessProperty);
            set => SetValue(TickThicknessProperty, value);
        }

        public double TickLength
        {
            get => (double)GetValue(TickLengthProperty);
            set => SetValue(TickLengthProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color BackTrackColor
        {
            get => (Color)GetValue(BackTrackColorProperty);
            set => SetValue(BackTrackColorProperty, value);
        }

        public Brush RangeTrackFill
        {
            get => (Brush)GetValue(RangeTrackFillProperty);
            set => SetValue(RangeTrackFillProperty, value);
        }

        public Color InRangeTickColor
        {
            get => (Color)GetValue(InRangeTickColorProperty);
            set => SetValue(InRangeTickColorProperty, value);
        }

        public Color OutOfRangeTickColor
        {
            get => (Color)GetValue(OutOfRangeTickColorProperty);
            set => SetValue(OutOfRangeTickColorProperty, value);
        }

        public Brush StartThumbFill
        {
            get => (Brush)GetValue(StartThumbFillProperty);
            set => SetValue(StartThumbFillProperty, value);
        }

        public Brush EndThumbFill
        {
            get => (Brush)GetValue(EndThumbFillProperty);
            set => SetValue(EndThumbFillProperty, value);
        }

        public Style StartThumbStyle
        {
            get => (Style)GetValue(StartThumbStyleProperty);
            set => SetValue(StartThumbStyleProperty, value);
        }

        public Style EndThumbStyle
        {
            get => (Style)GetValue(EndThumbStyleProperty);
            set => SetValue(EndThumbStyleProperty, value);
        }

        public DataTemplate TooltipContentTemplate
        {
            get => (DataTemplate)GetValue(TooltipContentTemplateProperty);
            set => SetValue(TooltipContentTemplateProperty, value);
        }

        public ControlTemplate TooltipControlTemplate
        {
            get => (ControlTemplate)GetValue(TooltipControlTemplateProperty);
            set => SetValue(TooltipControlTemplateProperty, value);
        }
    }
}

namespace Telerik.Maui.Controls.RangeSlider
{
    /// <summary>The thumb of a slider; its control template draws it.</summary>
    public class SliderThumb : TemplatedView
    {
        public static readonly BindableProperty StrokeThicknessProperty =
            BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(SliderThumb), 0d);

        public double StrokeThickness
        {
            get => (double)GetValue(StrokeThicknessProperty);
            set => SetValue(StrokeThicknessProperty, value);
        }
    }
}
