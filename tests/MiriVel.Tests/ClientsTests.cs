using System.Text.Json.Nodes;
using MiriVel.Host;
using static MiriVel.Tests.LoginTests;
using static MiriVel.Tests.ReportsTests;
using static MiriVel.Tests.SettingsTests;

namespace MiriVel.Tests;

/// <summary>The clients page's jobs, through the page as the host starts it, against the stand-in server.</summary>
[Collection("app")]
public class ClientsTests(AppFixture fixture)
{
    HostSession OnClients()
    {
        var app = fixture.LoggedIn();
        // The wait lets the first load finish before any test reads the screen.
        Do(app, "go clients", "wait 2.5");
        return app;
    }

    /// <summary>
    /// Single throws on zero or several matches, which is why every client name goes through
    /// Unique.
    /// </summary>
    JsonNode Stored(string name) => AssetsTests.Stored(fixture, "clients", name);

    /// <summary>
    /// Appends eight hex characters of a new Guid, e.g. "Lea 3f9a0c1b", so runs sharing one store
    /// never clash.
    /// </summary>
    static string Unique(string first) => $"{first} {Guid.NewGuid().ToString("N")[..8]}";

    static void SelectByName(HostSession app, string name)
        => Do(app, "tap LabelSearch", $"set EntrySearch \"{name}\"", "tap ContinueButton", "select ClientsGridView 0");

    [Fact]
    public void AppearingRefreshAndDetailsShowTheAccountsClients()
    {
        string name = Unique("Lea");
        using var app = OnClients();
        Assert.DoesNotContain(name, app.Show());
        // The client is saved directly, after the page has loaded, so it can only appear once
        // LabelRefresh has fetched the list again.
        int id = Save("save_client.php", "client_id", ("name", name), ("email", "lea@example.org"), ("phone", "0917"));
        // Row 0 is the seed client with id 20; expanding it lists its details, including the empty
        // image previews.
        Do(app, "tap LabelRefresh", "expand ClientsGridView 0");
        string screen = app.Show();

        Assert.Contains("Label: Clients\n", screen);
        Assert.Contains("0  [-] | 20 | Juan Dela Cruz | juan@example.com | +639181112222", screen);
        Assert.Contains($"| {id} | {name} | lea@example.org | 0917", screen);
        foreach (var detail in new[] { "Email | juan@example.com", "Phone | +639181112222", "Address | 45 Mabini St, Manila", "Status | active",
                     "Id Number | N01-88-123456", "Client Photo | Image ImagePreview: (no image)", "Identification | Image ImagePreview: (no image)" })
            Assert.Contains(detail, screen);
        Assert.DoesNotContain("popup", screen);
        Assert.Empty(app.Crashes);
    }

    [Fact]
    public void SearchFiltersOnTheServerAndAMissKeepsTheList()
    {
        using var app = OnClients();
        // This search narrows the grid to exactly one row, Ana Santos.
        Do(app, "tap LabelSearch", "set EntrySearch 193334", "tap ContinueButton");
        string hit = app.Show();
        // A miss keeps the previous single row on screen and shows a message beside it.
        Do(app, "tap LabelSearch", "set EntrySearch nobody-like-this", "tap ContinueButton");
        string miss = app.Show();

        Assert.Contains("Grid ClientsGridView: 1 row\n", hit);
        Assert.Contains("| 21 | Ana Santos |", hit);
        Assert.Contains("| 21 | Ana Santos |", miss);
        Assert.Contains("No clients found.", miss);
    }

    [Fact]
    public void NewRendersTheFieldsSavesThenUpdatesTheSameClient()
    {
        string name = Unique("Rico");
        using var app = OnClients();
        Do(app, "tap LabelAdd");
        string form = app.Show();
        Assert.Contains("Entry name: \"\" (Name)", form);
        Assert.Contains("ComboBox status: (none: Select Status)  {active | pending | inactive | blocked}", form);
        Assert.Contains("ComboBox id_type: (none: Select ID Type)", form);
        Assert.Contains("CheckBox vip: [ ]", form);
        // The save button is absent until the form has a name.
        Assert.DoesNotContain("LabelSave", form);

        Do(app, $"set name \"{name}\"", "set email rico@example.org", "set id_number R-1", "tap LabelSave");
        Assert.Contains("Client added successfully!", app.Show());
        int id = (int)Stored(name)["id"];
        // A second save on the open form must update the client just added and not create another,
        // which Stored's Single would reject.
        Do(app, "tap Close", "set phone 0999", "tap LabelSave");
        Assert.Contains("Client updated successfully!", app.Show());
        Do(app, "tap Close", "tap LabelBack");

        var client = Stored(name);
        Assert.Equal((id, "rico@example.org", "0999", "R-1"), ((int)client["id"], (string)client["email"], (string)client["phone"], (string)client["meta"]["id_number"]));
        Assert.Contains($"| {id} | {name} | rico@example.org | 0999", app.Show());
    }

    [Fact]
    public void EditNeedsASelectionThenSavesThePrefilledForm()
    {
        string name = Unique("Mila");
        using var app = OnClients();
        Save("save_client.php", "client_id", ("name", name), ("email", "mila@example.org"), ("status", "pending"), ("id_type", "passport"), ("vip", "1"));
        Do(app, "tap LabelEdit");
        // With nothing selected, Edit only shows this message.
        Assert.Contains("Please select an client to edit.", app.Show());

        // Opens the editor on seed row 0 and leaves it with LabelBack before choosing the new
        // client by name.
        Do(app, "tap Close", "select ClientsGridView 0", "tap LabelEdit", "tap LabelBack");
        SelectByName(app, name);
        Do(app, "tap LabelEdit");
        string form = app.Show();
        Assert.Contains($"Entry name: \"{name}\"", form);
        // id_number was never saved, so its field is prefilled empty.
        Assert.Contains("Entry id_number: \"\"", form);
        Assert.Contains("ComboBox status: pending", form);
        Assert.Contains("ComboBox id_type: passport", form);
        // The stored "1" for vip shows as a ticked box.
        Assert.Contains("CheckBox vip: [x]", form);

        Do(app, "set address \"3 Luna St\"", "set status active", "tap LabelSave");
        Assert.Contains("Client updated successfully!", app.Show());
        var client = Stored(name);
        // id_type was left untouched on the form, yet it still reads passport, so saving sends the
        // prefilled values back along with the changed ones.
        Assert.Equal(("3 Luna St", "active", "passport"), ((string)client["address"], (string)client["status"], (string)client["meta"]["id_type"]));
    }

    [Fact]
    public void PhotoAndIdImageArePreviewedSentKeptAndShownEnlarged()
    {
        string name = Unique("Nora");
        byte[] png = Convert.FromHexString("89504E470D0A1A0A0000000D4948445200000001000000010802000000907753DE0000000C4944415478DA63F8CFC000000301010018DD8DB00000000049454E44AE426082");
        string photo = Path.Combine(fixture.Root, "nora.png"), idCard = Path.Combine(fixture.Root, "nora-id.png");
        File.WriteAllBytes(photo, png);
        // The second file copies the first with its last byte replaced by 0x83, so the two uploads
        // differ and each download can be matched to its own file.
        File.WriteAllBytes(idCard, png[..^1].Append((byte)0x83).ToArray());
        using var app = OnClients();
        Do(app, "tap LabelAdd", $"set name \"{name}\"", "pick " + photo, "tap photo_url_upload", "pick " + idCard, "tap id_image_url_upload");
        string form = app.Show();
        Assert.Contains("Image photo_url_view: (image data) (tap)", form);
        Assert.Contains("Image id_image_url_view: (image data) (tap)", form);
        Do(app, "tap photo_url_view", "tap LabelSave", "tap Close", "tap LabelBack");

        string photoPath = (string)Stored(name)["photo_url"], idPath = (string)Stored(name)["id_image_url"];
        Assert.Equal(File.ReadAllBytes(photo), Http.GetByteArrayAsync($"{Origin}/api/{photoPath}").Result);
        Assert.Equal(File.ReadAllBytes(idCard), Http.GetByteArrayAsync($"{Origin}/api/{idPath}").Result);
        SelectByName(app, name);
        Do(app, "expand ClientsGridView 0");
        string details = app.Show();
        // Each image has its own server path, shown in the details under its own label.
        Assert.Contains($"Client Photo | Image ImagePreview: {Origin}/api/{photoPath}", details);
        Assert.Contains($"Identification | Image ImagePreview: {Origin}/api/{idPath}", details);
        // With two ImagePreview images on screen, the tap reaches the Client Photo one, as the
        // next check shows.
        Do(app, "tap ImagePreview");
        Assert.Contains($"Image PopupImage: {Origin}/api/{photoPath}", app.Show());
        Do(app, "tap Close", "tap LabelEdit", "tap id_image_url_view");
        Assert.Contains($"Image PopupImage: {Origin}/api/{idPath}", app.Show());
        Assert.Empty(app.Crashes);
    }

    [Fact]
    public void KycIsRefusedWithoutCreditsAndShowsTheQrCodeAfterThePaidCall()
    {
        // A fresh account starts with no credits.
        string account = NewAccount(fixture, $"k{Guid.NewGuid():N}@example.com");
        using var app = fixture.StartApp();
        LogIn(app, account, "owner001", "abcd1234");
        // A dialog is open on arrival for this account, so Close comes before LabelKyc.
        Do(app, "go clients", "wait 2.5", "tap Close", "tap LabelKyc");
        Assert.Contains("You need to have at least 1 credit to access KYC.", app.Show());
        // The refusal costs nothing: the account still has no credits.
        Assert.Equal(0, fixture.Store.Credits(account));

        fixture.Store.MarkPaid(account, 2);
        // The page is left and entered again after the credits are granted, before KYC is tried a
        // second time.
        Do(app, "tap Close", "go menu", "go clients", "tap Close", "tap LabelKyc", "tap \"Generate QR\"");
        string screen = app.Show();
        Assert.Contains("Scan this QR Code with your camera", screen);
        Assert.DoesNotContain("Grid ClientsGridView", screen);
        // Takes the text after ": " on the one screen line that names kyc_generate_token.php,
        // which is the address behind the QR code.
        string qr = screen.Split('\n').Single(l => l.Contains("kyc_generate_token.php")).Split(": ")[1];
        Assert.StartsWith($"{Origin}/api/kyc_generate_token.php?token=", qr);
        var reply = Http.GetAsync(qr).Result;
        Assert.Equal("image/png", reply.Content.Headers.ContentType.MediaType);
        // The reply starts with the PNG signature bytes.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, reply.Content.ReadAsByteArrayAsync().Result[..4]);

        Do(app, "tap Close");
        screen = app.Show();
        // Closing the QR view brings the grid back.
        Assert.Contains("Grid ClientsGridView", screen);
        Assert.DoesNotContain("Scan this QR Code", screen);
    }

    [Fact]
    public void DashboardButtonsAndTheBackKeyReturnToTheMenu()
    {
        using var app = OnClients();
        // The dashboard label, the dashboard label on the add form and the back key each lead back
        // to the menu.
        Do(app, "tap LabelDashboard");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
        Do(app, "go clients", "tap LabelAdd", "tap LabelDashboardAddUpdate");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
        Do(app, "go clients", "back");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
    }
}
