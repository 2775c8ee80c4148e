// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadCalendar and the parts of its cells (theme: Telerik/Styles/Calendar.InitializeComponent.cs).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

using Telerik.Maui.Controls.Calendar;

namespace Telerik.Maui.Controls
{
    /// <summary>
    /// A month calendar inside a border (BorderBrush, BorderThickness, CornerRadius come from
    /// RadBorder): a header with the buttons to the previous and next view, the day names, and the
    /// cells, styled per view (day, month, year, decade) by a CalendarStyleSelector.
    /// </summary>
    public class RadCalendar : RadBorder
    {
        public static readonly BindableProperty HeaderLabelStyleProperty =
            BindableProperty.Create(nameof(HeaderLabelStyle), typeof(Style), typeof(RadCalendar), null);

        public static readonly BindableProperty HeaderBorderStyleProperty =
            BindableProperty.Create(nameof(HeaderBorderStyle), typeof(Style), typeof(RadCalendar), null);

        public static readonly BindableProperty DayNameLabelStyleProperty =
            BindableProperty.Create(nameof(DayNameLabelStyle), typeof(Style), typeof(RadCalendar), null);

        public static readonly BindableProperty NavigateToPreviousViewButtonStyleProperty =
            BindableProperty.Create(nameof(NavigateToPreviousViewButtonStyle), typeof(Style), typeof(RadCalendar), null);

        public static readonly BindableProperty NavigateToNextViewButtonStyleProperty =
            BindableProperty.Create(nameof(NavigateToNextViewButtonStyle), typeof(Style), typeof(RadCalendar), null);

        public static readonly BindableProperty DayStyleSelectorProperty =
            BindableProperty.Create(nameof(DayStyleSelector), typeof(CalendarStyleSelector), typeof(RadCalendar), null);

        public static readonly BindableProperty MonthStyleSelectorProperty =
            BindableProperty.Create(nameof(MonthStyleSelector), typeof(CalendarStyleSelector), typeof(RadCalendar), null);

        public static readonly BindableProperty YearStyleSelectorProperty =
            BindableProperty.Create(nameof(YearStyleSelector), typeof(CalendarStyleSelector), typeof(RadCalendar), null);

        public static readonly BindableProperty DecadeStyleSelectorProperty =
            BindableProperty.Create(nameof(DecadeStyleSelector), typeof(CalendarStyleSelector), typeof(RadCalendar), null);

        public Style HeaderLabelStyle
        {
            get => (Style)GetValue(HeaderLabelStyleProperty);
            set => SetValue(HeaderLabelStyleProperty, value);
        }

        public Style HeaderBorderStyle
        {
            get => (Style)GetValue(HeaderBorderStyleProperty);
            set => SetValue(HeaderBorderStyleProperty, value);
        }

        public Style DayNameLabelStyle
        {
            get => (Style)GetValue(DayNameLabelStyleProperty);
            set => SetValue(DayNameLabelStyleProperty, value);
        }

        public Style NavigateToPreviousViewButtonStyle
        {
            get => (Style)GetValue(NavigateToPreviousViewButtonStyleProperty);
            set => SetValue(NavigateToPreviousViewButtonStyleProperty, value);
        }

        public Style NavigateToNextViewButtonStyle
        {
            get => (Style)GetValue(NavigateToNextViewButtonStyleProperty);
            set => SetValue(NavigateToNextViewButtonStyleProperty, value);
        }

        public CalendarStyleSelector DayStyleSelector
        {
            get => (CalendarStyleSelector)GetValue(DayStyleSelectorProperty);
            set => SetValue(DayStyleSelectorProperty, value);
        }

        public CalendarStyleSelector MonthStyleSelector
        {
            get => (CalendarStyleSelector)GetValue(MonthStyleSelectorProperty);
            set => SetValue(MonthStyleSelectorProperty, value);
        }

        public CalendarStyleSelector YearStyleSelector
        {
            get => (CalendarStyleSelector)GetValue(YearStyleSelectorProperty);
            set => SetValue(YearStyleSelectorProperty, value);
        }

        public CalendarStyleSelector DecadeStyleSelector
        {
            get => (CalendarStyleSelector)GetValue(DecadeStyleSelectorProperty);
            set => SetValue(DecadeStyleSelectorProperty, value);
        }
    }
}

namespace Telerik.Maui.Controls.Calendar
{
    /// <summary>The text of a calendar cell.</summary>
    public class CalendarLabel : Label
    {
    }

    /// <summary>
    /// The text of a calendar cell on a filled border; a cell inside a selected range also fills
    /// its other half with SecondaryBorderBackgroundColor.
    /// </summary>
    public class CalendarBorderLabel : View
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(CalendarBorderLabel), null);

        public static readonly BindableProperty HorizontalTextAlignmentProperty =
            BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(CalendarBorderLabel), TextAlignment.Center);

        public static readonly BindableProperty VerticalTextAlignmentProperty =
            BindableProperty.Create(nameof(VerticalTextAlignment), typeof(TextAlignment), typeof(CalendarBorderLabel), TextAlignment.Center);

        public static readonly BindableProperty BorderBackgroundColorProperty =
            BindableProperty.Create(nameof(BorderBackgroundColor), typeof(Color), typeof(CalendarBorderLabel), null);

        public static readonly BindableProperty SecondaryBorderBackgroundColorProperty =
            BindableProperty.Create(nameof(SecondaryBorderBackgroundColor), typeof(Color), typeof(CalendarBorderLabel), null);

        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(double), typeof(CalendarBorderLabel), 0d);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public TextAlignment HorizontalTextAlignment
        {
            get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty);
            set => SetValue(HorizontalTextAlignmentProperty, value);
        }

        public TextAlignment VerticalTextAlignment
        {
            get => (TextAlignment)GetValue(VerticalTextAlignmentProperty);
            set => SetValue(VerticalTextAlignmentProperty, value);
        }

        public Color BorderBackgroundColor
        {
            get => (Color)GetValue(BorderBackgroundColorProperty);
            set => SetValue(BorderBackgroundColorProperty, value);
        }

        public Color SecondaryBorderBackgroundColor
        {
            get => (Color)GetValue(SecondaryBorderBackgroundColorProperty);
            set => SetValue(SecondaryBorderBackgroundColorProperty, value);
        }

        public double BorderThickness
        {
            get => (double)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }
    }

    /// <summary>
    /// The styles of a calendar's cells, one for each state of a cell (normal, out of the shown
    /// month, disabled, under the pointer, selected, first, middle or last in a selected range, and
    /// the same for today's cell).
    /// </summary>
    public class CalendarStyleSelector
    {
        public Style NormalLabelStyle { get; set; }

        public Style OutOfScopeLabelStyle { get; set; }

        public Style DisabledLabelStyle { get; set; }

        public Style MouseOverBorderStyle { get; set; }

        public Style SelectedBorderStyle { get; set; }

        public Style SelectedMouseOverBorderStyle { get; set; }

        public Style FirstInRangeBorderStyle { get; set; }

        public Style FirstInRangeMouseOverBorderStyle { get; set; }

        public Style MiddleInRangeBorderStyle { get; set; }

        public Style MiddleInRangeMouseOverBorderStyle { get; set; }

        public Style LastInRangeBorderStyle { get; set; }

        public Style LastInRangeMouseOverBorderStyle { get; set; }

        public Style TodayBorderStyle { get; set; }

        public Style TodayMouseOverBorderStyle { get; set; }

        public Style TodaySelectedBorderStyle { get; set; }

        public Style TodaySelectedMouseOverBorderStyle { get; set; }

        public Style TodayFirstInRangeBorderStyle { get; set; }

        public Style TodayFirstInRangeMouseOverBorderStyle { get; set; }

        public Style TodayMiddleInRangeBorderStyle { get; set; }

        public Style TodayMiddleInRangeMouseOverBorderStyle { get; set; }

        public Style TodayLastInRangeBorderStyle { get; set; }

        public Style TodayLastInRangeMouseOverBorderStyle { get; set; }
    }
}
