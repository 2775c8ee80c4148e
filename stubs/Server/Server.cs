// The stand-in for the app's PHP backend: the web server, its routing by path alone, and the
// start-up, sign-in (own and Google's stand-in) and billing (PayMongo's pg.php stand-in) paths.
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace MiriVel.Server;

/// <summary>Builds the stand-in server; tests run it in-process.</summary>
public static class MiriVelServer
{
    /// <summary>A server on url (e.g. http://127.0.0.1:5080; always bound to 127.0.0.1) keeping its
    /// data in dataDir (seeded on first start). Call StartAsync/RunAsync on the result.</summary>
    public static WebApplication Create(string url, string dataDir)
    {
        var uri = new UriBuilder(url) { Host = "127.0.0.1", Path = "" };
        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.WebHost.UseUrls(uri.Uri.GetLeftPart(UriPartial.Authority));
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Logging.AddFilter("Microsoft.Hosting.Lifetime", LogLevel.Information);
        var store = Store.Open(dataDir, Path.Combine(AppContext.BaseDirectory, "seed"));
        builder.Services.AddSingleton(store);
        var app = builder.Build();
        app.Run(ctx => Router.Handle(ctx, store));
        return app;
    }

    /// <summary>The store of a server made by Create (for tests: MarkPaid, Maintenance, ...).</summary>
    public static Store StoreOf(WebApplication app) => app.Services.GetRequiredService<Store>();
}

/// <summary>One request: its query, form, files, JSON body and (after the token check) session.</summary>
internal sealed class Call
{
    public HttpContext Http { get; init; }
    public Store Store { get; init; }
    public Session Session { get; set; }
    public User User { get; set; }
    public string Account => Session?.Account;
    public IFormCollection FormData { get; private set; }

    public string Q(string key) => Http.Request.Query[key].ToString();
    public string Method => Http.Request.Method;
    public string Origin => $"{Http.Request.Scheme}://{Http.Request.Host}";

    /// <summary>The posted form (urlencoded or multipart), name to value.</summary>
    public async Task<Dictionary<string, string>> Form()
    {
        if (!Http.Request.HasFormContentType)
            return new Dictionary<string, string>();
        FormData ??= await Http.Request.ReadFormAsync();
        return FormData.ToDictionary(p => p.Key, p => p.Value.ToString());
    }

    public IFormFile File(string name) => FormData?.Files.GetFile(name);

    /// <summary>The JSON object posted as the body, or null.</summary>
    public async Task<JsonObject> JsonBody()
    {
        try
        {
            using var reader = new StreamReader(Http.Request.Body);
            return JsonNode.Parse(await reader.ReadToEndAsync()) as JsonObject;
        }
        catch (JsonException)
        {
            return null;
        }
    }

    /// <summary>A JSON body posted as JSON, else the posted form, as strings.</summary>
    public async Task<Dictionary<string, string>> Body()
    {
        if (Http.Request.HasFormContentType)
            return await Form();
        var json = await JsonBody();
        var result = new Dictionary<string, string>();
        if (json != null)
            foreach (var (key, value) in json)
                result[key] = value is JsonValue v ? v.ToString() : value?.ToJsonString();
        return result;
    }
}

internal static class Router
{
    internal static readonly JsonSerializerOptions Plain = new() { PropertyNamingPolicy = null, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    internal static IResult Json(object value, int status = 200) => Results.Json(value, Plain, statusCode: status);

    internal static IResult Fail(string error, int status = 400) => Json(new { success = false, error }, status);

    internal static IResult Html(string html, int status = 200) =>
        Results.Content(html, "text/html; charset=utf-8", Encoding.UTF8, status);

    internal static string H(object text) => WebUtility.HtmlEncode(Convert.ToString(text, CultureInfo.InvariantCulture) ?? "");

    internal static string Page(string title, string body) =>
        $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{H(title)}</title></head><body><h1>{H(title)}</h1>{body}</body></html>";

    /// <summary>Paths that need no token, by their last segment.</summary>
    private static readonly Dictionary<string, Func<Call, Task<IResult>>> Open = new()
    {
        ["maintenance_status.php"] = c => Task.FromResult(c.Store.Read(d => Json(new { maintenance = d.Maintenance, message = d.MaintenanceMessage }))),
        ["settings_api.php"] = c => Task.FromResult(SettingsApi(c)),
        ["update_required.php"] = c => Task.FromResult(Json(new { version = c.Store.LatestVersion })),
        ["assets_fields.php"] = Fields,
        ["clients_fields.php"] = Fields,
        ["rentals_fields.php"] = Fields,
        ["transactions_fields.php"] = Fields,
        ["tasks_fields.php"] = Fields,
        ["users_fields.php"] = Fields,
        ["signups_fields.php"] = Fields,
        ["login.php"] = Auth.Login,
        ["signup.php"] = Auth.Signup,
        ["confirm.php"] = Auth.Confirm,
        ["resend_confirmation.php"] = Auth.ResendConfirmation,
        ["forgot_password.php"] = Auth.ForgotPassword,
        ["google_auth.php"] = Auth.GoogleAuth,
        ["auth"] = Auth.GoogleSignIn,
        ["token"] = Auth.GoogleToken,
        ["userinfo"] = Auth.GoogleUserInfo,
    };

    /// <summary>Paths that need token= (a token from login), by their last segment.</summary>
    private static readonly Dictionary<string, Func<Call, Task<IResult>>> Guarded = new()
    {
        ["credit_balance.php"] = c => Task.FromResult(Json(c.Store.Credits(c.Account))),
        ["pg.php"] = Billing,
        ["todays_insight.php"] = Reports.TodaysInsight,
        ["get_assets_v2.php"] = Records.GetAssets,
        ["save_asset.php"] = Records.SaveAsset,
        ["get_clients.php"] = Records.GetClients,
        ["save_client.php"] = Records.SaveClient,
        ["get_tasks.php"] = Records.GetTasks,
        ["save_task.php"] = Records.SaveTask,
        ["get_users.php"] = Records.GetUsers,
        ["save_users.php"] = Records.SaveUser,
        ["save_adminpassword.php"] = Records.SaveAdminPassword,
        ["get_settings.php"] = Records.GetSettings,
        ["save_settings.php"] = Records.SaveSettings,
        ["save_signature_owner.php"] = Records.SaveOwnerSignature,
        ["save_signature.php"] = Records.SaveRentalSignature,
        ["get_email_contract_template.php"] = Records.GetContractTemplate,
        ["save_contract_template.php"] = Records.SaveContractTemplate,
        ["get_rentals.php"] = Records.GetRentals,
        ["save_rental.php"] = Records.SaveRental,
        ["get_transactions.php"] = Records.GetTransactions,
        ["save_transaction.php"] = Records.SaveTransaction,
        ["get_rental_ledger.php"] = Records.GetRentalLedger,
        ["kyc_generate_token.php"] = Reports.KycGenerateToken,
        ["map_view.php"] = Reports.MapView,
        ["get_reports.php"] = Reports.GetReports,
    };

    internal static async Task Handle(HttpContext ctx, Store store)
    {
        var path = ctx.Request.Path.Value ?? "/";
        var call = new Call { Http = ctx, Store = store };
        IResult result;
        try
        {
            int uploads = path.IndexOf("uploads/", StringComparison.OrdinalIgnoreCase);
            int reports = path.IndexOf("/reports/", StringComparison.OrdinalIgnoreCase);
            var last = path.TrimEnd('/').Split('/').Last();
            var name = last.ToLowerInvariant();
            if (uploads >= 0)
                result = Files.Upload(store, Uri.UnescapeDataString(path[(uploads + "uploads/".Length)..]));
            else if (reports >= 0 && name.EndsWith(".pdf"))
                result = Files.Report(store, Uri.UnescapeDataString(last));
            else if (Open.TryGetValue(name, out var open))
                result = await open(call);
            else if (Guarded.TryGetValue(name, out var guarded) || (guarded = Reports.ReportApi(store, name)) != null)
                result = CheckToken(call) ?? await guarded(call);
            else
                result = Json(new { error = $"Unknown path {path}" }, 404);
        }
        catch (Exception ex)
        {
            Console.WriteLine($"[server] {ctx.Request.Method} {path} failed: {ex}");
            result = Fail("Server error: " + ex.Message, 500);
        }
        await result.ExecuteAsync(ctx);
    }

    /// <summary>Null when token= names a live session (and account=, when sent, is its account); else the 401/403 reply.</summary>
    private static IResult CheckToken(Call c)
    {
        var token = c.Q("token");
        var found = c.Store.Read(d =>
        {
            var s = d.Sessions.FirstOrDefault(x => x.Token == token);
            var u = s == null ? null : d.Users.FirstOrDefault(x => x.Id == s.UserId && x.Account == s.Account);
            return (s, u);
        });
        if (string.IsNullOrEmpty(token) || found.s == null || found.u == null || found.u.Status != "active")
            return Json(new { error = "Invalid or expired token. Please log in again." }, 401);
        var account = c.Q("account");
        if (!string.IsNullOrEmpty(account) && account != found.s.Account)
            return Json(new { error = "The account does not match the session." }, 403);
        c.Session = found.s;
        c.User = found.u;
        return null;
    }

    // ---- start-up ----

    private const string SettingsKey = "MiriVel-settings-key-2024-32byte";

    /// <summary>AES-256-CBC, PKCS7, base64(16-byte IV + cipher), as the app's AesEncryption decrypts.</summary>
    internal static string Encrypt(string plain)
    {
        using var aes = Aes.Create();
        aes.Key = Encoding.UTF8.GetBytes(SettingsKey);
        aes.GenerateIV();
        var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(plain), aes.IV, PaddingMode.PKCS7);
        return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
    }

    private static IResult SettingsApi(Call c)
    {
        var plain = c.Store.Read(d => d.AppSettings.ToJsonString());
        return Json(new { status = "success", data = Encrypt(plain) });
    }

    /// <summary>The field definitions ship beside the server as seed/fields/NAME.json.</summary>
    private static async Task<IResult> Fields(Call c)
    {
        var name = Path.GetFileNameWithoutExtension(c.Http.Request.Path.Value!.TrimEnd('/').Split('/').Last()).ToLowerInvariant();
        var file = Path.Combine(c.Store.ShippedDir, "fields", name + ".json");
        return Results.Text(await File.ReadAllTextAsync(file), "application/json", Encoding.UTF8);
    }

    // ---- PayMongo's pg.php stand-in ----

    /// <summary>a=s opens a pending checkout (an HTML page); a=p tells its status. Nothing here
    /// marks a checkout paid: only Store.MarkPaid does.</summary>
    private static Task<IResult> Billing(Call c)
    {
        var action = c.Q("a");
        if (action == "s")
        {
            int credits = Store.Int(c.Q("amt"));
            int minimum = c.Store.Read(d => d.AppSettings["credit_minumum_checkout"]?.GetValue<int>() ?? 1);
            if (credits < Math.Max(1, minimum))
                return Task.FromResult(Html(Page("PayMongo checkout", $"<p>The amount must be at least {minimum} credits.</p>"), 400));
            var checkout = c.Store.Write(d =>
            {
                var k = new Checkout
                {
                    Id = d.NewId(), Account = c.Account, Credits = credits,
                    CreditCardOnly = c.Q("credit_card_only") == "1", Created = Store.Now(),
                };
                d.Checkouts.Add(k);
                return k;
            });
            var usd = Math.Floor(credits / 50.0);
            return Task.FromResult(Html(Page("PayMongo checkout",
                $"<p>Account {H(c.Account)}</p><p>Credits: {credits} (USD {usd:0})</p>" +
                $"<p>Payment method: {(checkout.CreditCardOnly ? "credit card" : "any")}</p>" +
                $"<p>Checkout #{checkout.Id}: <b>pending</b></p>" +
                "<p>This is the billing stand-in: it takes no payment, so the checkout stays pending.</p>")));
        }
        if (action == "p")
        {
            var reply = c.Store.Write(d =>
            {
                int amt = Store.Int(c.Q("amt"));
                var k = d.Checkouts.Where(x => x.Account == c.Account && x.Credits == amt).OrderByDescending(x => x.Id).FirstOrDefault();
                int balance = d.Accounts.First(a => a.Number == c.Account).Credits;
                // The host's Launcher only prints the checkout address (a=s), so no browser loaded it: record that checkout now.
                if (k == null)
                    d.Checkouts.Add(k = new Checkout { Id = d.NewId(), Account = c.Account, Credits = amt, Created = Store.Now() });
                if (k.Status == "paid")
                    return new { status = "success", message = $"{k.Credits} credits added (checkout #{k.Id}).", new_credit_balance = (int?)balance, transaction_id = (int?)k.Id };
                return new { status = "pending", message = $"Checkout #{k.Id} for {k.Credits} credits is not paid yet.", new_credit_balance = (int?)null, transaction_id = (int?)k.Id };
            });
            return Task.FromResult(Json(reply));
        }
        return Task.FromResult(Json(new { status = "error", message = "Unknown action a=" + action }, 400));
    }
}

/// <summary>Uploaded files and generated reports, served back.</summary>
internal static class Files
{
    internal static readonly Dictionary<string, string> Types = new(StringComparer.OrdinalIgnoreCase)
    {
        [".png"] = "image/png", [".jpg"] = "image/jpeg", [".jpeg"] = "image/jpeg", [".gif"] = "image/gif",
        [".webp"] = "image/webp", [".bmp"] = "image/bmp", [".pdf"] = "application/pdf",
    };

    /// <summary>A file under data/uploads (GET and HEAD).</summary>
    internal static IResult Upload(Store store, string relative)
    {
        var file = Inside(store.UploadsDir, relative);
        if (file == null || !File.Exists(file))
            return Router.Json(new { error = "Not found" }, 404);
        return Results.File(file, Types.GetValueOrDefault(Path.GetExtension(file), "application/octet-stream"));
    }

    internal static IResult Report(Store store, string name)
    {
        var file = Inside(store.ReportsDir, name);
        if (file == null || !File.Exists(file))
            return Router.Json(new { error = "Not found" }, 404);
        return Results.File(file, "application/pdf");
    }

    /// <summary>The full path of relative under root, or null if it would leave root.</summary>
    internal static string Inside(string root, string relative)
    {
        var full = Path.GetFullPath(Path.Combine(root, relative));
        return full.StartsWith(Path.GetFullPath(root) + Path.DirectorySeparatorChar) ? full : null;
    }

    /// <summary>Keeps an uploaded file under data/uploads/FOLDER and gives its path as the app stores it ("uploads/...").</summary>
    internal static async Task<string> Keep(Store store, IFormFile file, string folder, string baseName)
    {
        var ext = Path.GetExtension(file.FileName ?? "").ToLowerInvariant();
        if (!Types.ContainsKey(ext) || ext == ".pdf")
            ext = file.ContentType switch { "image/jpeg" => ".jpg", "image/gif" => ".gif", "image/webp" => ".webp", _ => ".png" };
        var dir = Path.Combine(store.UploadsDir, folder);
        Directory.CreateDirectory(dir);
        var name = baseName + ext;
        await using (var stream = File.Create(Path.Combine(dir, name)))
            await file.CopyToAsync(stream);
        return $"uploads/{folder}/{name}";
    }
}
