/*
 * Drives the login page of the app as the host starts it, and provides the helpers that the other
 * test classes import with "using static": a shared HttpClient, the server origin, account signup,
 * reading a control's text, and a login sequence. Tests send HostSession commands such as set,
 * tap, back, wait and pick, then check labels, the current page type, and the static fields that
 * MainPage and AppShell fill on login. Tests that change fixture.Store settings, such as the
 * latest version or the Google identity, put them back in finally so later tests see the defaults.
 * Tests that restart the app give it a data folder named with a GUID under fixture.Root, so saved
 * settings pass only between that test's own StartApp calls.
 */
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using MiriVel.Host;

namespace MiriVel.Tests;

/// <summary>The login page's jobs, through the page as the host starts it, against the stand-in server.</summary>
[Collection("app")]
public class LoginTests(AppFixture fixture)
{
    /// <summary>
    /// One client shared by every test class. All calls block with .Result.
    /// </summary>
    internal static readonly HttpClient Http = new();

    /// <summary>
    /// Read from the environment on every access, so each request goes to the server that
    /// MIRIVEL_SERVER names.
    /// </summary>
    internal static string Origin => Environment.GetEnvironmentVariable("MIRIVEL_SERVER");

    /// <summary>Signs up a new account at the server (confirmed unless told otherwise); gives its number.</summary>
    internal static string NewAccount(AppFixture fixture, string email, bool confirm = true)
    {
        // Only the email varies, so every account made this way has username owner001 and password
        // abcd1234, which is why callers log in with those. Callers pass GUID-based emails so each
        // signup is new.
        var reply = Http.PostAsJsonAsync(Origin + "/api/signup.php", new { fullname = "Test Owner", email, phone = "09170000000", username = "owner001", password = "abcd1234" })
            .Result.Content.ReadFromJsonAsync<JsonObject>().Result;
        // Opens the confirmation link that the store recorded for this email, as a user clicking
        // the emailed link would.
        if (confirm)
            Get(fixture.Store.ConfirmationLink(email));
        // Expects account_number in the reply to be a JSON string.
        return (string)reply["account_number"];
    }

    /// <summary>Opens an address as the user's browser would (a link printed on the server's console).</summary>
    internal static string Get(string url) => Http.GetStringAsync(url).Result;

    /// <summary>
    /// Runs on the UI thread and returns a Label's text first, then an InputView's text (such as an
    /// Entry's). It gives null when no element has that name or the element is neither type.
    /// </summary>
    internal static string Text(HostSession app, string name) => app.OnUi(() => (app.Find(name) as Label)?.Text ?? (app.Find(name) as InputView)?.Text);

    /// <summary>
    /// Fills the three fields and taps Login without checking the result, so callers assert the
    /// outcome afterwards.
    /// </summary>
    internal static void LogIn(HostSession app, string account, string username, string password)
    {
        app.Run("set LoginAccount " + account);
        app.Run("set LoginUsername " + username);
        app.Run("set LoginPassword " + password);
        app.Run("tap LoginButton");
    }

    /// <summary>The Google buttons show on Android only; the host taps them by name.</summary>
    static void TapGoogle(HostSession app, string name) => app.Run("tap " + name);

    [Fact]
    public void LogInKeepsTheUsersDataAndGoesToTheDashboard()
    {
        using var app = fixture.LoggedIn("maria", "password2");

        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
        // The login result is kept in MainPage's static fields. sLoginIsAdmin is empty for a
        // non-admin, and allowedAccess lists rentals but not users.
        Assert.Equal("1001", MIRIVEL.MainPage.sLoginAccountNumber);
        Assert.Equal("", MIRIVEL.MainPage.sLoginIsAdmin);
        Assert.Contains("rentals", MIRIVEL.MainPage.allowedAccess);
        Assert.DoesNotContain("users", MIRIVEL.MainPage.allowedAccess);
        Assert.False(string.IsNullOrEmpty(MIRIVEL.AppShell.jwt_token));
    }

    [Fact]
    public void EmptyFieldWrongPasswordAndUnconfirmedAccountAreRefused()
    {
        // The unconfirmed account is created before the app starts.
        string unconfirmed = NewAccount(fixture, $"u{Guid.NewGuid():N}@example.com", confirm: false);
        using var app = fixture.StartApp();

        // An empty password gives the required-fields message and marks the password entry as
        // invalid.
        LogIn(app, "1001", "admin", "");
        Assert.Equal("Please fill in all required fields.", Text(app, "MessageLabel"));
        Assert.False(app.OnUi(() => ((Telerik.Maui.Controls.RadEntry)app.Find("LoginPassword")).IsValueValid));

        LogIn(app, "1001", "admin", "wrong-password");
        // StartsWith is used because the server's reason is appended to the message.
        Assert.StartsWith("Login refused: ", Text(app, "MessageLabel"));

        LogIn(app, unconfirmed, "owner001", "abcd1234");
        Assert.StartsWith("Account not confirmed: ", Text(app, "MessageLabel"));
        // None of the three refusals leaves the login page.
        Assert.Equal("MainPage", app.CurrentPage.GetType().Name);
    }

    [Fact]
    public void RememberMePrefillsTheNextStartAndUntickingItForgets()
    {
        // A new data folder, so the remembered login passes only between the three starts in this
        // test.
        string data = Path.Combine(fixture.Root, "remember-" + Guid.NewGuid().ToString("N"));
        // The first session ticks Remember me and logs in. Disposing it ends the session before
        // the restart.
        using (var first = fixture.StartApp(data))
        {
            first.Run("set RememberMeCheck true");
            LogIn(first, "1001", "admin", "password1");
            Assert.Equal("MenuPage", first.CurrentPage.GetType().Name);
        }
        // The second start finds all three fields filled in, including the password, with the box
        // still ticked.
        using (var app = fixture.StartApp(data))
        {
            Assert.Equal("1001", Text(app, "LoginAccount"));
            Assert.Equal("admin", Text(app, "LoginUsername"));
            Assert.Equal("password1", Text(app, "LoginPassword"));
            Assert.True(app.OnUi(() => ((CheckBox)app.Find("RememberMeCheck")).IsChecked));

            // Unticking the box and logging in again is expected to make the app forget the
            // password, which the third start checks.
            app.Run("set RememberMeCheck false");
            app.Run("tap LoginButton");
            Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
        }
        using var last = fixture.StartApp(data);

        // IsNullOrEmpty, because a cleared entry may hold either null or an empty string.
        Assert.True(string.IsNullOrEmpty(Text(last, "LoginPassword")));
        Assert.False(last.OnUi(() => ((CheckBox)last.Find("RememberMeCheck")).IsChecked));
    }

    [Fact]
    public void SignUpValidationRulesGiveTheirMessages()
    {
        using var app = fixture.StartApp();
        app.Run("tap ToggleButton");
        // Each failing value is followed by a valid one for the same field, so the form is fixed
        // one field at a time. A null message means only set the value. Each tap relies on the
        // first invalid field being the one reported. Examples: a one-word name fails, "ana cruz"
        // has a space, "abcdefgh" has no digit, and "abcd1243" differs from the password.
        var steps = new (string Field, string Text, string Message)[]
        {
            ("SignupFullName", "Ana", "Please enter your full name (first and last name)."),
            ("SignupFullName", "Ana Cruz", null), ("SignupPhone", "12345", "Please enter a valid phone number (10 to 15 digits)."),
            ("SignupPhone", "+639171234567", null), ("SignupUsername", "ana cruz", "The username needs at least 8 characters and no spaces."),
            ("SignupUsername", "anacruz01", null), ("SignupPassword", "abcdefgh", "The password needs at least 8 characters with a letter and a digit."),
            ("SignupPassword", "abcd1234", null), ("SignupConfirmPassword", "abcd1243", "The passwords do not match."),
            ("SignupConfirmPassword", "abcd1234", null), ("SignupEmailAddress", "ana@example", "Please enter a valid email address."),
        };
        foreach (var (field, text, message) in steps)
        {
            app.Run($"set {field} {text}");
            if (message == null)
                continue;
            app.Run("tap SignupButton");
            Assert.Equal(message, Text(app, "MessageLabel"));
            // The field named in the message is also marked invalid on its entry.
            Assert.False(app.OnUi(() => ((Telerik.Maui.Controls.RadEntry)app.Find(field)).IsValueValid));
        }
    }

    [Fact]
    public void SignUpStoresAnUnconfirmedAccountAndTheLinkConfirmsIt()
    {
        string email = $"s{Guid.NewGuid():N}@example.com";
        using var app = fixture.StartApp();
        app.Run("tap ToggleButton");
        foreach (var (field, text) in new[] { ("SignupFullName", "Ana Cruz"), ("SignupPhone", "09171234567"), ("SignupUsername", "anacruz01"),
                                              ("SignupPassword", "abcd1234"), ("SignupConfirmPassword", "abcd1234"), ("SignupEmailAddress", email) })
            app.Run($"set {field} {text}");

        app.Run("tap SignupButton");
        Assert.Equal("Account created. Please check your email to confirm it.", Text(app, "MessageLabel"));
        // Signing up records a confirmation link for the email in the server's store.
        string link = fixture.Store.ConfirmationLink(email);
        Assert.NotNull(link);
        // The page is expected to go back to the login form on its own; the six-second wait covers
        // that delay.
        app.Run("wait 6");
        Assert.Equal("Login to your account", Text(app, "PageTitle"));

        app.Run("tap ToggleButton");
        // The signup fields are still filled in, so signing up again with the same email before
        // confirming gives the not-confirmed message.
        app.Run("tap SignupButton");
        Assert.StartsWith("This account is not confirmed yet", Text(app, "MessageLabel"));

        string confirmed = Get(link);
        // Takes the account number from the confirmation page's text. If the pattern is not found,
        // Groups[1].Value is empty.
        string account = System.Text.RegularExpressions.Regex.Match(confirmed, @"log in with account number (\d+)").Groups[1].Value;
        // Once the account is confirmed, the same signup is refused as already registered.
        app.Run("tap SignupButton");
        Assert.Equal("This email is already registered and confirmed. Please log in.", Text(app, "MessageLabel"));

        // Back leaves the signup form, and the new account then logs in with its own credentials.
        app.Run("back");
        LogIn(app, account, "anacruz01", "abcd1234");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
    }

    [Fact]
    public void ForgotPasswordSendsTheLinkForARegisteredEmail()
    {
        using var app = fixture.StartApp();
        app.Run("tap LabelForgotPassword");
        Assert.Equal("Forgot password", Text(app, "PageTitle"));

        // Three cases in order: a malformed address, an unknown address, and a registered address.
        // Only the last one sends the link and returns to the login form.
        app.Run("set ForgotEmail not-an-email");
        app.Run("tap ForgotSendButton");
        Assert.Equal("Please enter a valid email address.", Text(app, "MessageLabel"));

        app.Run("set ForgotEmail nobody@example.com");
        app.Run("tap ForgotSendButton");
        Assert.Equal("No user uses this email address.", Text(app, "MessageLabel"));

        app.Run("set ForgotEmail admin@mirivel.example");
        app.Run("tap ForgotSendButton");
        Assert.Equal("A password reset link has been sent to your email.", Text(app, "MessageLabel"));
        Assert.Equal("Login to your account", Text(app, "PageTitle"));
    }

    [Fact]
    public void NewerVersionShowsThePopupWhoseDownloadOpensTheSetting()
    {
        // Raises the server's latest version so that starting the app shows the update popup. The
        // finally block puts back 13 for the other tests.
        fixture.Store.LatestVersion = 14;
        try
        {
            using var app = fixture.StartApp();
            Assert.Contains("New version is available download now!", app.Show());

            app.Run("tap Download");
            // Download opens an address, which the host records in OpenedAddresses.
            Assert.Contains("https://downloads.example/download/setup.zip", app.OpenedAddresses);
        }
        finally
        {
            fixture.Store.LatestVersion = 13;
        }
    }

    [Fact]
    public void GoogleSignUpThenResendThenSignIn()
    {
        string email = $"g{Guid.NewGuid():N}@example.com";
        // The store will answer Google sign-in with this identity until it is reset to null in
        // finally.
        fixture.Store.SetGoogleIdentity(email, "Gina Reyes");
        try
        {
            using var app = fixture.StartApp();
            app.Run("tap ToggleButton");
            app.Run("set TermsAgreeCheck true");
            TapGoogle(app, "SignupButtonGoogle");
            // Signing up with Google also creates an unconfirmed account that has a confirmation
            // link.
            string link = fixture.Store.ConfirmationLink(email);
            Assert.NotNull(link);

            app.Run("back");
            TapGoogle(app, "LoginButtonGoogle");
            // Logging in with Google before confirming shows a popup with a Resend Email button.
            // Resending is expected to send the same link again.
            Assert.Contains("This account is not confirmed yet.", app.Show());
            app.Run("tap \"Resend Email\"");
            Assert.Contains("The confirmation email was sent again.", app.Show());
            app.Run("tap Close");

            // After the link is opened, the Google login succeeds and MainPage keeps the account's
            // email.
            Get(link);
            TapGoogle(app, "LoginButtonGoogle");
            Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
            Assert.Equal(email, MIRIVEL.MainPage.sLoginEmail);
        }
        finally
        {
            fixture.Store.SetGoogleIdentity(null, null);
        }
    }

    [Fact]
    public void SavedGoogleCodeLogsInAutomaticallyAtTheNextStart()
    {
        string data = Path.Combine(fixture.Root, "google-" + Guid.NewGuid().ToString("N"));
        using (var first = fixture.StartApp(data))
        {
            // With no account picked yet, the Google login fails for lack of an authorization
            // code.
            TapGoogle(first, "LoginButtonGoogle");
            Assert.Contains("Missing authorization code from Google login.", first.Show());
            first.Run("tap Close");
            // "pick" chooses the admin account in the sign-in chooser, so the next Google tap logs
            // in.
            first.Run("pick admin@mirivel.example");
            TapGoogle(first, "LoginButtonGoogle");
            Assert.Equal("MenuPage", first.CurrentPage.GetType().Name);
        }
        // The same data folder is reused, so the saved Google code logs in at startup with no
        // taps, as the admin user.
        using var app = fixture.StartApp(data);

        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
        Assert.Equal("admin", MIRIVEL.MainPage.sLoginUsername);
    }

    [Fact]
    public void BackOnTheSignUpFormReturnsToTheLoginForm()
    {
        using var app = fixture.StartApp();
        // ToggleButton switches the page to the signup form. The back key switches it back without
        // leaving the page.
        app.Run("tap ToggleButton");
        Assert.Equal("Create a new account", Text(app, "PageTitle"));

        app.Run("back");
        Assert.Equal("Login to your account", Text(app, "PageTitle"));
        Assert.NotNull(app.Find("LoginButton"));
    }
}
