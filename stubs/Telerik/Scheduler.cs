// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadScheduler, its view definitions, dialogs and appointments.

using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Telerik.Maui.Controls.Scheduler;

namespace Telerik.Maui.Controls
{
    /// <summary>
    /// A calendar of appointments. Keeps AppointmentsSource, the views in ViewDefinitions, the
    /// dialog styles and SelectedDate. Its dialogs open from taps on its own surface, which the
    /// stand-in does not draw, so DialogOpening and DialogClosing are declared for the app's
    /// handlers but nothing here opens a dialog.
    /// </summary>
    public class RadScheduler : View
    {
        public static readonly BindableProperty AppointmentsSourceProperty =
            BindableProperty.Create(nameof(AppointmentsSource), typeof(IEnumerable), typeof(RadScheduler), null);

        public static readonly BindableProperty SelectedDateProperty =
            BindableProperty.Create(nameof(SelectedDate), typeof(DateTime), typeof(RadScheduler), DateTime.Today, BindingMode.TwoWay);

        public static readonly BindableProperty InteractionModeProperty =
            BindableProperty.Create(nameof(InteractionMode), typeof(InteractionMode), typeof(RadScheduler), InteractionMode.Tap);

        public static readonly BindableProperty EditAppointmentDialogStyleProperty =
            BindableProperty.Create(nameof(EditAppointmentDialogStyle), typeof(Style), typeof(RadScheduler), null);

        public static readonly BindableProperty PreviewAppointmentDialogStyleProperty =
            BindableProperty.Create(nameof(PreviewAppointmentDialogStyle), typeof(Style), typeof(RadScheduler), null);

        readonly ObservableCollection<ViewDefinitionBase> _viewDefinitions = new();

#pragma warning disable CS0067 // raised when a dialog opens or closes, which never happens here (see above)
        public event EventHandler<SchedulerDialogOpeningEventArgs> DialogOpening;

        public event EventHandler<SchedulerDialogClosingEventArgs> DialogClosing;
#pragma warning restore CS0067

        /// <summary>The appointments shown (IAppointment items).</summary>
        public IEnumerable AppointmentsSource
        {
            get => (IEnumerable)GetValue(AppointmentsSourceProperty);
            set => SetValue(AppointmentsSourceProperty, value);
        }

        /// <summary>The views the user can switch between (day, week, month).</summary>
        public IList<ViewDefinitionBase> ViewDefinitions => _viewDefinitions;

        /// <summary>The date the visible range is built around.</summary>
        public DateTime SelectedDate
        {
            get => (DateTime)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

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
    }

    /// <summary>A view of a RadScheduler.</summary>
    public abstract class ViewDefinitionBase : BindableObject
    {
    }

    public class DayViewDefinition : ViewDefinitionBase
    {
    }

    public class WeekViewDefinition : ViewDefinitionBase
    {
    }

    public class MonthViewDefinition : ViewDefinitionBase
    {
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

        /// <summary>A new appointment with the same values.</summary>
        public virtual IAppointment Copy()
        {
            var copy = new Appointment();
            copy.CopyFrom(this);
            return copy;
        }

        /// <summary>Takes Subject, Start, End and IsAllDay from the other appointment.</summary>
        public virtual void CopyFrom(IAppointment other)
        {
            if (other == null)
                return;
            Subject = other.Subject;
            Start = other.Start;
            End = other.End;
            IsAllDay = other.IsAllDay;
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
}
