// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// Date and time pickers: RadDatePicker, RadDateTimePicker, RadTimePicker.

namespace Telerik.Maui.Controls
{
    /// <summary>
    /// How the picker's selector opens. Popup and DropDown are the control's modes; the app also
    /// names Dialog and Bottom, which behave like Popup here.
    /// </summary>
    public enum PickerMode
    {
        Popup,
        DropDown,
        Dialog,
        Bottom
    }

    /// <summary>
    /// A MAUI DatePicker (Date as DateTime?, MinimumDate with clamping, date part only) that starts
    /// with no date, shows it in DisplayStringFormat and raises SelectionChanged when Date changes.
    /// </summary>
    public class RadDatePicker : DatePicker
    {
        public static readonly BindableProperty DisplayStringFormatProperty =
            BindableProperty.Create(nameof(DisplayStringFormat), typeof(string), typeof(RadDatePicker), null,
                propertyChanged: (b, o, n) => ((RadDatePicker)b).Format = string.IsNullOrEmpty((string)n) ? "d" : (string)n);

        public static readonly BindableProperty PickerModeProperty =
            BindableProperty.Create(nameof(PickerMode), typeof(PickerMode), typeof(RadDatePicker), PickerMode.Popup);

        public RadDatePicker()
        {
            Date = null;
            DateSelected += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectionChanged;

        /// <summary>Format of the shown date, e.g. "yyyy-MM-dd".</summary>
        public string DisplayStringFormat
        {
            get => (string)GetValue(DisplayStringFormatProperty);
            set => SetValue(DisplayStringFormatProperty, value);
        }

        public PickerMode PickerMode
        {
            get => (PickerMode)GetValue(PickerModeProperty);
            set => SetValue(PickerModeProperty, value);
        }
    }

    /// <summary>
    /// A date and time picker: keeps Date (date and time of day, or null) and raises
    /// SelectionChanged when it changes. Not a RadDatePicker (the app tells the two apart).
    /// </summary>
    public class RadDateTimePicker : View
    {
        public static readonly BindableProperty DateProperty =
            BindableProperty.Create(nameof(Date), typeof(DateTime?), typeof(RadDateTimePicker), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RadDateTimePicker)b).SelectionChanged?.Invoke(b, EventArgs.Empty));

        public static readonly BindableProperty DisplayStringFormatProperty =
            BindableProperty.Create(nameof(DisplayStringFormat), typeof(string), typeof(RadDateTimePicker), null);

        public static readonly BindableProperty PickerModeProperty =
            BindableProperty.Create(nameof(PickerMode), typeof(PickerMode), typeof(RadDateTimePicker), PickerMode.Popup);

        public event EventHandler SelectionChanged;

        public DateTime? Date
        {
            get => (DateTime?)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        /// <summary>Format of the shown value, e.g. "yyyy-MM-dd HH:mm:ss".</summary>
        public string DisplayStringFormat
        {
            get => (string)GetValue(DisplayStringFormatProperty);
            set => SetValue(DisplayStringFormatProperty, value);
        }

        public PickerMode PickerMode
        {
            get => (PickerMode)GetValue(PickerModeProperty);
            set => SetValue(PickerModeProperty, value);
        }
    }

    /// <summary>
    /// A MAUI TimePicker (Time as TimeSpan?) that starts with no time and has a lower bound: a Time
    /// below MinimumTime is raised to MinimumTime.
    /// </summary>
    public class RadTimePicker : TimePicker
    {
        public static readonly BindableProperty MinimumTimeProperty =
            BindableProperty.Create(nameof(MinimumTime), typeof(TimeSpan?), typeof(RadTimePicker), null,
                propertyChanged: (b, o, n) => ((RadTimePicker)b).KeepAboveMinimum());

        public static readonly BindableProperty SpinnerFormatProperty =
            BindableProperty.Create(nameof(SpinnerFormat), typeof(string), typeof(RadTimePicker), null);

        public static readonly BindableProperty PickerModeProperty =
            BindableProperty.Create(nameof(PickerMode), typeof(PickerMode), typeof(RadTimePicker), PickerMode.Popup);

        public static readonly BindableProperty MinuteStepProperty =
            BindableProperty.Create(nameof(MinuteStep), typeof(int), typeof(RadTimePicker), 1);

        public RadTimePicker()
        {
            Time = null;
            TimeSelected += (s, e) => KeepAboveMinimum();
        }

        public TimeSpan? MinimumTime
        {
            get => (TimeSpan?)GetValue(MinimumTimeProperty);
            set => SetValue(MinimumTimeProperty, value);
        }

        /// <summary>Format of the selector's spinners, e.g. "H:mm".</summary>
        public string SpinnerFormat
        {
            get => (string)GetValue(SpinnerFormatProperty);
            set => SetValue(SpinnerFormatProperty, value);
        }

        public PickerMode PickerMode
        {
            get => (PickerMode)GetValue(PickerModeProperty);
            set => SetValue(PickerModeProperty, value);
        }

        /// <summary>Minutes between the selector's choices (15 gives 9:00, 9:15, ...).</summary>
        public int MinuteStep
        {
            get => (int)GetValue(MinuteStepProperty);
            set => SetValue(MinuteStepProperty, value);
        }

        void KeepAboveMinimum()
        {
            if (Time.HasValue && MinimumTime.HasValue && Time.Value < MinimumTime.Value)
                Time = MinimumTime;
        }
    }
}
