/*
 * Checks the app's start as the fixture runs it: the login page, the settings loaded from the
 * server into GlobalSettings, and the maintenance page shown when the store's maintenance switch
 * is on.
 */
namespace MiriVel.Tests;

/// <summary>The start: the host starts the app to its login page against the stand-in server.</summary>
[Collection("app")]
public class StartTests(AppFixture fixture)
{
    [Fact]
    public void StartShowsTheLocalizedLoginPageWithNoLoaderError()
    {
        using var app = fixture.StartApp();
        string screen = app.Show();

        Assert.Equal("MainPage", app.CurrentPage.GetType().Name);
        Assert.Contains("Login to your account", screen);
        Assert.Contains("(Account number)", screen);
        Assert.Contains("Button LoginButton: Login", screen);
        // Compared case-insensitively, so a popup of any capitalization fails the test.
        Assert.DoesNotContain("popup", screen, StringComparison.OrdinalIgnoreCase);
        Assert.Empty(app.Crashes);
    }

    [Fact]
    public void SettingsFromTheServerReachGlobalSettings()
    {
        using var app = fixture.StartApp();

        Assert.Equal("mirivel-stand-in.apps.googleusercontent.example",
            MIRIVEL.GlobalSettings.Get("google_client_id_app", ""));
        // Get takes a typed default, so an int default yields the setting as an int.
        Assert.Equal(500, MIRIVEL.GlobalSettings.Get("credit_minumum_checkout", 0));
    }

    [Fact]
    public void MaintenanceSwitchShowsTheMaintenancePage()
    {
        // Maintenance is a flag on the fixture's shared store, so finally resets it; without that,
        // later tests in the collection would start on the maintenance page.
        fixture.Store.Maintenance = true;
        try
        {
            using var app = fixture.StartApp();
            Assert.Equal("MaintenancePage", app.CurrentPage.GetType().Name);
            Assert.Contains("under maintenance", app.Show());
        }
        finally
        {
            fixture.Store.Maintenance = false;
        }
    }
}
