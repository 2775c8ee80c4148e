// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadScheduler, its view definitions, dialogs and appointments.

using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Telerik.Maui.Controls.Scheduler;

namespace Telerik.Maui.Controls
{
    /// <summary>
    /// A calendar of appointments. Keeps AppointmentsSource, the views in ViewDefinitions (the
    /// active one shows the days around SelectedDate), the dialog styles and SelectedDate.
    /// <para>
    /// Taps on its surface open its dialogs, in a modal RadPopup attached to it: a tap on an
    /// appointment opens the preview dialog (Back, Edit, Delete); a tap on an empty slot opens the
    /// edit dialog of a new appointment of the AppointmentsSource's element type, starting there.
    /// Edit works on the appointment's Copy() and Save hands it back with CopyFrom; Save of a new
    /// appointment adds it to AppointmentsSource. DialogOpening is raised before a dialog shows
    /// (its Context's DialogStyle and DialogTemplate may be replaced), DialogClosing when it closes.
    /// </para>
    /// </summary>
    public class RadScheduler : View
    {
        public static readonly BindableProperty AppointmentsSourceProperty =
            BindableProperty.Create(nameof(AppointmentsSource), typeof(IEnumerable), typeof(RadScheduler), null);

        public static readonly BindableProperty SelectedDateProperty =
            BindableProperty.Create(nameof(SelectedDate), typeof(DateTime), typeof(RadScheduler), DateTime.Today, BindingMode.TwoWay);

        public static readonly BindableProperty ActiveViewDefinitionProperty =
            BindableProperty.Create(nameof(ActiveViewDefinition), typeof(ViewDefinitionBase), typeof(RadScheduler), null, BindingMode.TwoWay);

        public static readonly BindableProperty InteractionModeProperty =
            BindableProperty.Create(nameof(InteractionMode), typeof(InteractionMode), typeof(RadScheduler), InteractionMode.Tap);

        public static readonly BindableProperty EditAppointmentDialogStyleProperty =
            BindableProperty.Create(nameof(EditAppointmentDialogStyle), typeof(Style), typeof(RadScheduler), null);

        public static readonly BindableProperty PreviewAppointmentDialogStyleProperty =
            BindableProperty.Create(nameof(PreviewAppointmentDialogStyle), typeof(Style), typeof(RadScheduler), null);

        readonly ObservableCollection<ViewDefinitionBase> _viewDefinitions = new();
        readonly RadPopup _dialogPopup = new() { IsModal = true };
        SchedulerDialogContext _openDialog;

        public RadScheduler()
        {
            RadPopup.SetPopup(this, _dialogPopup);
        }

        public event EventHandler<SchedulerDialogOpeningEventArgs> DialogOpening;

        public event EventHandler<SchedulerDialogClosingEventArgs> DialogClosing;

        /// <summary>The appointments shown (IAppointment items).</summary>
        public IEnumerable AppointmentsSource
        {
            get => (IEnumerable)GetValue(AppointmentsSourceProperty);
            set => SetValue(AppointmentsSourceProperty, value);
        }

        /// <summary>The views the user can switch between (day, week, month).</summary>
        public IList<ViewDefinitionBase> ViewDefinitions => _viewDefinitions;

        /// <summary>The view shown; the first of ViewDefinitions until another is chosen.</summary>
        public ViewDefinitionBase ActiveViewDefinition
        {
            get => (ViewDefinitionBase)GetValue(ActiveViewDefinitionProperty) ?? _viewDefinitions.FirstOrDefault();
            set => SetValue(ActiveViewDefinitionProperty, value);
        }

        /// <summary>The date the visible range is built around.</summary>
        public DateTime SelectedDate
        {
            get => (DateTime)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        /// <summary>The first day the active view shows.</summary>
        public DateTime VisibleStart => ActiveViewDefinition?.FirstDay(SelectedDate) ?? SelectedDate.Date;

        /// <summary>The day after the last day the active view shows.</summary>
        public DateTime VisibleEnd => ActiveViewDefinition?.EndDay(SelectedDate) ?? SelectedDate.Date.AddDays(1);

        /// <summary>The appointments of AppointmentsSource that fall in the visible days, by start.</summary>
        public IList<IAppointment> VisibleAppointments => (AppointmentsSource?.OfType<IAppointment>() ?? Enumerable.Empty<IAppointment>())
            .Where(a => a.Start < VisibleEnd && (a.End > VisibleStart || a.Start >= VisibleStart))
            .OrderBy(a => a.Start).ToList();

        public InteractionMode InteractionMode
        {
            get => (InteractionMode)GetValue(InteractionModeProperty);
            set => SetValue(InteractionModeProperty, value);
        }

        /// <summary>Style (TargetType SchedulerDialog) of the edit-appointment dialog.</summary>
        public Style EditAppointmentDialogStyle
        {
            get => (Style)GetValue(EditAppointmentDialogStyleProperty);
            set => SetValue(EditAppointmentDialogStyleProperty, value);
        }

        /// <summary>Style (TargetType SchedulerDialog) of the preview-appointment dialog.</summary>
        public Style PreviewAppointmentDialogStyle
        {
            get => (Style)GetValue(PreviewAppointmentDialogStyleProperty);
            set => SetValue(PreviewAppointmentDialogStyleProperty, value);
        }

        /// <summary>A tap on an empty slot of the view: the edit dialog of a new appointment starting
        /// there, an hour long, or all day when the slot is a day's all-day slot.</summary>
        public void OnSlotTapped(DateTime slot, bool allDay)
        {
            var type = ElementType(AppointmentsSource) ?? typeof(Appointment);
            var appointment = (IAppointment)Activator.CreateInstance(type);
            appointment.IsAllDay = allDay;
            appointment.Start = allDay ? slot.Date : slot;
            appointment.End = allDay ? slot.Date : slot.AddHours(1);
            OpenDialog(SchedulerDialogKind.EditAppointment, null, appointment);
        }

        /// <summary>A tap on an appointment of the view: its preview dialog.</summary>
        public void OnAppointmentTapped(IAppointment appointment)
        {
            OpenDialog(SchedulerDialogKind.PreviewAppointment, appointment, appointment);
        }

        internal void OpenDialog(SchedulerDialogKind kind, IAppointment original, IAppointment working)
        {
            CloseDialog();
            var context = new SchedulerDialogContext(kind)
            {
                DialogStyle = kind == SchedulerDialogKind.EditAppointment ? EditAppointmentDialogStyle : PreviewAppointmentDialogStyle,
            };
            DialogOpening?.Invoke(this, new SchedulerDialogOpeningEventArgs(context));
            var dialog = new SchedulerDialog { BindingContext = new AppointmentDialogContext(this, original, working) };
            if (context.DialogStyle != null)
                dialog.Style = context.DialogStyle;
            if (context.DialogTemplate != null)
                dialog.ControlTemplate = context.DialogTemplate;
            _openDialog = context;
            _dialogPopup.Content = dialog;
            _dialogPopup.IsOpen = true;
        }

        internal void CloseDialog()
        {
            if (_openDialog == null)
                return;
            var context = _openDialog;
            _openDialog = null;
            DialogClosing?.Invoke(this, new SchedulerDialogClosingEventArgs(context));
            _dialogPopup.IsOpen = false;
            _dialogPopup.Content = null;
        }

        static Type ElementType(IEnumerable source)
        {
            return source?.GetType().GetInterfaces()
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                    && typeof(IAppointment).IsAssignableFrom(i.GetGenericArguments()[0]) && !i.GetGenericArguments()[0].IsAbstract)
                ?.GetGenericArguments()[0];
        }
    }

    /// <summary>A view of a RadScheduler: the days it shows around the selected date.</summary>
    public abstract class ViewDefinitionBase : BindableObject
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(ViewDefinitionBase), null,
                defaultValueCreator: b => ((ViewDefinitionBase)b).DefaultTitle);

        /// <summary>The name of the view in the scheduler's header.</summary>
        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        internal abstract string DefaultTitle { get; }

        internal abstract DateTime FirstDay(DateTime date);

        internal abstract DateTime EndDay(DateTime date);
    }

    public class DayViewDefinition : ViewDefinitionBase
    {
        internal override string DefaultTitle => "Day";

        internal override DateTime FirstDay(DateTime date) => date.Date;

        internal override DateTime EndDay(DateTime date) => date.Date.AddDays(1);
    }

    public class WeekViewDefinition : ViewDefinitionBase
    {
        internal override string DefaultTitle => "Week";

        internal override DateTime FirstDay(DateTime date)
            => date.Date.AddDays(-(((int)date.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7));

        internal override DateTime EndDay(DateTime date) => FirstDay(date).AddDays(7);
    }

    public class MonthViewDefinition : ViewDefinitionBase
    {
        internal override string DefaultTitle => "Month";

        internal override DateTime FirstDay(DateTime date) => new DateTime(date.Year, date.Month, 1);

        internal override DateTime EndDay(DateTime date) => FirstDay(date).AddMonths(1);
    }
}

namespace Telerik.Maui.Controls.Scheduler
{
    /// <summary>What opens a scheduler dialog.</summary>
    public enum InteractionMode
    {
        Tap
    }

    public enum SchedulerDialogKind
    {
        EditAppointment,
        PreviewAppointment
    }

    /// <summary>The dialog being opened or closed; its style and template may be replaced.</summary>
    public class SchedulerDialogContext
    {
        internal SchedulerDialogContext(SchedulerDialogKind dialogKind)
        {
            DialogKind = dialogKind;
        }

        public SchedulerDialogKind DialogKind { get; }

        public Style DialogStyle { get; set; }

        public ControlTemplate DialogTemplate { get; set; }
    }

    public class SchedulerDialogOpeningEventArgs : EventArgs
    {
        internal SchedulerDialogOpeningEventArgs(SchedulerDialogContext context)
        {
            Context = context;
        }

        public SchedulerDialogContext Context { get; }
    }

    public class SchedulerDialogClosingEventArgs : EventArgs
    {
        internal SchedulerDialogClosingEventArgs(SchedulerDialogContext context)
        {
            Context = context;
        }

        public SchedulerDialogContext Context { get; }
    }

    /// <summary>A scheduler dialog: a templated view that styles set ControlTemplate on.</summary>
    public class SchedulerDialog : ContentView
    {
    }

    /// <summary>The BoxView that scheduler dialogs use as a separator.</summary>
    public class SchedulerBoxView : BoxView
    {
    }

    /// <summary>An appointment as the scheduler sees it.</summary>
    public interface IAppointment
    {
        string Subject { get; set; }

        DateTime Start { get; set; }

        DateTime End { get; set; }

        bool IsAllDay { get; set; }

        /// <summary>A new appointment with the same values (what the edit dialog works on).</summary>
        IAppointment Copy();

        /// <summary>Takes the values of the other appointment (the edit dialog's Save).</summary>
        void CopyFrom(IAppointment other);
    }

    /// <summary>
    /// A plain appointment that notifies changes of its properties; the base of the app's own
    /// appointment class.
    /// </summary>
    public class Appointment : INotifyPropertyChanged, IAppointment
    {
        string _subject;
        DateTime _start;
        DateTime _end;
        bool _isAllDay;
        string _description;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Subject
        {
            get => _subject;
            set => UpdateValue(ref _subject, value);
        }

        public DateTime Start
        {
            get => _start;
            set => UpdateValue(ref _start, value);
        }

        public DateTime End
        {
            get => _end;
            set => UpdateValue(ref _end, value);
        }

        public bool IsAllDay
        {
            get => _isAllDay;
            set => UpdateValue(ref _isAllDay, value);
        }

        /// <summary>The notes of the appointment (the dialogs' Description).</summary>
        public string Description
        {
            get => _description;
            set => UpdateValue(ref _description, value);
        }

        /// <summary>A new appointment with the same values.</summary>
        public virtual IAppointment Copy()
        {
            var copy = new Appointment();
            copy.CopyFrom(this);
            return copy;
        }

        /// <summary>Takes Subject, Start, End, IsAllDay (and Description) from the other appointment.</summary>
        public virtual void CopyFrom(IAppointment other)
        {
            if (other == null)
                return;
            Subject = other.Subject;
            Start = other.Start;
            End = other.End;
            IsAllDay = other.IsAllDay;
            if (other is Appointment a)
                Description = a.Description;
        }

        /// <summary>Stores the value and raises PropertyChanged when it differs; returns whether it did.</summary>
        protected bool UpdateValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>One occurrence of an appointment, as the scheduler dialogs bind to it.</summary>
    public class Occurrence
    {
        internal Occurrence(IAppointment appointment)
        {
            Appointment = appointment;
        }

        public IAppointment Appointment { get; }
    }

    /// <summary>
    /// What a scheduler dialog binds to: the occurrence, its days and times as the dialog edits
    /// them (applied on Save), and the dialog's commands. Appointments here don't repeat.
    /// </summary>
    public class AppointmentDialogContext : INotifyPropertyChanged
    {
        readonly RadScheduler _scheduler;
        readonly IAppointment _original;
        DateTime? _startDate, _endDate;
        TimeSpan? _startTime, _endTime;
        bool _isAllDay;
        string _description;

        internal AppointmentDialogContext(RadScheduler scheduler, IAppointment original, IAppointment appointment)
        {
            _scheduler = scheduler;
            _original = original;
            Occurrence = new Occurrence(appointment);
            _isAllDay = appointment.IsAllDay;
            _startDate = appointment.Start.Date;
            _startTime = appointment.Start.TimeOfDay;
            _endDate = appointment.End.Date;
            _endTime = appointment.End.TimeOfDay;
            _description = (appointment as Appointment)?.Description;
            SaveCommand = new Command(Save);
            CancelCommand = new Command(scheduler.CloseDialog);
            BackCommand = new Command(scheduler.CloseDialog);
            EditCommand = new Command(() => scheduler.OpenDialog(SchedulerDialogKind.EditAppointment, _original, _original.Copy()));
            DeleteCommand = new Command(Delete);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Occurrence Occurrence { get; }

        public bool IsReadOnly => false;

        public bool IsExceptionOccurrence => false;

        public bool IsAllDayAppointment { get => _isAllDay; set => Set(ref _isAllDay, value); }

        public DateTime? ActualStartDate { get => _startDate; set => Set(ref _startDate, value); }

        public TimeSpan? ActualStartTimeOfDay { get => _startTime; set => Set(ref _startTime, value); }

        public DateTime? ActualEndDate { get => _endDate; set => Set(ref _endDate, value); }

        public TimeSpan? ActualEndTimeOfDay { get => _endTime; set => Set(ref _endTime, value); }

        /// <summary>An appointment ending on its start day can't end before it starts.</summary>
        public TimeSpan? MinimumEndTimeOfDay
        {
            get => _endDate == _startDate ? _startTime : null;
            set { }
        }

        public IList<string> RepeatOptions { get; } = new[] { "Never" };

        public string RepeatOption { get; set; } = "Never";

        /// <summary>The repeat rule in words: none, as appointments here don't repeat.</summary>
        public string Summary => "";

        public string Description { get => _description; set => Set(ref _description, value); }

        /// <summary>When the appointment takes place, in words.</summary>
        public string Duration
        {
            get
            {
                DateTime start = Start, end = End;
                if (_isAllDay)
                    return start.Date == end.Date ? $"{start:D} (all day)" : $"{start:D} - {end:D} (all day)";
                return start.Date == end.Date ? $"{start:D} {start:t} - {end:t}" : $"{start:D} {start:t} - {end:D} {end:t}";
            }
        }

        public ICommand SaveCommand { get; }

        public ICommand CancelCommand { get; }

        public ICommand BackCommand { get; }

        public ICommand EditCommand { get; }

        public ICommand DeleteCommand { get; }

        DateTime Start => (_startDate ?? DateTime.Today).Date + (_isAllDay ? TimeSpan.Zero : _startTime ?? TimeSpan.Zero);

        DateTime End => (_endDate ?? _startDate ?? DateTime.Today).Date + (_isAllDay ? TimeSpan.Zero : _endTime ?? TimeSpan.Zero);

        void Save()
        {
            var appointment = Occurrence.Appointment;
            appointment.IsAllDay = _isAllDay;
            appointment.Start = Start;
            appointment.End = End;
            if (appointment is Appointment a)
                a.Description = _description;
            if (_original == null)
                (_scheduler.AppointmentsSource as IList)?.Add(appointment);
            else
                _original.CopyFrom(appointment);
            _scheduler.CloseDialog();
        }

        void Delete()
        {
            (_scheduler.AppointmentsSource as IList)?.Remove(_original);
            _scheduler.CloseDialog();
        }

        void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MinimumEndTimeOfDay)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Duration)));
        }
    }
}
