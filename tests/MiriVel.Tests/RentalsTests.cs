/*
 * Tests the Rentals page against a new account per test. Shop signs up, logs in, and stores one
 * asset and one client through the API with the app's JWT. Each test then adds rentals and
 * transactions through the same API before opening the page with "go rentals". Asserts read the
 * host's text dump from Show, the grid rows, and RentalsPage.Rentals on the UI thread. Post and
 * Multipart are internal static so other test classes can reuse them.
 */
using System.Text.Json.Nodes;
using MiriVel.Host;
using MIRIVEL;
using static MiriVel.Tests.LoginTests;

namespace MiriVel.Tests;

/// <summary>
/// The Rentals page's jobs, through the page as the host starts it, against the stand-in
/// server. Each test works in a new account with one asset (Kayak, with a photo) and one client
/// (Rico Diaz, with an ID image), stored as the Assets and Clients pages store them.
/// </summary>
[Collection("app")]
public class RentalsTests(AppFixture fixture)
{
    /// <summary>
    /// Ids returned by the server and set by Shop. Rental reads them, so Shop must run first. xUnit
    /// creates a new instance for each test, so the ids never carry over between tests.
    /// </summary>
    int asset, client;

    internal static int Post(string path, HttpContent form, string idKey)
    {
        // The token is escaped for the query string. The reply must be JSON whose idKey field
        // converts to an int; otherwise the cast throws.
        string reply = Http.PostAsync($"{Origin}/api/{path}?token={Uri.EscapeDataString(AppShell.jwt_token)}&id=0", form).Result.Content.ReadAsStringAsync().Result;
        return (int)JsonNode.Parse(reply)[idKey];
    }

    internal static MultipartFormDataContent Multipart(string file, params (string Key, string Value)[] fields)
    {
        // One file part under the given field name, named a.png, with a four-byte body, followed
        // by one text part for each field.
        var form = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 0x89, 0x50, 0x4E, 0x47 }), file, "a.png" } };
        foreach (var (key, value) in fields)
            form.Add(new StringContent(value), key);
        return form;
    }

    /// <summary>
    /// The rate is formatted in the current culture by interpolation (40 gives "40"). Status
    /// defaults to completed.
    /// </summary>
    int Rental(string type, string start, string end, double rate, string status = "completed") => Post("save_rental.php", new FormUrlEncodedContent(
        new Dictionary<string, string>
        {
            ["asset_id"] = $"{asset}", ["client_id"] = $"{client}", ["rental_type"] = type, ["rental_rate"] = $"{rate}",
            ["start_datetime"] = start, ["end_datetime"] = end, ["status"] = status,
        }), "rental_id");

    /// <summary>
    /// Stores a transaction on a rental. Notes default to empty.
    /// </summary>
    static void Transaction(int rental, string type, double amount, string when, string notes = "") => Post("save_transaction.php", new FormUrlEncodedContent(
        new Dictionary<string, string> { ["rental_id"] = $"{rental}", ["type"] = type, ["amount"] = $"{amount}", ["datetime"] = when, ["notes"] = notes }), "transaction_id");

    /// <summary>Logs in to a new account and stores its asset and client (the page is not opened yet).</summary>
    HostSession Shop()
    {
        // Logs in by hand with the fixed credentials that NewAccount gives every account.
        string account = NewAccount(fixture, $"r{Guid.NewGuid():N}@example.com");
        var app = fixture.StartApp();
        app.Run("set LoginAccount " + account);
        app.Run("set LoginUsername owner001");
        app.Run("set LoginPassword abcd1234");
        app.Run("tap LoginButton");
        // The asset comes with a photo and the client with an ID image, which the header image
        // tests later open.
        asset = Post("save_asset.php", Multipart("photo_url", ("name", "Kayak"), ("type", "boat"), ("price_hourly", "8"), ("price_daily", "40")), "asset_id");
        client = Post("save_client.php", Multipart("id_image_url", ("name", "Rico Diaz"), ("email", "rico@example.com")), "client_id");
        return app;
    }

    /// <summary>
    /// Looks up the rental's index in the page's Rentals list, since the grid order need not follow
    /// the order of creation, and selects that row. The index is -1 if the rental is missing.
    /// </summary>
    static void Select(HostSession app, int rental)
        => app.Run($"select RentalsGridView {app.OnUi(() => ((RentalsPage)app.CurrentPage).Rentals.ToList().FindIndex(r => r.Id == rental))}");

    [Fact]
    public void AppearingListsTheRentalsWithAssetAndClientRefreshAndSearchReloadAndDetailsShowFields()
    {
        using var app = Shop();
        Rental("daily", "2031-01-01 08:00", "2031-01-04 08:00", 40, "reserved");
        app.Run("go rentals");
        string screen = app.Show();
        Assert.Contains("Label: Rentals", screen);
        // A new reserved rental shows as unpaid with a balance of 0.00.
        Assert.Contains("| Kayak | Rico Diaz | daily | 40.00 | 2031-01-01 08:00:00 | 2031-01-04 08:00:00 | reserved | unpaid | 0.00", screen);
        app.Run("expand RentalsGridView 0");
        Assert.Contains("Client Email | rico@example.com", app.Show());

        Rental("hourly", "2031-02-01 08:00", "2031-02-01 10:00", 8, "reserved");
        app.Run("tap Refresh");
        Assert.Contains("| Kayak | Rico Diaz | hourly | 8.00 |", app.Show());
        app.Run("tap Search");
        // Searching for "hourly" is expected to leave only the hourly rental in the list.
        app.Run("set EntrySearch hourly");
        app.Run("tap Continue");
        Assert.Equal(new[] { "hourly" }, app.OnUi(() => ((RentalsPage)app.CurrentPage).Rentals.Select(r => r.Rental_type).ToArray()));
    }

    [Fact]
    public void NewRentalIsStoredASecondSaveUpdatesItAndEditNeedsASelection()
    {
        using var app = Shop();
        app.Run("go rentals");
        // The wait lets the empty list finish loading before its popup is read.
        app.Run("wait 2");
        Assert.Equal("No rentals found.", Text(app, "MessageLabel"));
        app.Run("tap Close");
        app.Run("tap Edit");
        Assert.Equal("Please select a rental to edit.", Text(app, "MessageLabel"));
        app.Run("tap Close");

        app.Run("tap New");
        string form = app.Show();
        // The host's dump lists each ComboBox's placeholder and its choices in braces.
        Assert.Contains("ComboBox asset_id: (none: Select/Search Asset)  {Kayak}", form);
        Assert.Contains("ComboBox client_id: (none: Select/Search Client)  {Rico Diaz}", form);
        Assert.Contains("ComboBox rental_type: (none: Select Rental Type)  {hourly | daily | monthly}", form);
        app.Run("set asset_id Kayak");
        // A partial name is enough to pick the client.
        app.Run("set client_id Rico");
        app.Run("set rental_type daily");
        app.Run("set start_datetime 2032-01-01 08:00");
        app.Run("set end_datetime 2032-01-03 08:00");
        app.Run("set status reserved");
        app.Run("set pickup_location Pier");
        app.Run("tap Save");
        Assert.Equal("Rental added successfully!", Text(app, "MessageLabel"));
        app.Run("tap Close");
        // A second Save on the same form updates the rental it just added, and Single below
        // confirms that no second rental was created.
        app.Run("set rental_rate 45");
        app.Run("tap Save");
        Assert.Equal("Rental updated successfully!", Text(app, "MessageLabel"));
        app.Run("tap Close");
        app.Run("tap Back");
        Assert.Contains("| Kayak | Rico Diaz | daily | 45.00 | 2032-01-01 08:00:00 | 2032-01-03 08:00:00 | reserved |", app.Show());
        Assert.Single(app.OnUi(() => ((RentalsPage)app.CurrentPage).Rentals.ToList()));

        app.Run("select RentalsGridView 0");
        app.Run("tap Edit");
        string edited = app.Show();
        Assert.Contains("Entry rental_rate: \"45\"", edited);
        Assert.Contains("Entry pickup_location: \"Pier\"", edited);
        app.Run("tap Back");
        // This rental is created through the API without a pickup location. Editing it shows an
        // empty field, so the previous form's value does not carry over.
        int bare = Rental("daily", "2032-02-01 08:00", "2032-02-02 08:00", 40, "reserved");
        app.Run("tap Refresh");
        Select(app, bare);
        app.Run("tap Edit");
        Assert.Contains("Entry pickup_location: \"\"", app.Show());
    }

    [Fact]
    public void TransactionsOfTheSelectedRentalAreListedUnderItsHeaderAndANewOneIsStored()
    {
        using var app = Shop();
        // An hourly rental from 08:00 to 13:00, which is 5 hours, hence the "/ 5 hours" shown in
        // the header.
        int rental = Rental("hourly", "2033-01-01 08:00", "2033-01-01 13:00", 12, "reserved");
        app.Run("go rentals");
        Select(app, rental);
        app.Run("tap Transactions");
        Assert.Equal("Kayak", Text(app, "TransactionAssetName"));
        Assert.Equal("Rico Diaz", Text(app, "TransactionClientName"));
        Assert.Equal("0 / 5 hours", Text(app, "TransactionTotalPeriod"));

        app.Run("tap New Transaction");
        // The new transaction form comes preselected with the rental that was selected.
        Assert.Contains("ComboBox rental_id: Kayak (Rico Diaz) (reserved)", app.Show());
        app.Run("set amount 30");
        app.Run("set datetime 2032-12-20 12:00");
        app.Run("set notes deposit");
        app.Run("tap Save");
        // Saving without a type is refused by the type rule.
        Assert.Contains("The type must be payment, adjustment, penalty or refund.", Text(app, "MessageLabel"));
        app.Run("tap Close");
        app.Run("set type payment");
        app.Run("tap Save");
        Assert.Equal("Transaction added successfully!", Text(app, "MessageLabel"));
        app.Run("tap Close");
        app.Run("tap Back");
        Assert.Contains("0  [+] | payment | 2032-12-20 12:00:00 | 30.00", app.Show());
        // With only the 30 payment stored, the balance shows -30.00.
        Assert.Equal("-30.00", Text(app, "TransactionBalance"));
    }

    [Fact]
    public void LedgerOfTheSelectedRentalShowsItsPeriodsUnderItsHeader()
    {
        using var app = Shop();
        // Two days at 25 make 50 in charges. The 50 payment brings the balance to 0.00, and the
        // ledger shows one row per day.
        int rental = Rental("daily", "2021-04-01 08:00", "2021-04-03 08:00", 25);
        Transaction(rental, "payment", 50, "2021-04-02 09:00");
        app.Run("go rentals");
        Select(app, rental);
        app.Run("tap Ledger");
        string screen = app.Show();
        Assert.Equal("2 / 2 days", Text(app, "TransactionTotalPeriod"));
        Assert.Equal("0.00", Text(app, "TransactionBalance"));
        Assert.Contains("0  2021-04-01 | due | 25 | 25 | 0 |", screen);
        Assert.Contains("1  2021-04-02 | paid | 25 | 25 | 50 | 0 | 0 | 2021-04-02 09:00:00 | 0 |", screen);
    }

    [Fact]
    public void ClientSignatureIsClearedCancelledThenSavedAndReopensInViewMode()
    {
        using var app = Shop();
        int rental = Rental("daily", "2034-01-01 08:00", "2034-01-02 08:00", 40, "reserved");
        app.Run("go rentals");
        Select(app, rental);
        app.Run("tap Signature");
        Assert.Contains("SignaturePad ClientSignaturePad: (empty)", app.Show());
        // "sign" draws one stroke on the pad, and Clear empties the pad again. Cancel closes the
        // popup without saving.
        app.Run("sign ClientSignaturePad");
        Assert.Contains("SignaturePad ClientSignaturePad: signed (1 stroke)", app.Show());
        app.Run("tap ClearSignatureButton");
        Assert.Contains("SignaturePad ClientSignaturePad: (empty)", app.Show());
        app.Run("tap CancelSignatureButton");
        Assert.DoesNotContain("PopupSignature", app.Show());

        app.Run("tap Signature");
        app.Run("sign ClientSignaturePad");
        app.Run("tap SaveSignatureButton");
        Assert.Equal("The client's signature was saved.", Text(app, "MessageLabel"));
        app.Run("tap Close");
        string screen = app.Show();
        // Right after saving, the popup shows the signature from image data instead of the pad.
        Assert.Contains("Image signatureImage: (image data)", screen);
        Assert.DoesNotContain("SignaturePad", screen);
        app.Run("tap CloseSignatureButton");

        app.Run("tap Refresh");
        Select(app, rental);
        app.Run("tap Signature");
        // After a refresh, the saved signature loads from the server's uploads folder, with the
        // rental id in the file name.
        Assert.Matches($@"Image signatureImage: {Origin}/api/uploads/signatures\S*/rental_{rental}_\d+\.png", app.Show());
    }

    [Fact]
    public void TappingTheAssetOrClientImageInTheHeaderShowsItEnlarged()
    {
        using var app = Shop();
        int rental = Rental("daily", "2035-01-01 08:00", "2035-01-02 08:00", 40, "reserved");
        app.Run("go rentals");
        Select(app, rental);
        app.Run("tap Transactions");
        app.Run("tap ImageAsset");
        // Tapping the header images opens them from the server's uploads: the asset's photo and
        // then the client's ID image.
        Assert.Matches($@"Image PopupImage: {Origin}/api/uploads/assets/\d+/asset_\d+\.png", app.Show());
        app.Run("tap Close");
        app.Run("tap ImageClient");
        Assert.Matches($@"Image PopupImage: {Origin}/api/uploads/clients/\d+/id_\d+\.png", app.Show());
    }

    [Fact]
    public void BackDashboardAndTheBackKeyReturnToTheDashboard()
    {
        // Uses the shared login account, whose grid is expected to have at least one row for
        // "select RentalsGridView 0".
        using var app = fixture.LoggedIn();
        app.Run("go rentals");
        app.Run("tap Dashboard");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);

        app.Run("go rentals");
        app.Run("select RentalsGridView 0");
        app.Run("tap Ledger");
        // LabelDashboardAddUpdate on the ledger view also returns to the dashboard.
        app.Run("tap LabelDashboardAddUpdate");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);

        app.Run("go rentals");
        // The back key on the Rentals page returns to MenuPage as well.
        app.Run("back");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
    }
}
