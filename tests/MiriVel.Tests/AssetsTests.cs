using System.Text.Json.Nodes;
using MiriVel.Host;
using static MiriVel.Tests.LoginTests;
using static MiriVel.Tests.ReportsTests;
using static MiriVel.Tests.SettingsTests;

namespace MiriVel.Tests;

/// <summary>The assets page's jobs, through the page as the host starts it, against the stand-in server.</summary>
[Collection("app")]
public class AssetsTests(AppFixture fixture)
{
    /// <summary>The seed admin on the assets page, its first load over.</summary>
    HostSession OnAssets()
    {
        var app = fixture.LoggedIn();
        // The wait lets the page's first load finish, so the first Show reads a filled grid and
        // not an empty one.
        Do(app, "go assets", "wait 2.5");
        return app;
    }

    /// <summary>The stored asset of this name, as the server's data file holds it.</summary>
    internal static JsonNode Stored(AppFixture fixture, string list, string name)
        => JsonNode.Parse(File.ReadAllText(fixture.Store.DbFile))[list].AsArray().Single(a => (string)a["name"] == name);

    /// <summary>
    /// Single throws when no asset or more than one asset has this name, so each test gives its
    /// assets a name no other test or earlier run can share.
    /// </summary>
    JsonNode Stored(string name) => Stored(fixture, "assets", name);

    /// <summary>Searches the grid down to this one name, then selects its row.</summary>
    static void SelectByName(HostSession app, string name)
        => Do(app, "tap LabelSearch", $"set EntrySearch \"{name}\"", "tap ContinueButton", "select AssetsGridView 0");

    [Fact]
    public void AppearingRefreshAndDetailsShowTheAccountsAssets()
    {
        // Eight hex characters of a new Guid make the name unique in the shared store, which keeps
        // Stored's Single from finding two matches.
        string name = "Tent " + Guid.NewGuid().ToString("N")[..8];
        using var app = OnAssets();
        // The asset is saved only after the page has loaded, so its absence here and presence
        // after LabelRefresh prove that the refresh fetched it again.
        Assert.DoesNotContain(name, app.Show());
        int id = Save("save_asset.php", "asset_id", ("name", name), ("type", "equipment"), ("status", "available"));
        // Row 1 is the seed asset with id 11; expanding it shows its details under the row and
        // turns its marker from [+] to [-].
        Do(app, "tap LabelRefresh", "expand AssetsGridView 1");
        string screen = app.Show();

        Assert.Contains("Label: Assets\n", screen);
        Assert.Contains("0  [+] | 10 | Toyota Vios 2022 | car | rented", screen);
        Assert.Contains($"| {id} | {name} | equipment | available", screen);
        Assert.Contains("1  [-] | 11 | Honda Click 125 | motorcycle | available", screen);
        Assert.Contains("Description | Scooter with top box", screen);
        // The expected text is formatted with the current culture, as the page formats it, so the
        // check holds under any culture (25 gives "25.00" in en-US).
        Assert.Contains("Price Daily | " + 25.ToString("N2"), screen);
        Assert.Contains("Plate Number | 123 ABC", screen);
        Assert.Contains("Helmet Included | 1", screen);
        Assert.Contains("Photo | Image ImagePreview: (no image)", screen);
        // A popup on screen would mean the page raised a message while loading or refreshing.
        Assert.DoesNotContain("popup", screen);
        Assert.Empty(app.Crashes);
    }

    [Fact]
    public void SearchFiltersOnTheServerAndAMissKeepsTheList()
    {
        using var app = OnAssets();
        // The search text is upper case but still matches the boat, so the filter ignores case.
        Do(app, "tap LabelSearch", "set EntrySearch BOAT", "tap ContinueButton");
        string hit = app.Show();
        // A search with no match leaves the previous result (the boat) in the grid and adds a
        // message instead of emptying it.
        Do(app, "tap LabelSearch", "set EntrySearch nothing-like-this", "tap ContinueButton");
        string miss = app.Show();

        Assert.Contains("12 | Blue Marlin | boat", hit);
        Assert.DoesNotContain("Toyota", hit);
        Assert.Contains("12 | Blue Marlin | boat", miss);
        Assert.Contains("No assets found.", miss);
    }

    [Fact]
    public void AddRendersTheTypesFieldsSavesThenUpdatesAndCancelReloads()
    {
        string name = "Jet " + Guid.NewGuid().ToString("N")[..8];
        using var app = OnAssets();
        Do(app, "tap LabelAdd");
        // The form starts with no unit type and no save button; choosing a type is what renders
        // its fields.
        Assert.Contains("ComboBox UnitTypePicker: (none: Select Unit Type)  {Car | Motorcycle | Boat | Equipment}", app.Show());
        Do(app, "set UnitTypePicker Car");
        string form = app.Show();
        Assert.Contains("Editor description: \"\"", form);
        Assert.Contains("ComboBox transmission: (none: Select Transmission)", form);
        Assert.Contains("DatePicker insured_until: " + DateTime.Today.ToString("yyyy-MM-dd"), form);
        // Latitude is not among the car's fields, so it must not appear once Car is chosen.
        Assert.DoesNotContain("Latitude", form);
        Assert.DoesNotContain("LabelSave", form);

        Do(app, $"set name \"{name}\"", "set price_daily 80", "set plate_number XY-1", "tap LabelSave");
        Assert.Contains("Asset added successfully!", app.Show());
        int id = (int)Stored(name)["id"];
        // The second save on the same open form must update the record added by the first; a
        // second record with the same name would make Stored throw.
        Do(app, "tap Close", "set seats 4", "tap LabelSave");
        Assert.Contains("Asset updated successfully!", app.Show());
        Do(app, "tap Close", "tap LabelBack");

        var asset = Stored(name);
        // The daily price is stored as a number, while seats arrive in meta as the string "4".
        Assert.Equal((id, "car", 80.0, "XY-1", "4"), ((int)asset["id"], (string)asset["type"], (double)asset["price_daily"], (string)asset["meta"]["plate_number"], (string)asset["meta"]["seats"]));
        Assert.Contains($"| {id} | {name} | car |", app.Show());
    }

    [Fact]
    public void EditNeedsASelectionThenSavesThePrefilledForm()
    {
        string name = "Van " + Guid.NewGuid().ToString("N")[..8];
        using var app = OnAssets();
        int id = Save("save_asset.php", "asset_id", ("name", name), ("type", "equipment"), ("status", "rented"), ("last_service", "2026-01-02"));
        Do(app, "tap LabelEdit");
        Assert.Contains("Please select an asset to edit.", app.Show());

        // Opens the editor on the seed's fourth row and leaves it with LabelBack before choosing
        // the new asset by name.
        Do(app, "tap Close", "select AssetsGridView 3", "tap LabelEdit", "tap LabelBack");
        SelectByName(app, name);
        Do(app, "tap LabelEdit");
        string form = app.Show();
        // The header shows the record's id and its type in upper case.
        Assert.Contains($"Label UnitTypeSelected: Asset # {id} - EQUIPMENT", form);
        Assert.Contains($"Entry name: \"{name}\"", form);
        Assert.Contains("ComboBox status: rented", form);
        Assert.Contains("DatePicker last_service: 2026-01-02", form);
        Assert.Contains("Entry serial_number: \"\"", form);

        Do(app, "set serial_number SN-10", "tap LabelSave");
        Assert.Contains("Asset updated successfully!", app.Show());
        var asset = Stored(name);
        Assert.Equal(("SN-10", "rented", "equipment"), ((string)asset["meta"]["serial_number"], (string)asset["status"], (string)asset["type"]));
    }

    [Fact]
    public void PhotoIsPreviewedSentKeptUnderUploadsAndShownEnlarged()
    {
        string name = "Raft " + Guid.NewGuid().ToString("N")[..8];
        string file = Path.Combine(fixture.Root, "raft.png");
        // The bytes go into a file under the fixture's root, which is deleted with the root when
        // the fixture is disposed.
        File.WriteAllBytes(file, Convert.FromHexString("89504E470D0A1A0A0000000D49484452000000010000000108020000009077"
            + "53DE0000000C4944415478DA63F8CFC000000301010018DD8DB00000000049454E44AE426082"));
        using var app = OnAssets();
        Do(app, "tap LabelAdd", "set UnitTypePicker Boat", $"set name \"{name}\"", "pick " + file, "tap photo_url_upload");
        // The preview shows the picked data before anything is saved.
        Assert.Contains("Image photo_url_view: (image data) (tap)", app.Show());
        Do(app, "tap photo_url_view", "tap LabelSave", "tap Close", "tap LabelBack");

        string path = (string)Stored(name)["photo_url"];
        Assert.StartsWith("uploads/", path);
        // The server keeps the upload under uploads/ and serves back byte for byte what was
        // picked.
        Assert.Equal(File.ReadAllBytes(file), Http.GetByteArrayAsync($"{Origin}/api/{path}").Result);
        SelectByName(app, name);
        // Both the expanded details and the edit form must enlarge the saved photo from its server
        // address.
        Do(app, "expand AssetsGridView 0", "tap ImagePreview");
        Assert.Contains($"Image PopupImage: {Origin}/api/{path}", app.Show());
        Do(app, "tap Close", "tap LabelEdit", "tap photo_url_view");
        Assert.Contains($"Image PopupImage: {Origin}/api/{path}", app.Show());
        Assert.Empty(app.Crashes);
    }

    [Fact]
    public void DashboardButtonsAndTheBackKeyReturnToTheMenu()
    {
        using var app = OnAssets();
        // The dashboard label, the dashboard label on the add form and the back key each lead back
        // to the menu.
        Do(app, "tap LabelDashboard");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
        Do(app, "go assets", "tap LabelAdd", "tap LabelDashboardAddUpdate");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
        Do(app, "go assets", "back");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
    }

    [Fact]
    public void FormDataSendsDatesAsIsoAndCheckboxesAsOneOrZeroAndLeavesEmptyValuesOut()
    {
        string dated = "Saw " + Guid.NewGuid().ToString("N")[..8], ticked = "Bike " + Guid.NewGuid().ToString("N")[..8];
        using var app = OnAssets();
        Do(app, "tap LabelAdd", "set UnitTypePicker Equipment", $"set name \"{dated}\"", "set last_service 2027-03-05", "tap LabelSave", "tap Close", "tap LabelBack");
        Do(app, "tap LabelAdd", "set UnitTypePicker Motorcycle", $"set name \"{ticked}\"", "set plate_number AB-1", "set helmet_included true", "tap LabelSave");
        Assert.Equal("1", (string)Stored(ticked)["meta"]["helmet_included"]);
        // Clearing plate_number and unticking the box must send "0" for the box and leave the
        // empty plate out, so the server keeps "AB-1".
        Do(app, "tap Close", "set helmet_included false", "set plate_number \"\"", "tap LabelSave");

        // Only the date was filled, so meta holds just last_service, in yyyy-MM-dd form; every
        // empty field was left out.
        Assert.Equal("{\"last_service\":\"2027-03-05\"}", Stored(dated)["meta"].ToJsonString());
        var bike = Stored(ticked)["meta"];
        // engine_cc was never filled, so it never reaches meta.
        Assert.Equal(("0", "AB-1", null), ((string)bike["helmet_included"], (string)bike["plate_number"], bike["engine_cc"]));
    }
}
