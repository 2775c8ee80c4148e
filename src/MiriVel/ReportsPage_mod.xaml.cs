/*
 * A MAUI page where the user picks a report from a server-supplied list, fills in the filters that
 * report asks for, and then views the generated PDF in an embedded viewer or has it emailed. On
 * appearing, it loads clients, assets and reports in parallel, then loads rentals, which take the
 * loaded assets and clients, and shows any error texts together in one popup. The selection
 * handlers keep the chosen report, asset, client and rental in fields, and Report turns these into
 * query parameters. The view and email buttons both end in Report, which calls the report's
 * endpoint and swaps the selection layout for the PDF viewer through Hide_main_ui and
 * Show_main_ui.
 */
using MIRIVEL.Assets;
using MIRIVEL.Clients;
using MIRIVEL.Rentals;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Telerik.Maui.Controls.PdfViewer;

namespace MIRIVEL;

public partial class ReportsPage : ContentPage
{
    /// <summary>
    /// Public collections that bindings see because the constructor sets BindingContext to the page
    /// itself; each collection is refilled by its loader in OnAppearing.
    /// </summary>
    public ObservableCollection<ReportItem> AllReports { get; set; } = new ObservableCollection<ReportItem>();
    public ObservableCollection<AssetModel> Assets { get; set; } = new ObservableCollection<AssetModel>();
    public ObservableCollection<ClientModel> Clients { get; set; } = new ObservableCollection<ClientModel>();
    public ObservableCollection<RentalModel> Rentals { get; set; } = new ObservableCollection<RentalModel>();
    /// <summary>
    /// Starts as an empty item with Id 0, which OnMailClicked and OnViewClicked treat as no report
    /// chosen; OnReportSelected puts a new empty item here rather than null when nothing is
    /// selected.
    /// </summary>
    private ReportItem selectedReport { get; set; } = new ReportItem();
    /// <summary>
    /// These stay null until the user picks an item; Report then sends an empty id for that filter.
    /// </summary>
    private AssetModel selectedAsset;
    private ClientModel selectedClient;
    private RentalModel selectedRental;
    private readonly HttpClient _httpClient = new HttpClient();
    /// <summary>
    /// Static, so it outlives page instances, and only the first appearance in the process waits
    /// the extra 2.5 seconds.
    /// </summary>
    static bool bInitAppearing;

    public ReportsPage()
    {
        InitializeComponent();
        BindingContext = this;
        selectedReport.Id = 0;
    }

    /// <summary>
    /// Returning true consumes the hardware back press, so the page goes to the menu route instead
    /// of popping; the navigation task is not awaited.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        _ = HandleBackNavigation();
        return true;
    }

    private async Task HandleBackNavigation()
    {
        await Shell.Current.GoToAsync("///menu");
    }
    protected override void OnAppearing()
    {
        base.OnAppearing();

        TitlePageView.TitleText = "Reports";
        BusyIndicator.Show(true);

        // defer logic a bit so UI thread isn't blocked during animation
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            string errorAssets = "";
            string errorClients = "";
            string errorRentals = "";
            string errorReports = "";

            try
            {
                // The three loaders run at once, and their results are read by index in this
                // array's order; LoadReportsAsync returns an empty string on success or an error
                // text.
                var tasks = new[]
                {
                    ClientData.LoadClientsFromApi(Clients),
                    AssetData.LoadAssetsFromApi(Assets),
                    LoadReportsAsync()
                };

                var results = await Task.WhenAll(tasks);

                errorAssets = results[0];
                errorClients = results[1];
                errorReports = results[2]; 
                await Task.Delay(100);
                // Rentals load only after the other loads finish because they are given the filled
                // Assets and Clients collections.
                errorRentals = await RentalData.LoadRentalsFromApi(Rentals, Assets, Clients);
            }
            catch (Exception ex)
            {
                // An exception from any awaited loader skips the assignments after it, so the
                // combined popup later shows only the errors stored before the throw.
                SharedPopup.Show($"Unexpected error: {ex.Message}", true);
            }

            if (!bInitAppearing)
            {
                bInitAppearing = true;
                await Task.Delay(2500); // to make sure UI is fully loaded

            }

            BusyIndicator.Show(false);

            // Aggregate and show errors
            var allErrors = new[] { errorAssets, errorClients, errorRentals, errorReports }
                .Where(e => !string.IsNullOrWhiteSpace(e));

            // Blank entries were filtered out, so one failure gives a one-line message and no
            // failure gives no popup.
            string combinedError = string.Join("\n", allErrors);
            if (!string.IsNullOrEmpty(combinedError))
            {
                SharedPopup.Show(combinedError, true);
            }
        });
        // This runs right after the deferred work is queued, so the pickers are set before the
        // loads finish. For a day in March, start is 1 March 00:00:00 and end is 31 March
        // 23:59:59, one second before April.
        var now = DateTime.Now;
        var firstDayOfMonth = new DateTime(now.Year, now.Month, 1);
        var lastDayOfMonth = firstDayOfMonth
            .AddMonths(1)
            .AddSeconds(-1);
        startDateTimePicker.Date = firstDayOfMonth;
        endDateTimePicker.Date = lastDayOfMonth;

        // The stored setting falls back to the host app's default URL, which is put into the
        // localized text at its __service_url__ placeholder.
        string sService_Url = GlobalSettings.Get("service_url", HostApp.Url("https://service.example/custom-reports"));
        Labelcustomized_report_service.Text = LocalizationService.Get("customized_report_service").Replace("__service_url__", sService_Url);
    }

    private async Task<string> LoadReportsAsync()
    {
        try
        {
            // The token is escaped because it is sent as a query string value.
            var encodedToken = Uri.EscapeDataString(AppShell.jwt_token);
            var url = $"{HostApp.Url("https://reports.example/api/get_reports.php")}?token={encodedToken}";
            var json = await _httpClient.GetStringAsync(url);
#pragma warning disable
            var reports = JsonSerializer.Deserialize<List<ReportItem>>(json);
#pragma warning restore

            // The collection is refilled on the main thread because bindings update the UI from
            // it; this method returns before that callback runs.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                AllReports.Clear();
                foreach (var r in reports)
                    AllReports.Add(r);
            });
        }
        catch (Exception ex)
        {
            // Failures are returned as text instead of thrown, so OnAppearing can show them
            // together with the other loaders' errors.
            return $"Failed to load reports: {ex.Message}";
        }

        return string.Empty;
    }

    private void OnReportSelected(object sender, EventArgs e)
    {
        // The cast gives null when nothing or something other than a ReportItem is selected, and
        // the fallback then gives an empty item with Id 0.
        selectedReport = reportComboBox.SelectedItem as ReportItem ?? new ReportItem();

        // Hide the filter panels
        DateRangePanel.IsVisible = false;
        AssetPickerPanel.IsVisible = false;
        ClientPickerPanel.IsVisible = false;
        RentalPickerPanel.IsVisible = false;

        // A report without a RequiredField list keeps all filter panels hidden.
        if (selectedReport == null || selectedReport.RequiredField == null)
            return;

        // Show panels only if their corresponding Required_Field exists
        foreach (var field in selectedReport.RequiredField)
        {
            // Unknown field names are ignored; for example, ["date_range","client_id"] shows only
            // the date and client panels. Hiding a panel does not clear its stored selection, and
            // Report still sends it.
            switch (field)
            {
                case "date_range":
                    DateRangePanel.IsVisible = true;
                    break;
                case "asset_id":
                    AssetPickerPanel.IsVisible = true;
                    break;
                case "client_id":
                    ClientPickerPanel.IsVisible = true;
                    break;
                case "rental_id":
                    RentalPickerPanel.IsVisible = true;
                    break;
            }
        }
    }

    private void OnAssetSelected(object sender, EventArgs e)
    {
        selectedAsset = assetComboBox.SelectedItem as AssetModel;
    }

    private void OnClientSelected(object sender, EventArgs e)
    {
        selectedClient = clientComboBox.SelectedItem as ClientModel;
    }
    private void OnEmailCancelClicked(object sender, EventArgs e)
    {
        PopupEmail.IsOpen = false;
    }

    /// <summary>
    /// The recipient check and the address check are separate, so a ticked box passes as long as
    /// either address field is not blank.
    /// </summary>
    private async void OnEmailSendClicked(object sender, EventArgs e)
    {
        bool sendToClient = ClientEmailCheck.IsChecked;
        bool sendToSelf = YourEmailCheck.IsChecked;

        if (!sendToClient && !sendToSelf)
        {
            SharedPopup.Show("Please select at least one email recipient.", true);
            return;
        }

        if (string.IsNullOrWhiteSpace(ClientEmail.Text) && string.IsNullOrWhiteSpace(YourEmail.Text))
        {
            SharedPopup.Show("Please enter at least one email address.", true);
            return;
        }
        // "1" puts Report into email mode, which sends the recipients and skips the viewer.
        await Report("1");
    }

    private void OnRentalSelected(object sender, EventArgs e)
    {
        selectedRental = rentalComboBox.SelectedItem as RentalModel;
    }

    private void OnMailClicked(object sender, EventArgs e)
    {
        // Id 0 is the no-report-chosen value set in the constructor and in OnReportSelected.
        if (selectedReport.Id == 0)
        {
            SharedPopup.Show("Please select a report first.", true);
            return;
        }

        // The client address is filled in only when the report uses a client; the user's own
        // address always comes from the login email.
        if (ClientPickerPanel.IsVisible)
            ClientEmail.Text = selectedClient?.Email ?? "";

        YourEmail.Text = MainPage.sLoginEmail;

        PopupEmail.IsOpen = true;
    }

    private async void OnViewClicked(object sender, EventArgs e)
    {
        if (selectedReport.Id == 0)
        {
            SharedPopup.Show("Please select a report first.", true);
            return;
        }
        // Viewing needs a balance of at least 1 credit; the email path does not check it.
        if (MenuPage.icurrentBalance < 1)
        {
            SharedPopup.Show("You need to have at least 1 credit to view this report.", true);
            return;
        }

        await Report();
    }

    /// <summary>
    /// is_email is "" for viewing or "1" for emailing; the report's Api value names the PHP
    /// endpoint that is called.
    /// </summary>
    private async Task Report(string is_email = "")
    {
        if(String.IsNullOrWhiteSpace(selectedReport.Api))
        {
            SharedPopup.Show($"{selectedReport.Name} - No API available as of the moment", true);
            return;   
        }

        string sIs_Email = "";
        // The recipient parameters are added only in email mode. An unticked recipient or null entry
        // text is sent as empty.
        if (is_email == "1")
            sIs_Email = "&client_email=" + Uri.EscapeDataString(ClientEmailCheck.IsChecked ? ClientEmail.Text ?? "" : "") + "&your_email=" + Uri.EscapeDataString(YourEmailCheck.IsChecked ? YourEmail.Text ?? "" : "");

        // The dates use 24-hour time without a leading zero on the hour, so midnight on the first
        // of a month becomes "yyyy-MM-01 0:00:00" before escaping.
        var start = Uri.EscapeDataString(startDateTimePicker.Date.Value.ToString("yyyy-MM-dd H:mm:ss"));
        var end = Uri.EscapeDataString(endDateTimePicker.Date.Value.ToString("yyyy-MM-dd H:mm:ss"));
        var rental_id = selectedRental?.Id.ToString() ?? "";
        var client_id = selectedClient?.Id.ToString() ?? "";
        var asset_id = selectedAsset?.Id.ToString() ?? "";
        string encodedToken = Uri.EscapeDataString(AppShell.jwt_token);

        // The email popup closes before the request so the busy indicator is not covered.
        PopupEmail.IsOpen = false;
        BusyIndicator.Show(true);

        try
        {
            var reportName = Uri.EscapeDataString(selectedReport.Name ?? "");
            // Every filter is always sent, empty when not chosen, and the server decides which
            // ones it uses.
            var reportUrl = $"{HostApp.Url("https://reports.example/api/")}{selectedReport.Api}.php?token={encodedToken}&start={start}&end={end}&report_category={selectedReport.Id}&client_id={client_id}&asset_id={asset_id}&rental_id={rental_id}&is_email={is_email}&reportname={reportName}{sIs_Email}";
            var response = await _httpClient.GetStringAsync(reportUrl);
            var deserialized = JsonSerializer.Deserialize<ReportPdfResponse>(response);

            // The server reports failure through the Success flag and an Error text rather than an
            // HTTP error.
            if (!deserialized.Success)
            {
                // Handle the error from PHP
                var sError = deserialized?.Error;
                SharedPopup.Show(sError, true);
                BusyIndicator.Show(false);
                return;
            }

            // In email mode a success ends here, and no PDF is shown.
            if (is_email == "1")
            {
                SharedPopup.Show("Email successfully sent!");
                BusyIndicator.Show(false);
                return;
            }

            // File is a name relative to the reports folder on the host.
            string pdfurl = HostApp.Url("https://reports.example/api/reports/") + deserialized.File;

            if (deserialized != null && deserialized.Success && !string.IsNullOrWhiteSpace(deserialized.File))
            {
                // The selection UI is hidden first, then the viewer source is set and the viewer
                // shown on the main thread.
                Hide_main_ui();
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    pdfViewer1.Source = pdfurl;
                    BusyIndicator.Show(false);
                    GridPdfViewer.IsVisible = true;
                });
            }
            else
            {
                SharedPopup.Show("Report PDF is not available or failed to generate.", true);
            }
        }
        catch (Exception ex)
        {
            BusyIndicator.Show(false);
            SharedPopup.Show($"Something went wrong while loading the report.\n{ex.Message}", true);
            return;
        }

        // Reached after the viewer callback is queued or after the missing-PDF popup, so the
        // indicator may be hidden before the callback runs.
        BusyIndicator.Show(false);
    }

    /// <summary>
    /// Returns from the PDF viewer to the report selection layout.
    /// </summary>
    private void OnBackClicked(object sender, EventArgs e)
    {
        Show_main_ui();
    }
    private async void OnDashboardClicked(object sender, EventArgs e)
    {
        await Shell.Current.GoToAsync("///menu");
    }

    /// <summary>
    /// Undoes Hide_main_ui and also hides the viewer grid.
    /// </summary>
    void Show_main_ui()
    {
        ScrollViewReportSelection.IsVisible = true;
        StackLayoutServiceMessage.IsVisible = true;
        GridPdfViewer.IsVisible = false;
        StackLayoutView.IsVisible = true;
        StackLayoutBack.IsVisible = false;
    }
    /// <summary>
    /// Leaves the viewer grid alone because Report shows it only after the PDF source is set.
    /// </summary>
    void Hide_main_ui()
    {
        ScrollViewReportSelection.IsVisible = false;
        StackLayoutServiceMessage.IsVisible = false;
        StackLayoutView.IsVisible = false;
        StackLayoutBack.IsVisible = true;
    }

    /// <summary>
    /// Hover effect for images that use this handler; the exit handler scales back over the same
    /// 100 ms.
    /// </summary>
    private async void OnPointerEntered(object sender, PointerEventArgs e)
    {
        if (sender is Image img)
        {
            // Scale up slightly (20%)
            await img.ScaleTo(1.2, 100, Easing.CubicOut);
        }
    }

    private async void OnPointerExited(object sender, PointerEventArgs e)
    {
        if (sender is Image img)
        {
            // Return to normal size
            await img.ScaleTo(1.0, 100, Easing.CubicIn);
        }
    }
}
