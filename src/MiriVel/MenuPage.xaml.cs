/*
 * Runs the main dashboard: menu tiles that check access before routing, a credit top-up popup, a
 * credit balance readout and an insights panel of rental, expense and income figures. Each time
 * the page appears it resets the insight offsets and arrows, localizes the labels, and starts the
 * balance and insight requests without awaiting them, so the two run side by side. Both requests
 * build API URLs from ApiBaseUrl, the logged-in account number and the escaped JWT token. Swipes
 * change the month and day offsets and hand them to LoadInsightsForOffset, and they are ignored
 * while isLoadingGetTodaysInsightAsync is true.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Telerik.Licensing;

namespace MIRIVEL;

public partial class MenuPage : ContentPage
{
    /// <summary>
    /// Computed once per app run through HostApp.Url, and every endpoint URL here is this base plus
    /// a PHP file name and query string.
    /// </summary>
    static readonly string ApiBaseUrl = HostApp.Url("https://api.rentals.example/api/");

    /// <summary>
    /// Minimum top-up amount, read once in the constructor with a default of 500. It fills both the
    /// popup message and the prefilled amount.
    /// </summary>
    int topUpCredits;
    /// <summary>
    /// Month offset for the insights panel, where 0 is the current month. A right swipe lowers it
    /// with no floor, and a left swipe raises it but never above 0.
    /// </summary>
    int currentMonthOffset;
    /// <summary>
    /// Day offset passed with the second insight load, reset to 0 on every swipe and every time the
    /// page appears.
    /// </summary>
    int currentDayOffset;
    /// <summary>
    /// True while GetTodaysInsightAsync is running, and both swipe handlers return early while it
    /// is set.
    /// </summary>
    bool isLoadingGetTodaysInsightAsync;
    int payment_switch_counter;
    bool IsAdsLoading;
    string image_guid = string.Empty;
    /// <summary>
    /// Shared client used only by CheckPaymentStatusAsync; CheckBalance and GetTodaysInsightAsync
    /// each create their own.
    /// </summary>
    readonly HttpClient _client = new HttpClient();

    public MenuPage()
    {
        InitializeComponent();

        // Binds the page to itself so XAML bindings resolve against this page's members.
        BindingContext = this;

        topUpCredits = GlobalSettings.Get<int>("credit_minumum_checkout", 500);

        // The four gain labels use the Telerik icon font because their text begins with the icon
        // characters set in GetTodaysInsightAsync.
        ActiveRentalGain.FontFamily = "TelerikFont";
        ExpenseThisMonthGain.FontFamily = "TelerikFont";
        IncomeThisMonthGain.FontFamily = "TelerikFont";
        IncomeTodayGain.FontFamily = "TelerikFont";
    }

    /// <summary>
    /// Returning true stops the platform's default back action; the page routes to the absolute
    /// menu route instead.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        HandleBackNavigation();

        return true;
    }


    async Task HandleBackNavigation()
    {
        await Shell.Current.GoToAsync("///menu");

    }

    /// <summary>
    /// Runs on every appearance, so the panel always returns to the current month and day, with the
    /// month right arrow hidden and the day left arrow shown.
    /// </summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();

        RightArrow.IsVisible = false;
        currentMonthOffset = 0;

        // Cleared here and set again at once by GetTodaysInsightAsync at the end of this method.
        isLoadingGetTodaysInsightAsync = false;
        RightArrowIncomeToday.IsVisible = false;
        LeftArrowIncomeToday.IsVisible = true;
        currentDayOffset = 0;

        LoadUI();

        // CheckBalance is async void and GetTodaysInsightAsync is not awaited, so both requests
        // run while the page finishes appearing.
        CheckBalance();

        GetTodaysInsightAsync();
    }

    void LoadUI()
    {
        LabelRentals.Text = Lang.Get("dashboard_icon_rentals");
        LabelInvoicing.Text = Lang.Get("dashboard_icon_invoicing");
        LabelBooking.Text = Lang.Get("dashboard_icon_booking");
        LabelAssets.Text = Lang.Get("dashboard_icon_assests");
        LabelMapView.Text = Lang.Get("dashboard_icon_mapview");
        LabelTasks.Text = Lang.Get("dashboard_icon_tasks");
        LabelClients.Text = Lang.Get("dashboard_icon_clients");
        LabelSettings.Text = Lang.Get("dashboard_icon_settings");
        LabelUsers.Text = Lang.Get("dashboard_icon_users");
        LabelAddMoney.Text = Lang.Get("dashboard_icon_addmoney");
        LabelHelp.Text = Lang.Get("dashboard_icon_help");
        // The logout tile shows the logged-in username on a second line.
        LabelLogout.Text = Lang.Get("dashboard_icon_logout") + "\n" + MainPage.sLoginUsername;

        LabelActiveRental.Text = Lang.Get("insights_active_rental");
        LabelIncomeToday.Text = Lang.Get("insights_income_today");
        LabelExpenseThisMonth.Text = Lang.Get("insights_expense_this_month");
        LabelIncomeThisMonth.Text = Lang.Get("insights_income_this_month");

        LabelCreditBalance.Text = Lang.Get("available_credits");
        LabelTodayInsights.Text = Lang.Get("insights_today");
    }

    /// <summary>
    /// Every gated tile follows this rule: any non-empty sLoginIsAdmin passes, and otherwise the
    /// module key must be in allowedAccess.
    /// </summary>
    private async void OnRentalsTapped(object? sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(MainPage.sLoginIsAdmin) && !MainPage.allowedAccess.Contains("rentals"))
        {
            SharedPopup.Show("You do not have access to Rentals. Please contact your administrator.", true);
            return;
        }

        await Shell.Current.GoToAsync("///rentals");
    }

    private async void OnAssetsTapped(object? sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(MainPage.sLoginIsAdmin) && !MainPage.allowedAccess.Contains("assets"))
        {
            SharedPopup.Show("You do not have access to Assets. Please contact your administrator.", true);
            return;
        }

        await Shell.Current.GoToAsync("///assets");
    }

    private async void OnClientsTapped(object? sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(MainPage.sLoginIsAdmin) && !MainPage.allowedAccess.Contains("clients"))
        {
            SharedPopup.Show("You do not have access to Clients. Please contact your administrator.", true);
            return;
        }

        await Shell.Current.GoToAsync("///clients");
    }

    private async void OnLogoutTapped(object? sender, EventArgs e)
    {
        // Clears the three stored Google values to empty strings before returning to the main
        // route; the key names must match whatever reads them.
        Preferences.Set("GoogleCode", "");
        Preferences.Set("GoogleEmail", "");
        Preferences.Set("GoogleAccoutNumber", "");

        await Shell.Current.GoToAsync("///main");
    }

    private async void OnMapViewTapped(object? sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(MainPage.sLoginIsAdmin) && !MainPage.allowedAccess.Contains("mapview"))
        {
            SharedPopup.Show("You do not have access to Map View. Please contact your administrator.", true);
            return;
        }

        await Shell.Current.GoToAsync("///mapview");
    }

    private async void OnReportsTapped(object? sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(MainPage.sLoginIsAdmin) && !MainPage.allowedAccess.Contains("reports"))
        {
            SharedPopup.Show("You do not have access to Reports. Please contact your administrator.", true);
            return;
        }

        await Shell.Current.GoToAsync("///reports");
    }

    private async void OnSettingsTapped(object? sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(MainPage.sLoginIsAdmin) && !MainPage.allowedAccess.Contains("settings"))
        {
            SharedPopup.Show("You do not have access to Settings. Please contact your administrator.", true);
            return;
        }

        await Shell.Current.GoToAsync("///settings");
    }

    private async void OnTasksTapped(object? sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(MainPage.sLoginIsAdmin) && !MainPage.allowedAccess.Contains("tasks"))
        {
            SharedPopup.Show("You do not have access to Tasks. Please contact your administrator.", true);
            return;
        }

        await Shell.Current.GoToAsync("///tasks");
    }

    private async void OnBookingsTapped(object? sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(MainPage.sLoginIsAdmin) && !MainPage.allowedAccess.Contains("reservations"))
        {
            SharedPopup.Show("You do not have access to Reservations. Please contact your administrator.", true);
            return;
        }

        await Shell.Current.GoToAsync("///reservations");
    }

    private async void OnUsersTapped(object? sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(MainPage.sLoginIsAdmin) && !MainPage.allowedAccess.Contains("users"))
        {
            SharedPopup.Show("You do not have access to Users. Please contact your administrator.", true);
            return;
        }

        await Shell.Current.GoToAsync("///users");
    }

    // Recharge
    private void OnAddCreditsTapped(object? sender, EventArgs e)
    {
        AddCreditPopup.IsOpen = true;
        // Swaps the __Minimum__ placeholder in the localized message for the minimum, so with the
        // default of 500 the message shows 500.
        MessageLabel.Text = Lang.Get("add_credit_message").Replace("__Minimum__", $"{topUpCredits}");

        Amount.Text = $"{topUpCredits}";
        Amount.Focus();
    }

    private async void OnContinueClicked(object? sender, EventArgs e)
    {
        payment_switch_counter++;

        // Counts each Continue press, then hands off to open_paymongo with 0.
        await open_paymongo(0);
    }

    /// <summary>
    /// Property names are lowercase and underscored to match the JSON keys exactly, because the
    /// Deserialize call in CheckPaymentStatusAsync uses default, case-sensitive options.
    /// </summary>
    class PaymentStatusResponse
    {
        public string? status { get; set; } // success | pending | error
        public string? message { get; set; }
        public int? new_credit_balance { get; set; }
        public int? transaction_id { get; set; }
    }

    /// <summary>
    /// Fetches payment status from url with the shared client and reacts by status. On success it
    /// refreshes the balance. On pending it offers Verify, which calls this method again with the
    /// same url and token, so each retry is a fresh request. Any other status shows an error. The
    /// busy indicator is hidden on every exit path, including both catch blocks.
    /// </summary>
    private async Task CheckPaymentStatusAsync(string url, CancellationToken ct = default)
    {
        try
        {
            BusyIndicator.Show(true);

            var response = await _client.GetAsync(url, ct);
            if (!response.IsSuccessStatusCode)
            {
                SharedPopup.Show($"Server error: {(int)response.StatusCode} {response.ReasonPhrase}", false);

                BusyIndicator.Show(false);

                return;
            }

            var json = await response.Content.ReadAsStringAsync(ct);
            var result = JsonSerializer.Deserialize<PaymentStatusResponse>(json);

            // Hidden before the status is handled, so it is off while the pending prompt waits and
            // the recursive call can show it again.
            BusyIndicator.Show(false);

            if (result == null)
            {
                SharedPopup.Show("Invalid server response.", false);
                return;
            }

            switch (result.status)
            {
                case "success":
                    CheckBalance();
                    SharedPopup.Show("Payment Successful: " + result.message, false);
                    break;

                case "pending":
                    // Prompt user if they want to check again
                    await YesNoPopup.ShowAsync("Payment pending: " + result.message,
                                                "Verify",
                                                "Cancel",
                                                onContinue: async () =>
                                                {
                                                    await CheckPaymentStatusAsync(url, ct);
                                                }, 190);

                    break;

                default:
                    // Covers "error", any unexpected value and a missing status. A null message
                    // falls back to the generic text.
                    SharedPopup.Show("Payment Error: " + (result.message ?? "Unknown error."), false);
                    break;
            }
        }
        catch (OperationCanceledException)
        {
            // user canceled or app closed; ignore quietly
            BusyIndicator.Show(false);
        }
        catch (Exception ex)
        {
            BusyIndicator.Show(false);
            SharedPopup.Show("Payment status error: " + ex.Message, false);
        }
    }


    private void OnCancelClicked(object? sender, EventArgs e)
    {
        AddCreditPopup.IsOpen = false;
    }

    /// <summary>
    /// Last balance read by CheckBalance, public and static so it can be read without this page
    /// instance. It stays 0 until a request succeeds.
    /// </summary>
    public static int icurrentBalance = 0;

    /// <summary>
    /// Async void, so callers cannot await it and failures surface only as popups. A success body
    /// must be a bare JSON integer. An error body is searched for an "error" property, with a
    /// generic message if none is found. Ads are shown only after a successful read.
    /// </summary>
    private async void CheckBalance()
    {
        try
        {
            var client = new HttpClient();

            // Escaped so the token travels as a single query-string value.
            string token = Uri.EscapeDataString(AppShell.jwt_token);
            string account = MainPage.sLoginAccountNumber;

            string url = $"{ApiBaseUrl}credit_balance.php?account={account}&token={token}";

            var response = await client.GetAsync(url);
            if (!response.IsSuccessStatusCode)
            {
                var errorContent = await response.Content.ReadAsStringAsync();

                // An empty body deserializes to null, so serverError falls back to the generic
                // text. A body that is not JSON throws and lands in the catch below.
                dynamic err = Newtonsoft.Json.JsonConvert.DeserializeObject<object>(errorContent);
                string serverError = err?.error;

                // Fall back to something generic if server error is missing
                if (string.IsNullOrEmpty(serverError))
                    serverError = "An unknown error occurred while checking credit balance.";

                SharedPopup.Show(serverError, true);
                return;
            }

            var json = await response.Content.ReadAsStringAsync();

            // Only a bare integer parses. A decimal or an object body throws and reaches the
            // generic failure popup.
            icurrentBalance = JsonSerializer.Deserialize<int>(json);
            // N2 gives two decimals with culture grouping, so 1250 shows as 1,250.00 under en-US
            // formatting.
            CreditBalance.Text = $"{icurrentBalance:N2}";

            // show ads
            ShowAds();
        }
        catch (Exception)
        {
            SharedPopup.Show("Failed to check credit balance. Please try again later.", true);
        }
    }

    private async void OnImageTappedApkDownload(object? sender, EventArgs e)
    {
        Guid guid = Guid.NewGuid();
        // The GUID is generated on every tap but appears only in the fallback URL, used when the
        // setting is absent.
        Uri uri = new Uri(GlobalSettings.Get<string>("app_download_url_windows", $"https://downloads.example/download/setup.zip?guid={guid}"));
        
        await Microsoft.Maui.ApplicationModel.Launcher.Default.OpenAsync(uri);
    }


    private async void OnHelpTapped(object? sender, EventArgs e)
    {
        Uri uri = new Uri(GlobalSettings.Get<string>("help_url", "https://help.example/support"));

        await Microsoft.Maui.ApplicationModel.Launcher.Default.OpenAsync(uri);
    }

    bool isfirstload;
    /// <summary>
    /// Loads insights for date, or for today when date is empty. When day_only is 0 it refreshes
    /// all four cards; otherwise it refreshes only income today and its gain. A failed HTTP status
    /// leaves the labels as they were, and exceptions are swallowed. Each percent change follows
    /// one rule: positive shows green with the up icon, zero hides the gain label, and negative
    /// shows red with the down icon and the minus sign removed.
    /// </summary>
    public async Task GetTodaysInsightAsync(string date = "", int day_only = 0)
    {
        isLoadingGetTodaysInsightAsync = true;

        try
        {
            // Uses the device's local date in yyyy-MM-dd form.
            if (String.IsNullOrEmpty(date))
                date = DateTime.Now.ToString("yyyy-MM-dd");

            var client = new HttpClient();

            string token = Uri.EscapeDataString(AppShell.jwt_token);
            string account = MainPage.sLoginAccountNumber;

            string url = $"{ApiBaseUrl}todays_insight.php?account={account}&token={token}&date={date}&day_only={day_only}";

            var response = await client.GetAsync(url);


            if (response.IsSuccessStatusCode)
            {
                var json = await response.Content.ReadAsStringAsync();
                // Case-insensitive matching lets the JSON keys bind to the response properties
                // whatever their casing.
                var result = System.Text.Json.JsonSerializer.Deserialize<TodaysInsightResponse>(
                    json,
                    new System.Text.Json.JsonSerializerOptions
                    {
                        PropertyNameCaseInsensitive = true
                    }
                );

                if (result != null)
                {
                    // Shown again first because a zero change in an earlier call may have hidden
                    // them.
                    ActiveRentalGain.IsVisible = true;
                    ExpenseThisMonthGain.IsVisible = true;
                    IncomeThisMonthGain.IsVisible = true;
                    IncomeTodayGain.IsVisible = true;

                    // Cleared on every call because income today is refreshed in both modes; the
                    // other three are cleared only when day_only is 0.
                    IncomeTodayGain.Text = "";

                    if (day_only == 0)
                    {
                        ActiveRentalGain.Text = "";
                        ExpenseThisMonthGain.Text = "";
                        IncomeThisMonthGain.Text = "";

                        ActiveRental.Text = result.Active_Rental.ToString();
                        ExpenseThisMonth.Text = result.Expense_This_Month.ToString("N2");
                        IncomeThisMonth.Text = result.Income_This_Month.ToString("N2");

                        if (result.Active_Rental_Pct_Change > 0)
                        {
                            ActiveRentalGain.TextColor = Colors.Green;
                            ActiveRentalGain.Text = "\xE811 " + result.Active_Rental_Pct_Change.ToString("N2") + "%";
                        }
                        else if (result.Active_Rental_Pct_Change == 0)
                        {
                            ActiveRentalGain.IsVisible = false;
                        }
                        else
                        {
                            ActiveRentalGain.TextColor = Colors.Red;
                            // The minus sign is removed because the red color and down icon
                            // already show the direction, so -3.456 becomes "3.46%".
                            ActiveRentalGain.Text = "\xE80D " + result.Active_Rental_Pct_Change.ToString("N2").Replace("-", "") + "%";
                        }

                        if (result.Expense_Month_Pct_Change > 0)
                        {
                            ExpenseThisMonthGain.TextColor = Colors.Green;
                            ExpenseThisMonthGain.Text = "\xE811 " + result.Expense_Month_Pct_Change.ToString("N2") + "%";
                        }
                        else if (result.Expense_Month_Pct_Change == 0)
                        {
                            ExpenseThisMonthGain.IsVisible = false;
                        }
                        else
                        {
                            ExpenseThisMonthGain.TextColor = Colors.Red;
                            ExpenseThisMonthGain.Text = "\xE80D " + result.Expense_Month_Pct_Change.ToString("N2").Replace("-", "") + "%";
                        }

                        if (result.Income_Month_Pct_Change > 0)
                        {
                            IncomeThisMonthGain.TextColor = Colors.Green;
                            IncomeThisMonthGain.Text = "\xE811 " + result.Income_Month_Pct_Change.ToString("N2") + "%";
                        }
                        else if (result.Income_Month_Pct_Change == 0)
                        {
                            IncomeThisMonthGain.IsVisible = false;
                        }
                        else
                        {
                            IncomeThisMonthGain.TextColor = Colors.Red;
                            IncomeThisMonthGain.Text = "\xE80D " + result.Income_Month_Pct_Change.ToString("N2").Replace("-", "") + "%";
                        }
                    }

                    IncomeToday.Text = result.Income_This_Today.ToString("N2");

                    if (result.Income_Today_Pct_Change > 0)
                    {
                        IncomeTodayGain.TextColor = Colors.Green;
                        IncomeTodayGain.Text = "\xE811 " + result.Income_Today_Pct_Change.ToString("N2") + "%";
                    }
                    else if (result.Income_Today_Pct_Change == 0)
                    {
                        IncomeTodayGain.IsVisible = false;
                    }
                    else
                    {
                        IncomeTodayGain.TextColor = Colors.Red;
                        IncomeTodayGain.Text = "\xE80D " + result.Income_Today_Pct_Change.ToString("N2").Replace("-", "") + "%";
                    }
                }
                else
                {
                    // Reached when the body is the literal null; it zeroes all four values
                    // whatever day_only is.
                    ActiveRental.Text = "0";
                    ExpenseThisMonth.Text = "0.00";
                    IncomeThisMonth.Text = "0.00";
                    IncomeToday.Text = "0.00";
                }
            }

        }
        catch (Exception)
        {
        }

        // Reset after the try/catch so a failed or thrown request cannot leave the swipes blocked.
        isLoadingGetTodaysInsightAsync = false;
    }

    /// <summary>
    /// Moves back toward the current month, for example from -2 to -1. It does nothing at 0 or
    /// during a load. Reaching 0 hides the right arrow and restores the current-period labels. The
    /// day view then resets to offset 0 with only its right arrow shown. The month load is awaited,
    /// and the day load, passed 1 as its extra argument, starts unawaited after it.
    /// </summary>
    private async void OnInsightsSwipeLeft(object? sender, EventArgs e)
    {
        if (isLoadingGetTodaysInsightAsync || currentMonthOffset >= 0)
            return;

        currentMonthOffset++;

        if (currentMonthOffset == 0)
        {
            RightArrow.IsVisible = false;

            LabelExpenseThisMonth.Text = Lang.Get("insights_expense_this_month");
            LabelIncomeThisMonth.Text = Lang.Get("insights_income_this_month");
            LabelTodayInsights.Text = Lang.Get("insights_today");
        }

        currentDayOffset = 0;
        RightArrowIncomeToday.IsVisible = true;
        LeftArrowIncomeToday.IsVisible = false;

        await LoadInsightsForOffset(currentMonthOffset);
        LoadInsightsForOffset(currentDayOffset, 1);
    }

    /// <summary>
    /// Moves one month further back with no lower limit. It shows the right arrow so the user can
    /// swipe back, and resets the day arrows and offset the same way as a left swipe.
    /// </summary>
    private async void OnInsightsSwipeRight(object? sender, EventArgs e)
    {
        if (isLoadingGetTodaysInsightAsync)
            return;

        currentDayOffset = 0;
        RightArrow.IsVisible = true;
        RightArrowIncomeToday.IsVisible = true;
        LeftArrowIncomeToday.IsVisible = false;

        currentMonthOffset--;
        // Awaited so the month load finishes before the unawaited day load starts.
        await LoadInsightsForOffset(currentMonthOffset);
        LoadInsightsForOffset(currentDayOffset, 1);
    }
}
