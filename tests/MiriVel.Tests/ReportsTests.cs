/*
 * Drives the reports page through the host's text commands and checks what it renders. Most tests
 * use the shared logged-in session. The view and email tests build their own account with
 * AccountWithData instead: it logs in on the app, then posts an asset, a client, a rental and
 * three transactions straight to the server's scripts through Save. Save reads the token that
 * login left in AppShell.jwt_token, so it works only after a login has run in the same process.
 * Commands go through Do, which fails the test on any reply containing "[error]".
 */
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using MiriVel.Host;
using static MiriVel.Tests.LoginTests;
using static MiriVel.Tests.SettingsTests;

namespace MiriVel.Tests;

/// <summary>The reports page's jobs, through the page as the host starts it, against the stand-in server.</summary>
[Collection("app")]
public class ReportsTests(AppFixture fixture)
{
    /// <summary>
    /// The first day of the current month at midnight. It is computed once, when the class is first
    /// used. The page's default date range and all the seeded rental and transaction dates are
    /// built from it.
    /// </summary>
    static readonly DateTime Month = new(DateTime.Now.Year, DateTime.Now.Month, 1);

    /// <summary>Stores a record as the app's pages do, for the session logged in; gives the new record's id.</summary>
    internal static int Save(string script, string idName, params (string Key, string Value)[] fields)
    {
        // The token is escaped because it travels in the query string. It is whatever the most
        // recent login stored, so Save must follow a login.
        string token = Uri.EscapeDataString(MIRIVEL.AppShell.jwt_token);
        // The fields become a form-encoded body; ToDictionary throws if a key is repeated. Both
        // async calls are blocked on with .Result, so the helper stays synchronous.
        var reply = Http.PostAsync($"{Origin}/api/{script}?token={token}", new FormUrlEncodedContent(fields.ToDictionary(f => f.Key, f => f.Value)))
            .Result.Content.ReadFromJsonAsync<JsonObject>().Result;
        // The reply's JSON must carry idName; if the key is absent the lookup gives null and the
        // int cast throws, failing the test.
        return (int)reply[idName];
    }

    /// <summary>A new account with one asset, one client (carol@example.com), a rental and this month's
    /// payments of 150 and a refund of 20; with the credits given (by the test's own paid call) before logging in.</summary>
    static HostSession AccountWithData(AppFixture fixture, int credits, out string email)
    {
        // The email is assigned inside the argument, so the out value is set before NewAccount
        // receives it.
        string account = NewAccount(fixture, email = $"r{Guid.NewGuid():N}@example.com");
        // Credits are marked before the app starts and logs in, so the session sees the balance
        // from the start; with zero, the step is skipped and the account has no credits.
        if (credits > 0)
            fixture.Store.MarkPaid(account, credits);
        var app = fixture.StartApp();
        // Logs in as the new account's administrator, which also sets the token that the Save
        // calls below need.
        Do(app, $"set LoginAccount {account}", "set LoginUsername owner001", "set LoginPassword abcd1234", "tap LoginButton");
        int asset = Save("save_asset.php", "asset_id", ("name", "Kayak K1"), ("type", "boat"), ("price_daily", "50"));
        int client = Save("save_client.php", "client_id", ("name", "Carol Reyes"), ("email", "carol@example.com"));
        // The rental runs three days, from 08:00 on the month's first day, so it falls inside the
        // page's default range.
        int rental = Save("save_rental.php", "rental_id", ("asset_id", $"{asset}"), ("client_id", $"{client}"), ("rental_type", "daily"),
            ("start_datetime", $"{Month:yyyy-MM-dd} 08:00:00"), ("end_datetime", $"{Month.AddDays(3):yyyy-MM-dd} 08:00:00"));
        // Payments of 100 and 50 total 150, and one refund of 20 follows; all three are dated
        // 10:00 on the month's first day.
        foreach (var (type, amount) in new[] { ("payment", "100"), ("payment", "50"), ("refund", "20") })
            Save("save_transaction.php", "transaction_id", ("rental_id", $"{rental}"), ("type", type), ("amount", amount), ("datetime", $"{Month:yyyy-MM-dd} 10:00:00"));
        // Opens the reports page and waits, so its lists are loaded before the caller starts
        // choosing.
        Do(app, "tap LabelInvoicing", "wait 3");
        return app;
    }

    [Fact]
    public void AppearingLoadsTheListsTheCurrentMonthAndTheServiceMessage()
    {
        using var app = fixture.LoggedIn();
        // Client Statement is chosen because it shows both the client list and the date pickers
        // that the asserts below read.
        Do(app, "tap LabelInvoicing", "wait 3", "set reportComboBox \"Client Statement\"");
        string screen = app.Show();

        Assert.Equal("ReportsPage", app.CurrentPage.GetType().Name);
        // The host renders a combo's items as a brace-closed list separated by " | "; the closing
        // brace proves that Customized Report is the last item.
        Assert.Contains("Rentals Summary | Income Report | Expense Report | Asset Utilization | Client Statement | Rental Ledger | Customized Report}", screen);
        Assert.Contains("Juan Dela Cruz | Ana Santos", screen);
        Assert.Contains($"DateTimePicker startDateTimePicker: {Month:yyyy-MM-dd} 00:00", screen);
        // The end date is the first of next month minus one day, at 23:59. For example, in a
        // 30-day month it is day 30.
        Assert.Contains($"DateTimePicker endDateTimePicker: {Month.AddMonths(1).AddDays(-1):yyyy-MM-dd} 23:59", screen);
        // The page takes its link from GlobalSettings; the empty default is used only if the
        // server sent no service_url.
        Assert.Contains($"Need a customized report? Visit {MIRIVEL.GlobalSettings.Get("service_url", "")}", screen);
        Assert.DoesNotContain("popup", screen);
        Assert.Empty(app.Crashes);
    }

    [Fact]
    public void ChoosingAReportShowsOnlyThePanelsItNeeds()
    {
        using var app = fixture.LoggedIn();
        // Rental Ledger needs only a rental, so the date pickers and the client list must be
        // hidden.
        Do(app, "tap LabelInvoicing", "wait 3", "set reportComboBox \"Rental Ledger\"");
        string screen = app.Show();
        Assert.Contains("ComboBox rentalComboBox: (none: Select Rental)", screen);
        // Rentals belongs to the page, so it is read on the UI thread through OnUi.
        Assert.Contains(app.OnUi(() => ((MIRIVEL.ReportsPage)app.CurrentPage).Rentals.ToList()), r => r.AssetClientName.StartsWith("Toyota Vios 2022 (Juan Dela Cruz)"));
        Assert.DoesNotContain("startDateTimePicker", screen);
        Assert.DoesNotContain("clientComboBox", screen);

        Do(app, "set reportComboBox \"Expense Report\"");
        screen = app.Show();
        Assert.Contains("startDateTimePicker", screen);
        // Single picks the one rendered line for the asset combo and fails if there are none or
        // several.
        Assert.Contains("Toyota Vios 2022", screen.Split('\n').Single(l => l.Contains("assetComboBox:")));
        Assert.DoesNotContain("rentalComboBox", screen);
        Assert.DoesNotContain("clientComboBox", screen);

        Do(app, "set reportComboBox \"Customized Report\"");
        screen = app.Show();
        Assert.DoesNotContain("startDateTimePicker", screen);
        Assert.DoesNotContain("assetComboBox", screen);
    }

    [Fact]
    public void ViewNeedsAReportAndACredit()
    {
        // Zero credits, so the credit check is reached once a report is chosen.
        using var app = AccountWithData(fixture, 0, out _);
        Do(app, "tap View");
        Assert.Contains("Please select a report first.", app.Show());

        Do(app, "tap Close", "set reportComboBox \"Income Report\"", "tap View");
        // The viewer must not be created when the credit check stops the view.
        Assert.Contains("You need to have at least 1 credit to view this report.", app.Show());
        Assert.Null(app.Find("pdfViewer1"));

        // Coming back refills the list, which clears the choice.
        Do(app, "tap Close", "tap Dashboard", "tap LabelInvoicing", "tap View");
        Assert.Contains("Please select a report first.", app.Show());
        Assert.Empty(app.Crashes);
    }

    [Fact]
    public void ViewWithACreditShowsThePdfComputedFromStoredDataAndBackReturns()
    {
        using var app = AccountWithData(fixture, 1, out _);
        // Even with a credit, Customized Report answers with a message rather than a PDF.
        Do(app, "set reportComboBox \"Customized Report\"", "tap View");
        Assert.Contains("Customized Report - No API available as of the moment", app.Show());
        Do(app, "tap Close", "set reportComboBox \"Client Statement\"", "tap View");
        Assert.Contains("Please choose a client.", app.Show());

        Do(app, "tap Close", "set reportComboBox \"Income Report\"", "tap View");
        // Null-conditional reads give null if the viewer is absent, and StartsWith then fails the
        // test.
        string url = app.OnUi(() => app.Find<Telerik.Maui.Controls.RadPdfViewer>("pdfViewer1")?.Source?.ToString());
        Assert.StartsWith($"{Origin}/api/reports/", url);
        Assert.Contains($"PdfViewer pdfViewer1: {url}", app.Show());

        // Back must remove the viewer and return to the picker.
        Do(app, "tap Back");
        Assert.Null(app.Find("pdfViewer1"));
        Assert.NotNull(app.Find("reportComboBox"));
    }

    [Fact]
    public void EmailGoesToTheTickedRecipientsWithoutCredits()
    {
        // Zero credits, to show that emailing needs none.
        using var app = AccountWithData(fixture, 0, out string email);
        Do(app, "set reportComboBox \"Client Statement\"", "set clientComboBox \"Carol Reyes\"", "tap Email");
        string screen = app.Show();
        // The form fills the client's address from the chosen client and your own address from the
        // account email.
        Assert.Contains("Entry ClientEmail: \"carol@example.com\"", screen);
        Assert.Contains($"Entry YourEmail: \"{email}\"", screen);

        Do(app, "tap Send");
        Assert.Contains("Please select at least one email recipient.", app.Show());
        // With a box ticked but both entries blank, the check moves from "no recipient" to "no
        // address".
        Do(app, "tap Close", "set YourEmailCheck true", "set YourEmail \"\"", "set ClientEmail \"\"", "tap Send");
        Assert.Contains("Please enter at least one email address.", app.Show());

        // The server logs each mail to the console, so output is captured here. The original
        // writer is restored in finally; otherwise a failing step would leave later tests writing
        // into this buffer.
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Do(app, "tap Close", "set ClientEmail carol@example.com", "set YourEmail owner@example.com", "tap Send");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("Email successfully sent!", app.Show());
        // The client entry is filled but not ticked, so only the ticked own address may receive
        // the mail.
        Assert.Contains("[server] mail to owner@example.com: report \"Client Statement\"", output.ToString());
        Assert.DoesNotContain("carol@example.com", output.ToString());
    }

    [Fact]
    public void DashboardAndTheBackKeyReturnToTheDashboard()
    {
        using var app = fixture.LoggedIn();
        // "go reports" navigates straight to the page without the menu tap.
        Do(app, "go reports", "tap Dashboard");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
        Do(app, "go reports", "back");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
    }
}
