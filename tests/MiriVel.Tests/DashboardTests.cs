/*
 * Checks the dashboard of a logged-in app session against figures the server reports or that the
 * tests store themselves. Figure turns a label's text into a number and Pay posts a payment
 * straight to the transaction API with the app's JWT token, so each test reads a figure first,
 * stores a payment, reloads the page and expects the figure to rise by exactly the amount paid. A
 * reload is either logging out and tapping Login again, or stepping through months with the
 * arrows. The classes share the "app" collection fixture, so xUnit runs them one after another
 * against the same server data for account 1001.
 */
using System.Globalization;
using MiriVel.Host;
using static MiriVel.Tests.LoginTests;

namespace MiriVel.Tests;

/// <summary>The dashboard's jobs, after logging in through the login page.</summary>
[Collection("app")]
public class DashboardTests(AppFixture fixture)
{
    /// <summary>
    /// Parses with the current culture and NumberStyles.Number, which accepts group separators.
    /// Under en-US, "1,250.00" gives 1250, so figures shown with thousands separators still compare
    /// as plain numbers.
    /// </summary>
    static double Figure(HostSession app, string name) => double.Parse(Text(app, name), NumberStyles.Number, CultureInfo.CurrentCulture);

    /// <summary>
    /// Reads the static token that the app's login sets, so Pay only works after a LoggedIn or
    /// LogIn call in this process.
    /// </summary>
    static string Token() => Uri.EscapeDataString(MIRIVEL.AppShell.jwt_token);

    /// <summary>Stores a payment on the seed's monthly rental, as the Rentals page does.</summary>
    static void Pay(double amount, DateTime when)
    {
        // The amount and time are written with the invariant culture, so the decimal point is
        // always "." whatever the machine's culture (75.5 gives "75.5"). The rental id is fixed,
        // so every payment lands on the same seeded rental.
        var form = new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["rental_id"] = "30", ["type"] = "payment", ["amount"] = amount.ToString(CultureInfo.InvariantCulture),
            ["datetime"] = when.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
        });
        // Blocks on the request and checks only the status code, not the reply body.
        Assert.True(Http.PostAsync($"{Origin}/api/save_transaction.php?account=1001&token={Token()}", form).Result.IsSuccessStatusCode);
    }

    [Fact]
    public void AppearingShowsTheBalanceAndTodaysInsightsFromStoredData()
    {
        using var app = fixture.LoggedIn();
        // Baselines are read before paying, so the asserts compare differences and do not depend
        // on payments that earlier tests left on the shared account.
        double today = Figure(app, "IncomeToday"), month = Figure(app, "IncomeThisMonth");
        // Dated now, so the payment should count both in today's income and in this month's.
        Pay(250, DateTime.Now);

        // Logging out and tapping Login again brings the dashboard back. The test expects it to
        // reload from the server with the new payment included.
        app.Run("tap LabelLogout");
        app.Run("tap LoginButton");

        Assert.Equal("Available Credits", Text(app, "LabelCreditBalance"));
        Assert.Equal("Logout\nadmin", Text(app, "LabelLogout"));
        // Formats the stored credits with "N2" in the current culture, the same way the label is
        // expected to show them.
        Assert.Equal(fixture.Store.Credits("1001").ToString("N2"), Text(app, "CreditBalance"));
        Assert.Equal("1", Text(app, "ActiveRental"));
        Assert.Equal(today + 250, Figure(app, "IncomeToday"));
        Assert.Equal(month + 250, Figure(app, "IncomeThisMonth"));
    }

    [Fact]
    public void MonthStepLoadsThePreviousMonthAndItsFirstDay()
    {
        // The first day of the previous month. In January, AddMonths(-1) rolls back to December of
        // the year before.
        var first = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1);
        using var app = fixture.LoggedIn();
        // The dashboard is stepped back one month before the baselines are read, so day and month
        // hold the previous month's day-1 and month figures.
        app.Run("tap LeftArrow");
        double day = Figure(app, "IncomeToday"), month = Figure(app, "IncomeThisMonth");
        // 75 is paid on day 1 of the previous month and 40 on day 1 of the current month, so the
        // two month views can tell the payments apart.
        Pay(75, first.AddHours(10));
        Pay(40, first.AddMonths(1).AddHours(9));
        // The expected day-1 figure for the current month comes from the server itself, using
        // day_only=1. It is read after the 40 payment, so it already includes that payment.
        double dayOne = (double)System.Text.Json.Nodes.JsonNode.Parse(Http.GetStringAsync(
            $"{Origin}/api/todays_insight.php?account=1001&token={Token()}&date={first.AddMonths(1):yyyy-MM-dd}&day_only=1").Result)["income_this_today"];

        // Stepping right and left three times checks that the same figure comes back each time and
        // does not build up over repeated steps.
        for (int i = 0; i < 3; i++)
        {
            app.Run("tap RightArrow");
            Assert.Equal(("Income Day 01", dayOne), (Text(app, "LabelIncomeToday"), Figure(app, "IncomeToday")));
            app.Run("tap LeftArrow");
        }
        app.Run("tap RightArrow");
        // Swiping left on the insights label after stepping right is expected to bring back the
        // "Today's Insights" heading. LeftArrow then returns to the previous month.
        app.Run("swipe LabelTodayInsights left");
        Assert.Equal("Today's Insights", Text(app, "LabelTodayInsights"));
        app.Run("tap LeftArrow");

        // The month name is formatted with the current culture, matching the label's format.
        Assert.Equal("Insights for " + first.ToString("MMMM yyyy"), Text(app, "LabelTodayInsights"));
        Assert.Equal("Income Day 01", Text(app, "LabelIncomeToday"));
        // Only the 75 payment falls in the previous month, so both of its figures rise by 75 and
        // the 40 payment is left out.
        Assert.Equal(day + 75, Figure(app, "IncomeToday"));
        Assert.Equal(month + 75, Figure(app, "IncomeThisMonth"));

        app.Run("tap LabelLogout");
        app.Run("tap LoginButton");
        // After logging in again, the arrow element for today's income is still on the page.
        Assert.NotNull(app.Find("LeftArrowIncomeToday"));
    }

    [Fact]
    public void TileIsRefusedToANonAdminWithoutItsKeyAndOpensWithIt()
    {
        // Logs in as a non-admin user of account 1001, whose access list includes rentals
        // (LoginTests checks this).
        using var app = fixture.LoggedIn("maria", "password2");

        app.Run("tap LabelInvoicing");
        // The refusal comes as a popup over the dashboard, so the current page stays MenuPage.
        Assert.Contains("You do not have access to Reports. Please contact your administrator.", app.Show());
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);

        app.Run("tap Close");
        app.Run("tap LabelRentals");
        Assert.Equal("RentalsPage", app.CurrentPage.GetType().Name);
    }

    [Fact]
    public void AddCreditsReachesTheUnpaidCheckAndIsPaidAfterTheTestsOwnCall()
    {
        // A new account starts at zero credits, so the balance check does not depend on other
        // tests. The GUID keeps the email unique.
        string account = NewAccount(fixture, $"c{Guid.NewGuid():N}@example.com");
        using var app = fixture.StartApp();
        LogIn(app, account, "owner001", "abcd1234");
        Assert.Equal("0.00", Text(app, "CreditBalance"));

        app.Run("tap LabelAddMoney");
        Assert.Equal("500", Text(app, "Amount"));
        // Both 100 and a non-number are refused, and the field goes back to the default 500.
        foreach (var wrong in new[] { "100", "abc" })
        {
            app.Run("set Amount " + wrong);
            app.Run("tap paywith_paymongo.png");
            Assert.Equal("500", Text(app, "Amount"));
        }
        // An invalid amount, then the card button and Cancel, then reopening the form must leave
        // no recorded crash.
        app.Run("set Amount abc");
        app.Run("tap credit_card_button_paymongo.png");
        app.Run("tap Cancel");
        app.Run("tap LabelAddMoney");
        Assert.Empty(app.Crashes);

        app.Run("tap paywith_paymongo.png");
        // The address opened for payment carries the default amount 500 and the new account
        // number. The trailing "&" means more query parameters follow.
        Assert.Contains($"{Origin}/api/pg.php?a=s&amt=500&account={account}&", app.OpenedAddresses.Last());
        Assert.Contains("Thank you for updating your credits!", app.Show());
        app.Run("tap Close");
        Assert.Contains("Payment pending:", app.Show());

        // Marks the payment as done in the server's store, so tapping Verify reports success and
        // the balance becomes 500.00.
        fixture.Store.MarkPaid(account, 500);
        app.Run("tap Verify");
        Assert.Contains("Payment Successful:", app.Show());
        app.Run("tap Close");
        Assert.Equal("500.00", Text(app, "CreditBalance"));
    }

    [Fact]
    public void LogoutReturnsToTheLoginPage()
    {
        using var app = fixture.LoggedIn();

        app.Run("tap LabelLogout");

        // Logging out goes back to MainPage, which shows the login form.
        Assert.Equal("MainPage", app.CurrentPage.GetType().Name);
        Assert.Equal("Login to your account", Text(app, "PageTitle"));
    }
}
