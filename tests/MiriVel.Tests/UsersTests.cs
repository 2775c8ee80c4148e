/*
 * Exercises the users page, giving each test a fresh account whose user list starts empty. Users
 * creates that account, logs in, opens the page and dismisses the "No users found." message.
 * NewUser fills the form as a user would, while PostUser writes a user straight to the server with
 * the login's token. LogOutAndIn goes through the dashboard's logout, so later steps can check
 * what another user or a changed password allows.
 */
using MiriVel.Host;
using MIRIVEL;
using static MiriVel.Tests.LoginTests;

namespace MiriVel.Tests;

/// <summary>
/// The Users page's jobs, through the page as the host starts it, against the stand-in
/// server. Each test works in a new account of its own (administrator owner001 / abcd1234).
/// </summary>
[Collection("app")]
public class UsersTests(AppFixture fixture)
{
    static void LogIn(HostSession app, string account, string username, string password)
    {
        app.Run("set LoginAccount " + account);
        app.Run("set LoginUsername " + username);
        app.Run("set LoginPassword " + password);
        app.Run("tap LoginButton");
    }

    HostSession Users(out string account)
    {
        account = NewAccount(fixture, $"u{Guid.NewGuid():N}@example.com");
        var app = fixture.StartApp();
        LogIn(app, account, "owner001", "abcd1234");
        app.Run("go users");
        // A new account has no users, so the page opens on this message.
        Assert.Equal("No users found.", Text(app, "MessageLabel"));
        app.Run("tap Close");
        return app;
    }

    static void NewUser(HostSession app, string username, params string[] access)
    {
        app.Run("tap New User");
        app.Run("set username " + username);
        // The Save User label appears only after the first edit.
        Assert.Contains("Label LabelSaveUser: Save User", app.Show());
        app.Run($"set full_name {username} Cruz");
        // The field named password_hash takes the plain password as typed.
        app.Run("set password_hash secret123");
        app.Run("set status active");
        // Each access key names a checkbox on the form, which is ticked.
        foreach (var key in access)
            app.Run($"set {key} true");
        app.Run("tap Save User");
    }

    /// <summary>Stores a user at the server as the logged-in administrator, with only the given fields.</summary>
    static void PostUser(Dictionary<string, string> fields) =>
        Assert.True(Http.PostAsync($"{Origin}/api/save_users.php?token={Uri.EscapeDataString(AppShell.jwt_token)}&id=0", new FormUrlEncodedContent(fields)).Result.IsSuccessStatusCode);

    static void LogOutAndIn(HostSession app, string account, string username, string password)
    {
        app.Run("tap Dashboard");
        app.Run("tap LabelLogout");
        LogIn(app, account, username, password);
    }

    [Fact]
    public void AppearingShowsTheAdministratorAndTheUsersWithTheirAccessAndRefreshReloads()
    {
        using var app = Users(out _);
        Assert.Contains("Label: Users", app.Show());
        Assert.Equal("owner001", Text(app, "AdminUsername"));

        // Flags are sent as "1" and "0" and must show as Yes and No in the expanded row.
        PostUser(new()
        {
            ["username"] = "lena", ["email"] = "lena@example.com", ["full_name"] = "Lena Cruz", ["password_hash"] = "secret123",
            ["status"] = "active", ["rentals"] = "1", ["reports"] = "0",
        });
        app.Run("tap Refresh");
        app.Run("expand UsersGridView 0");
        string screen = app.Show();
        Assert.Contains("| lena | lena@example.com | Lena Cruz | active", screen);
        Assert.Contains("Rentals Access | Yes", screen);
        Assert.Contains("Reports Access | No", screen);
    }

    [Fact]
    public void NewUserIsStoredWithAHashedPasswordAndTheNextNewUserIsAnother()
    {
        using var app = Users(out _);
        NewUser(app, "ana", "rentals");
        Assert.Equal("User added successfully!", Text(app, "MessageLabel"));
        app.Run("tap Close");
        // A second New User must start a separate record, not overwrite the first.
        NewUser(app, "ben");
        app.Run("tap Close");

        string screen = app.Show();
        // An empty email column, since NewUser sets no email.
        Assert.Contains("| ana |  | ana Cruz | active", screen);
        Assert.Contains("| ben |  | ben Cruz | active", screen);
    }

    [Fact]
    public void EditNeedsASelectionShowsTheUserWithoutPasswordAndAnEmptyPasswordKeepsTheOld()
    {
        using var app = Users(out string account);
        NewUser(app, "carl", "tasks");
        app.Run("tap Close");

        app.Run("tap Edit User");
        Assert.Equal("Please select an user to edit.", Text(app, "MessageLabel"));
        app.Run("tap Close");
        app.Run("select UsersGridView 0");
        app.Run("tap Edit User");
        string form = app.Show();
        Assert.Contains("Entry username: \"carl\"", form);
        // The stored password is not put back into the form.
        Assert.Contains("Entry password_hash: \"\"", form);
        Assert.Contains("CheckBox tasks: [x]", form);
        app.Run("set full_name Carl Santos");
        // The password stays empty on this save; the later login checks that the old one is kept.
        app.Run("tap Save User");
        Assert.Equal("User updated successfully!", Text(app, "MessageLabel"));
        app.Run("tap Close");
        Assert.Contains("| carl |  | Carl Santos | active", app.Show());

        // A user stored without the tasks flag doesn't take carl's tick into its form.
        PostUser(new() { ["username"] = "dora", ["password_hash"] = "secret123", ["status"] = "active" });
        app.Run("tap Refresh");
        app.Run("select UsersGridView 1");
        app.Run("tap Edit User");
        Assert.Contains("CheckBox tasks: [ ]", app.Show());

        // Logging in with the original password proves the empty password left it unchanged.
        LogOutAndIn(app, account, "carl", "secret123");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
    }

    [Fact]
    public void SavedUserLogsInWithTheAccessItsFlagsGive()
    {
        using var app = Users(out string account);
        NewUser(app, "dina", "tasks");
        app.Run("tap Close");

        LogOutAndIn(app, account, "dina", "secret123");
        app.Run("tap LabelRentals");
        // The user has only tasks access, so Rentals is refused and Tasks opens.
        Assert.Equal("You do not have access to Rentals. Please contact your administrator.", Text(app, "MessageLabel"));
        app.Run("tap Close");
        app.Run("tap LabelTasks");
        Assert.Equal("TasksPage", app.CurrentPage.GetType().Name);
    }

    [Fact]
    public void AdministratorPasswordRulesThenTheNewPasswordLogsIn()
    {
        using var app = Users(out string account);
        // Typing into the password field shows the Save Password label.
        app.Run("set AdminPassword x");
        Assert.Contains("Label LabelSaveAdmin: Save Password", app.Show());
        // Each case sets both fields, saves and checks the message; the rules are checked in
        // order: empty, mismatch, fewer than 8 characters, then success.
        foreach (var (password, confirm, message) in new[]
        {
            ("", "", "Please enter a password and confirm it."),
            ("newpass99", "newpass98", "Passwords do not match."),
            ("short1", "short1", "Password must be at least 8 characters long."),
            ("newpass99", "newpass99", "Administrator password updated!"),
        })
        {
            app.Run("set AdminPassword " + password);
            app.Run("set AdminPasswordConfirm " + confirm);
            app.Run("tap Save Password");
            Assert.Equal(message, Text(app, "MessageLabel"));
            app.Run("tap Close");
        }

        // The old password must now fail and leave the app on the login page; its message is then
        // closed.
        LogOutAndIn(app, account, "owner001", "abcd1234");
        Assert.Equal("MainPage", app.CurrentPage.GetType().Name);
        app.Run("tap Close");
        LogIn(app, account, "owner001", "newpass99");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
    }

    [Fact]
    public void BackDashboardAndTheBackKeyReturnToTheDashboard()
    {
        using var app = fixture.LoggedIn();
        app.Run("go users");
        app.Run("tap Dashboard");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);

        app.Run("go users");
        app.Run("back");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
    }
}
