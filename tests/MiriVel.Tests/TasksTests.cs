/*
 * Exercises the tasks page: its grid, search, the new/edit form and navigation. Tests log in to
 * the shared seeded account and give the tasks they add a random six-character suffix, so runs
 * don't collide. PostTask writes a task straight to the server with the login's token, after which
 * Refresh is needed for the page to show it. Row finds a task's index in the page's Tasks list so
 * grid commands can address it. The grid renders names upper-cased, which the regex checks follow.
 */
using System.Text.RegularExpressions;
using MiriVel.Host;
using MIRIVEL;
using static MiriVel.Tests.LoginTests;

namespace MiriVel.Tests;

/// <summary>The Tasks page's jobs, through the page as the host starts it, against the stand-in server.</summary>
[Collection("app")]
public class TasksTests(AppFixture fixture)
{
    static HostSession Tasks(AppFixture fixture)
    {
        var app = fixture.LoggedIn();
        app.Run("go tasks");
        return app;
    }

    /// <summary>
    /// FindIndex gives -1 when no task has the name, which makes the following grid command address
    /// no row.
    /// </summary>
    static int Row(HostSession app, string name) => app.OnUi(() => ((TasksPage)app.CurrentPage).Tasks.ToList().FindIndex(t => t.Name == name));

    /// <summary>Stores a task of this name on the asset (the Toyota, 10, by default), with no meta values, as the server takes it from the page.</summary>
    static void PostTask(string name, int asset = 10)
    {
        // Only name and asset_id are sent, so the task has no other fields set.
        var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["name"] = name, ["asset_id"] = $"{asset}" });
        // id=0 in the query asks the script to add a new task.
        Assert.True(Http.PostAsync($"{Origin}/api/save_task.php?token={Uri.EscapeDataString(AppShell.jwt_token)}&id=0", form).Result.IsSuccessStatusCode);
    }

    /// <summary>Fills the new-task form as a user does (the first edit shows Save and Cancel).</summary>
    static void NewTask(HostSession app, string name)
    {
        app.Run("tap New");
        // The Save label stays hidden until the form is first edited.
        Assert.DoesNotContain("LabelSave", app.Show());
        app.Run("set name " + name);
        Assert.Contains("Label LabelSave: Save", app.Show());
        // The asset is chosen by a part of its displayed name.
        app.Run("set asset_id Honda");
        app.Run("set amount 12.5");
        app.Run("set priority high");
        app.Run("set assigned_date 2030-03-04");
        app.Run("set location Garage");
    }

    [Fact]
    public void AppearingListsTheTasksWithTheirAssetRowDetailsShowMetaAndRefreshReloads()
    {
        using var app = Tasks(fixture);
        string screen = app.Show();
        Assert.Contains("Label: Tasks", screen);
        // A seeded row as the grid renders it: id, an expander with the date, the upper-cased name
        // with contact details, amount, status and priority.
        Assert.Contains("| 50 | [+] 2025-07-15 | REPLACE OIL FILTER ramon garcia +639175556666 ramon@example.com | 35.00 | PENDING | MEDIUM", screen);

        // Expanding row 0 shows that task's detail rows.
        app.Run("expand TasksGridView 0");
        screen = app.Show();
        Assert.Contains("Asset name | Generator 5kVA", screen);
        Assert.Contains("Location | Warehouse", screen);

        // The first six hex characters of a Guid make a short, likely-unique name.
        string name = "Oil " + Guid.NewGuid().ToString("N")[..6];
        // Creates a new asset through the rentals tests' multipart helper, so the task points at
        // an asset with an uploaded photo.
        int cart = RentalsTests.Post("save_asset.php", RentalsTests.Multipart("photo_url", ("name", "Cart " + name), ("type", "equipment")), "asset_id");
        PostTask(name, cart);
        app.Run("tap Refresh");
        app.Run($"expand TasksGridView {Row(app, name)}");
        screen = app.Show();
        // The regex wants the task's upper-cased row, one more line, then detail row 0 naming the
        // new asset.
        Assert.Matches($@"{name.ToUpperInvariant()}.*\n.*\n\s*0  Asset name \| Cart {name}", screen);
        // The lazy [\s\S]*? takes the first photo after this task's name; that image path is then
        // tapped to open the popup.
        string photo = Regex.Match(screen, $@"{name.ToUpperInvariant()}[\s\S]*?Asset Photo \| Image: (\S+) \(tap\)").Groups[1].Value;
        app.Run("tap " + photo);
        Assert.Contains("Image PopupImage: " + photo, app.Show());
    }

    [Fact]
    public void SearchReplacesTheListAndNoHitKeepsItAndSaysSo()
    {
        using var app = Tasks(fixture);
        app.Run("tap Search");
        app.Run("set EntrySearch tires");
        app.Run("tap Continue");
        // A hit replaces the list with just the matching tasks.
        Assert.Equal(new[] { "Change tires" }, app.OnUi(() => ((TasksPage)app.CurrentPage).Tasks.Select(t => t.Name).ToArray()));

        app.Run("tap Search");
        app.Run("set EntrySearch zz-no-such-task");
        app.Run("tap Continue");
        Assert.Contains("Label MessageLabel: No tasks found.", app.Show());
        // A search with no hits shows a message and keeps the previous list.
        Assert.Contains("CHANGE TIRES", app.Show());
    }

    [Fact]
    public void NewTaskIsStoredThenASecondSaveUpdatesItAndAFailedSaveSaysWhy()
    {
        using var app = Tasks(fixture);
        string name = "Wash " + Guid.NewGuid().ToString("N")[..6];
        NewTask(app, name);
        app.Run("tap Save");
        Assert.Equal("Task added successfully!", Text(app, "MessageLabel"));
        app.Run("tap Close");
        // After the first save the form stays on the saved task, so the next save updates it
        // instead of adding another.
        app.Run("set amount 15");
        app.Run("tap Save");
        Assert.Equal("Task updated successfully!", Text(app, "MessageLabel"));
        app.Run("tap Close");
        app.Run("tap Back");
        // Exactly one task of that name shows the second save did not add a duplicate.
        Assert.Single(app.OnUi(() => ((TasksPage)app.CurrentPage).Tasks.Where(t => t.Name == name).ToList()));
        app.Run($"expand TasksGridView {Row(app, name)}");
        Assert.Matches($@"{name.ToUpperInvariant()} +\| 15.00 \| PENDING \| HIGH\n.*\n\s*0  Asset name \| Honda Click 125", app.Show());

        app.Run("tap New");
        app.Run("set amount 3");
        app.Run("tap Save");
        // A form with no name fails, with the server's reason after "Failed".
        Assert.Equal("Failed\nThe task name is required.", Text(app, "MessageLabel"));
    }

    [Fact]
    public void EditNeedsASelectionThenShowsTheTaskAndSaveUpdatesIt()
    {
        using var app = Tasks(fixture);
        string name = "Paint " + Guid.NewGuid().ToString("N")[..6];
        NewTask(app, name);
        app.Run("tap Save");
        app.Run("tap Close");
        app.Run("tap Back");

        app.Run("tap Edit");
        // Edit checks for a grid selection before opening the form.
        Assert.Equal("Please select an task to edit.", Text(app, "MessageLabel"));
        app.Run("tap Close");
        app.Run($"select TasksGridView {Row(app, name)}");
        app.Run("tap Edit");
        string form = app.Show();
        Assert.Contains($"Entry name: \"{name}\"", form);
        Assert.Contains("ComboBox asset_id: Honda Click 125", form);
        Assert.Contains("Entry location: \"Garage\"", form);
        app.Run("set priority low");
        app.Run("tap Save");
        Assert.Equal("Task updated successfully!", Text(app, "MessageLabel"));
        app.Run("tap Close");
        app.Run("tap Back");
        // The amount of 12.5 typed at creation is kept and shown with two decimals.
        Assert.Matches($@"{name.ToUpperInvariant()} +\| 12.50 \| PENDING \| LOW", app.Show());

        string bare = "Bare " + Guid.NewGuid().ToString("N")[..6];
        // A task posted without a location must open with an empty location entry, not one left
        // over from the previous edit.
        PostTask(bare);
        app.Run("tap Refresh");
        app.Run($"select TasksGridView {Row(app, bare)}");
        app.Run("tap Edit");
        Assert.Contains("Entry location: \"\"", app.Show());
    }

    [Fact]
    public void DateCellButtonShowsTheTasksDate()
    {
        using var app = Tasks(fixture);
        // Tapping row 1's date cell shows that task's date in the message.
        app.Run("tap TasksGridView 1 Date");
        Assert.Equal("Date: 2025-03-10", Text(app, "MessageLabel"));
    }

    [Fact]
    public void BackDashboardAndTheBackKeyReturnToTheDashboard()
    {
        using var app = Tasks(fixture);
        app.Run("tap Dashboard");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);

        app.Run("go tasks");
        app.Run("tap New");
        // The add/update form has its own dashboard label, which leaves the form too.
        app.Run("tap LabelDashboardAddUpdate");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);

        app.Run("go tasks");
        app.Run("back");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
    }
}
