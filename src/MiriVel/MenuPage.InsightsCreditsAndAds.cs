using System.Diagnostics; // For Debug.WriteLine
using System.Globalization; // For CultureInfo
using Telerik.Maui.Controls;
using Microsoft.Maui.Controls; // For ContentPage, Grid, Label, Button, Image
using Microsoft.Maui.Graphics; // For Color
using Microsoft.Maui.ApplicationModel; // For MainThread (if still needed for other DisplayAlert)
using Microsoft.Maui.Layouts; // For AbsoluteLayoutFlags (if used by other elements like BannerView, but not strictly needed for BoxView anymore)
using System.Net.Http; // Required for HttpClient
using System.Net.Http.Json; // Required for GetFromJsonAsync extension method
using System.Text.Json; // Required for JsonSerializerOptions and deserialization
using System.Collections.ObjectModel; // Required for ObservableCollection
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using System.ComponentModel; // Required for PropertyChanged events
using System; // For Action, Func
using System.Threading.Tasks; // For Task
using System.Linq; // For LINQ methods like Sum()
namespace MIRIVEL;

public partial class MenuPage : ContentPage
{
    /// <summary>
    /// Moves forward one day. The last reachable offset is the month's length minus one, or today
    /// minus one in the current month, because offset 0 is the 1st.
    /// </summary>
    private void OnInsightsDaySwipeLeft(object sender, EventArgs e)
    {
        if (isLoadingGetTodaysInsightAsync)
            return; // Skip if already loading

        var firstOfMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(currentMonthOffset);
        int daysInMonth;
        // Example: a past 30-day month caps the offset at 29; in the current month on the 12th it
        // caps at 11.
        if (currentMonthOffset != 0)
            daysInMonth = DateTime.DaysInMonth(firstOfMonth.Year, firstOfMonth.Month) - 1; // Total days in that month
        else
            daysInMonth = DateTime.Now.Day - 1; // Only up to today's day for the current month


        if (currentDayOffset >= daysInMonth)
            return; // Already at the last available day

        currentDayOffset++;
        LeftArrowIncomeToday.IsVisible = currentDayOffset > 0;
        RightArrowIncomeToday.IsVisible = currentDayOffset < daysInMonth;
        LoadInsightsForOffset(currentDayOffset, 1);
    }

    private void OnInsightsDaySwipeRight(object sender, EventArgs e)
    {
        if (isLoadingGetTodaysInsightAsync)
            return; // Skip if already loading

        // In the current month an offset of 0 is treated as today, so the first backward step from
        // a fresh page lands on yesterday and not on the 1st.
        if (currentMonthOffset == 0 && currentDayOffset==0)
            currentDayOffset = DateTime.Now.Day - 1; // Reset to today's day if at current month and day offset is 0 fix day offset not current on every form launch
        if (currentDayOffset <= 0)
            return; // Already at the first day of the month
        currentDayOffset--;
      
        var firstOfMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(currentMonthOffset);
        int daysInMonth;
        // This count is not reduced by one like the swipe-left bound, so the right arrow checks
        // currentDayOffset+1 against it; both give the same last offset.
        if (currentMonthOffset != 0)
            daysInMonth = DateTime.DaysInMonth(firstOfMonth.Year, firstOfMonth.Month); // Total days in that month
        else
            daysInMonth = DateTime.Now.Day; // Only up to today's day for the current month

        LeftArrowIncomeToday.IsVisible = currentDayOffset > 0;
        RightArrowIncomeToday.IsVisible = currentDayOffset+1 < daysInMonth;

        LoadInsightsForOffset(currentDayOffset, 1);
    }


    /// <summary>
    /// With day_only 0 the offset counts months from now; otherwise it counts days from the 1st of
    /// the month chosen by currentMonthOffset.
    /// </summary>
    private async Task LoadInsightsForOffset(int offset, int day_only = 0)
    {
        var now = DateTime.Now;
        string monthDate = "";
        DateTime target;
        if (day_only == 0)
        {
            target = now.AddMonths(offset);
            monthDate = target.ToString("yyyy-MM") + "-01";
            if (offset != 0)
            {
                LabelExpenseThisMonth.Text = Lang.Get("insights_expense_set_month").Replace("__Month__", "");
                LabelIncomeThisMonth.Text = Lang.Get("insights_income_set_month").Replace("__Month__", "");
                LabelTodayInsights.Text = Lang.Get("insights_today_set").Replace("__Month__", target.ToString("MMMM yyyy")); ;
            }
            else
            {
                // An empty monthDate stands for the current month, unlike the explicit
                // "yyyy-MM-01" sent for other months.
                monthDate = "";
            }
        }
        else
        {
            var firstOfMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(currentMonthOffset);
            // Example: offset 4 in the current month gives the 5th, shown as "Day 05".
            target = firstOfMonth.AddDays(offset);
            monthDate = target.ToString("yyyy-MM-dd"); // Specific day for insights
            LabelIncomeToday.Text = Lang.Get("insights_today_income_set").Replace("__Day__", "Day " + target.ToString("dd"));
        }

        // Display in UI
        await GetTodaysInsightAsync(monthDate, day_only);
    }

    private async void OnPointerEntered(object sender, PointerEventArgs e)
    {
        if (sender is Image img)
        {
            await img.ScaleTo(1.2, 100, Easing.CubicOut);
        }
    }

    private async void OnPointerExited(object sender, PointerEventArgs e)
    {
        if (sender is Image img)
        {
            await img.ScaleTo(1.0, 100, Easing.CubicIn);
        }
    }
    private async void OnCreditCardClicked(object? sender, EventArgs e)
    {
        payment_switch_counter++;
        AddCreditPopup.IsOpen = false;

        // Whole dollars are 50 credits each, rounded down: 275 credits show as $5. Amount.Text
        // that is not numeric counts as 0 credits here.
        double.TryParse(Amount.Text, out double credits);
        double credit_to_amount = Math.Floor(credits / 50);

        await YesNoPopup.ShowAsync($"You entered {Amount.Text} credits, which is equivalent to ${credit_to_amount} USD. Tap Continue to pay with credit card thru Paymongo.\n\n", "Continue", "Cancel",
            async () =>
            {
                await open_paymongo(1);
            }, 250
        );
    }

    private async Task open_paymongo(int credit_card_only=0)
    {
        // Amounts below topUpCredits, or not a whole number, are reset to the minimum and
        // refocused, and no payment page opens.
        if (!long.TryParse(Amount.Text, out long amount) || amount < topUpCredits)
        {
            Amount.Text = $"{topUpCredits}";
            Amount.Focus();
            return;
        }



        AddCreditPopup.IsOpen = false;
        // The token is escaped because it travels in a query string.
        string encodedJwt = System.Uri.EscapeDataString(AppShell.jwt_token);
        string phone = MainPage.sLoginAccountNumber;
        string AMOUNT = Amount.Text;
        // payment_switch_counter is raised on each card choice and sent with the link, so every
        // card attempt carries a different value.
        string paymentLink = $"{Config.BASE_URL}pg.php?a=s&amt={AMOUNT}&account={phone}&token={encodedJwt}&credit_card_only={credit_card_only}&payment_switch_counter={payment_switch_counter}";
        string paymentStatusUrl = $"{Config.BASE_URL}pg.php?a=p&amt={AMOUNT}&account={phone}&token={encodedJwt}";

        await Launcher.Default.OpenAsync(new Uri(paymentLink));

        // Status is checked only when the user taps the popup button after returning from the
        // browser, not when the browser closes.
        SharedPopup.Show("Thank you for updating your credits!", false,
           async () =>
           {
                    // OK tap - Check if payment was successful
                    await CheckPaymentStatusAsync(paymentStatusUrl);
           }, "Close");
    }


    void ShowAds()
    {
         
    }

    /// <summary>
    /// IsAdsLoading keeps repeated failure events from starting overlapping reloads for 1.5
    /// seconds.
    /// </summary>
    async void OnAdsFailedToLoad(object? sender, EventArgs e)
    {
        if (IsAdsLoading)
            return;

        HideAds();
        IsAdsLoading = true;
        AdsModView.LoadAd();
         
        await Task.Delay(1500);
        IsAdsLoading = false;
    }

    void OnAdsLoaded(object? sender, EventArgs e)
    {
        if (!AdsDashboard.IsVisible)
        {
            ShowAds_();
        } 
    }
    /// <summary>
    /// The height is set to 1 and not 0, and the grid margin and spacing are widened to fill the
    /// space the banner gave up.
    /// </summary>
    void HideAds()
    {
       AdsDashboard.IsVisible = false;
        GridDashboard.Margin = new Thickness(0, 25, 0, 0);
        AdsDashboard.HeightRequest = 1; 
        GridDashboard.RowSpacing = 25;
    }

    /// <summary>
    /// Reverses HideAds: the banner gets 25 units and the grid is tightened to make room.
    /// </summary>
    void ShowAds_()
    {
        AdsDashboard.IsVisible = true;
        GridDashboard.Margin = new Thickness(0, 0, 10, 0) ;
        AdsDashboard.HeightRequest = 25;
        GridDashboard.RowSpacing = 15;
    }
}
