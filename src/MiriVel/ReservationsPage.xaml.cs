/*
 * Hosts a Telerik scheduler for reservations and adapts its appointment dialogs to phones. The
 * constructor puts two dialog templates into the page resources, loads the XAML and binds the page
 * to a view model built with the Assets collection. OnAppearing then fills that collection from
 * the API under a busy indicator and shows any error in a popup. On phones the dialog-opening
 * handler swaps in resource styles and templates, and the closing handler clears them again.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using System.Net.NetworkInformation;
using System.Timers;
using System.Text.Json;
using System.Net.Http;
using MIRIVEL.Resources.CustomControls;
using Telerik.Maui.Controls.Compatibility.Map.Handlers;
using Telerik.Maui.Controls.Scheduler;
using System.Collections.ObjectModel;
using MIRIVEL.Assets;

namespace MIRIVEL
{
    public partial class ReservationsPage : ContentPage
    {
        private string _csrfToken;
        private List<MenuData> _menuItems;
        private const string DashboardUrl = BaseUrlHolder.BaseUrl + "pages/portal/userDashboard.aspx";
        private bool _isConnected;
        private System.Timers.Timer _refreshTimer;

        public ReservationsPage()
        {
            // The dialog templates are built in code (ReservationsPage.EditAppointmentDialogTemplate and
            // .PreviewAppointmentDialogTemplate); the dialog styles
            // in the XAML take them by key.
            Resources.Add("SchedulerEditAppointmentDialogTemplate_Mobile", CreateEditAppointmentDialogTemplate());
            Resources.Add("SchedulerPreviewAppointmentDialogTemplate_Mobile", reqUpdateEditCalendarItemTemplate);
            InitializeComponent();

            // The scheduler and its dialogs bind to the view model: Appointments, Assets, TitlePage.
            BindingContext = new ReservationViewModel(Assets);

            // Opens the scheduler on the current day.
            Scheduler.SelectedDate = DateTime.Today;

            // Ensure Telerik is licensed (required for production)
            Telerik.Licensing.RadLicense.Register("YOUR-TELERIK-LICENSE-KEY");

        }

        public ObservableCollection<AssetModel> Assets { get; set; } = new();

        /// <summary>
        /// Loads the account's assets into the view model's list, the choices of a reservation.
        /// </summary>
        protected override async void OnAppearing()
        {
            // This runs each time the page appears, so the asset load repeats on every visit.
            base.OnAppearing();
            BusyIndicator.Show(true);
            string error = await AssetData.LoadAssetsFromApi(Assets, "");
            BusyIndicator.Show(false);
            // An empty string means the load succeeded; any other text is the message shown to the
            // user.
            if (error != "")
                SharedPopup.Show(error, true, null, "Close");
        }
        void OnDialogOpening(object sender, SchedulerDialogOpeningEventArgs e)
        {
            // Only phones get the replacement dialogs; on other idioms the style and template stay
            // as they are.
            if (Microsoft.Maui.Devices.DeviceInfo.Idiom == Microsoft.Maui.Devices.DeviceIdiom.Phone)
            {
                if (e.Context.DialogKind == SchedulerDialogKind.EditAppointment)
                {
                    e.Context.DialogStyle = (Style)Resources["Shit"];
                    e.Context.DialogTemplate = (ControlTemplate)Resources["SchedulerEditAppointmentDialogTemplate_Mobile"];
                }
                else if (e.Context.DialogKind == SchedulerDialogKind.PreviewAppointment)
                {
                    e.Context.DialogStyle = (Style)Resources["Shit2"];
                    e.Context.DialogTemplate = (ControlTemplate)Resources["SchedulerPreviewAppointmentDialogTemplate_Mobile"];
                }
            }
        }

        void OnDialogClosing(object sender, SchedulerDialogClosingEventArgs e)
        {
            // Clearing both values for either kind leaves no phone style or template set on the
            // context once its dialog closes.
            if (e.Context.DialogKind == SchedulerDialogKind.EditAppointment)
            {
                e.Context.DialogStyle = null;
                e.Context.DialogTemplate = null;
            }
            else if (e.Context.DialogKind == SchedulerDialogKind.PreviewAppointment)
            {
                e.Context.DialogStyle = null;
                e.Context.DialogTemplate = null;
            }
        }

        private async void OnDashboardClicked(object sender, EventArgs e)
        {
            // The "///" prefix makes this an absolute Shell route to the menu page.
            await Shell.Current.GoToAsync("///menu");
        }
        private void OnPointerEntered(object sender, PointerEventArgs e)
        {
            // Shows a hand cursor while the pointer is over the element raising the event.
            Mouse.SetCursor(this, CursorIcon.Hand);
        }

        // Mouse cursor handling for desktop
        private void OnPointerExited(object sender, PointerEventArgs e)
        {
            Mouse.SetCursor(this, CursorIcon.Default);
        }

    }
}
