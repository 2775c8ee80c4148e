/*
 * Checks the settings page: its fields, saving, the owner signature and the contract template. Do
 * is the command runner other test classes import. NewAccountLoggedIn gives a test its own
 * account, so anything it saves cannot change the shared seeded account that the read-only tests
 * check. Saved values are confirmed by leaving the page and reopening it, which reloads them.
 */
using MiriVel.Host;
using static MiriVel.Tests.LoginTests;

namespace MiriVel.Tests;

/// <summary>The settings page's jobs, through the page as the host starts it, against the stand-in server.</summary>
[Collection("app")]
public class SettingsTests(AppFixture fixture)
{
    /// <summary>Runs the commands; each must find what it names.</summary>
    internal static void Do(HostSession app, params string[] commands)
    {
        // Run returns the host's reply; one containing "[error]", for example for a control that
        // isn't on screen, fails the test at that command.
        foreach (var command in commands)
            Assert.DoesNotContain("[error]", app.Run(command));
    }

    /// <summary>A new confirmed account of its own, logged in on the dashboard.</summary>
    internal static HostSession NewAccountLoggedIn(AppFixture fixture, out string account, out string email)
    {
        // The Guid's N format is 32 hex digits with no hyphens, which makes each email unique.
        email = $"s{Guid.NewGuid():N}@example.com";
        account = NewAccount(fixture, email);
        var app = fixture.StartApp();
        // Every new account logs in with the same administrator username and password.
        Do(app, $"set LoginAccount {account}", "set LoginUsername owner001", "set LoginPassword abcd1234", "tap LoginButton");
        return app;
    }

    [Fact]
    public void AppearingShowsTheAccountsSettingsWithoutTheUserFields()
    {
        using var app = fixture.LoggedIn();
        Do(app, "tap LabelSettings");
        string screen = app.Show();

        Assert.Equal("SettingsPage", app.CurrentPage.GetType().Name);
        Assert.Contains("Label: Settings\n", screen);
        Assert.Contains("Entry business_name: \"MiriVel Demo Rentals\"", screen);
        Assert.Contains("Entry email: \"admin@mirivel.example\"", screen);
        Assert.Contains("Editor address: \"12 Ayala Ave, Makati City\"", screen);
        // A combo renders as its value, then its items in braces.
        Assert.Contains("ComboBox currency: USD  {USD | PHP | EUR}", screen);
        Assert.Contains("DatePicker open_date: 2024-01-15", screen);
        Assert.Contains("CheckBox show_tax: [x]", screen);
        Assert.DoesNotContain("Username", screen);
        // Find returns null when no control of that name exists.
        Assert.Null(app.Find("username"));
        Assert.Empty(app.Crashes);
    }

    [Fact]
    public void EditAndSaveStoresTheValuesAndASecondEditSavesToo()
    {
        using var app = NewAccountLoggedIn(fixture, out _, out _);
        // The first edit shows Save and Cancel; Cancel must hide them again.
        Do(app, "go settings", "set phone 555-0100");
        Do(app, "tap Cancel");
        Assert.Null(app.Find("LabelSave"));

        Do(app, "set phone 555-0101", "tap Save");
        Assert.Contains("Settings save successfully!", app.Show());
        // A second edit after a save must save again, not be ignored.
        Do(app, "tap Close", "set currency PHP", "set tax_rate 7.5", "tap Save");
        Assert.Contains("Settings save successfully!", app.Show());

        // Leaving for the menu and coming back reloads the values from the server.
        Do(app, "tap Close", "go menu", "go settings");
        string screen = app.Show();
        Assert.Contains("Entry phone: \"555-0101\"", screen);
        Assert.Contains("ComboBox currency: PHP", screen);
        Assert.Contains("Entry tax_rate: \"7.5\"", screen);
    }

    [Fact]
    public void OwnerSignatureIsSavedThenFoundAndShownAndClearReturnsToThePad()
    {
        using var app = NewAccountLoggedIn(fixture, out string account, out _);
        Do(app, "go settings", "tap Signature");
        Assert.Contains("SignaturePad ClientSignaturePad: (empty)", app.Show());

        Do(app, "sign ClientSignaturePad", "tap SaveSignatureButton");
        Assert.Contains("Your signature was saved.", app.Show());
        // The saved signature lands in the fixture's uploads folder, under a signatures directory
        // suffixed with the account, as user.png.
        byte[] png = File.ReadAllBytes(Path.Combine(fixture.Store.UploadsDir, $"signatures{account}", "user.png"));
        // The first four bytes must be the start of the PNG signature: 0x89, then "PNG".
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png[..4]);

        Do(app, "tap Close", "tap CloseSignatureButton", "tap Signature");
        // Only the prefix up to "?d=" is compared; the value after it is not checked.
        Assert.Contains($"Image signatureImage: {Origin}/api/uploads/signatures{account}/user.png?d=", app.Show());
        Do(app, "tap CloseSignatureButton", "go menu", "go settings", "tap Signature");
        string screen = app.Show();
        Assert.Contains($"Image signatureImage: {Origin}/api/uploads/signatures{account}/user.png?d=", screen);
        Assert.Contains("Button CloseSignatureButton: Close", screen);
        Assert.Contains("Button ClearSignatureButton: Clear", screen);

        // Clear replaces the shown image with an empty pad and a Save button.
        Do(app, "tap ClearSignatureButton");
        screen = app.Show();
        Assert.Contains("SignaturePad ClientSignaturePad: (empty)", screen);
        Assert.Contains("Button SaveSignatureButton: Save", screen);
    }

    [Fact]
    public void ContractTemplateOpensSavesAndCancelDiscards()
    {
        using var app = NewAccountLoggedIn(fixture, out _, out _);
        Do(app, "go settings", "tap \"Contract Template\"");
        Assert.Contains("RichTextEditor richTextEditorTemplateContract: Rental Agreement This agreement", app.Show());

        // The editor takes HTML but renders as plain text, so the heading and paragraph read as
        // one line.
        Do(app, "set richTextEditorTemplateContract <h2>Contract K4</h2><p>Terms for __client_name__</p>", "tap Save");
        Assert.Contains("The contract template was saved.", app.Show());
        Do(app, "tap Close", "tap \"Contract Template\"");
        Assert.Contains("RichTextEditor richTextEditorTemplateContract: Contract K4 Terms for __client_name__", app.Show());

        // Cancel closes the editor without saving, so the earlier saved template must come back.
        Do(app, "set richTextEditorTemplateContract <p>Not kept</p>", "tap Cancel");
        Assert.Null(app.Find("richTextEditorTemplateContract"));
        Do(app, "tap \"Contract Template\"");
        Assert.Contains("Contract K4 Terms for __client_name__", app.Show());
        Do(app, "tap Cancel");
    }

    [Fact]
    public void DashboardAndTheBackKeyReturnToTheDashboard()
    {
        using var app = fixture.LoggedIn();
        Do(app, "go settings", "tap Dashboard");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
        Do(app, "go settings", "back");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
    }
}
