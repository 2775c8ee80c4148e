// The stand-in for the app's PHP backend: today's insights, the reports (computed from the store and
// written as PDF with PdfPig under data/reports), the map page and the KYC QR code.
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;
using QRCoder;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using static MiriVel.Server.Router;

namespace MiriVel.Server;

/// <summary>
/// Builds the dashboard figures, report PDFs, asset map page and KYC QR code for one account.
/// TodaysInsight compares a day and its month with the period before, using Books helpers. A path
/// ending in .php is matched by its api name against the shipped reports.json, and RunReport
/// handles the match. RunReport checks permission, and credits unless emailing, then settles the
/// date range, which defaults to the current month. It computes a Doc inside Store.Read, writes the
/// PDF to ReportsDir and replies with its file name. Doc lays text out on A4 pages with PdfPig and
/// starts a new page when the cursor falls below 40 points.
/// </summary>
internal static class Reports
{
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    // ---- todays_insight.php ----

    /// <summary>?date=yyyy-MM-dd (empty: today)&day_only=0|1: month figures for the month of date vs
    /// the month before, and income on date vs the day before.</summary>
    internal static Task<IResult> TodaysInsight(Call c)
    {
        var day = Store.Date(c.Q("date"))?.Date ?? DateTime.Today;
        var month = new DateTime(day.Year, day.Month, 1);
        return Task.FromResult(c.Store.Read(d =>
        {
            double incomeToday = Books.Income(d, c.Account, day, day.AddDays(1));
            double incomeYesterday = Books.Income(d, c.Account, day.AddDays(-1), day);
            if (c.Q("day_only") == "1")
                return Json(new
                {
                    active_rental = 0, active_rental_pct_change = 0.0, expense_this_month = 0.0, expense_month_pct_change = 0.0,
                    income_this_month = 0.0, income_month_pct_change = 0.0,
                    income_this_today = Math.Round(incomeToday, 2), income_today_pct_change = Books.PctChange(incomeToday, incomeYesterday),
                });
            int active = Books.ActiveRentals(d, c.Account, month, month.AddMonths(1));
            int activeBefore = Books.ActiveRentals(d, c.Account, month.AddMonths(-1), month);
            double expense = Books.Expense(d, c.Account, month, month.AddMonths(1));
            double expenseBefore = Books.Expense(d, c.Account, month.AddMonths(-1), month);
            double income = Books.Income(d, c.Account, month, month.AddMonths(1));
            double incomeBefore = Books.Income(d, c.Account, month.AddMonths(-1), month);
            return Json(new
            {
                active_rental = active, active_rental_pct_change = Books.PctChange(active, activeBefore),
                expense_this_month = Math.Round(expense, 2), expense_month_pct_change = Books.PctChange(expense, expenseBefore),
                income_this_month = Math.Round(income, 2), income_month_pct_change = Books.PctChange(income, incomeBefore),
                income_this_today = Math.Round(incomeToday, 2), income_today_pct_change = Books.PctChange(incomeToday, incomeYesterday),
            });
        }));
    }

    // ---- the report list and each report's path ----

    /// <summary>The shipped report list (seed/reports.json): id, name, api, required_field.</summary>
    private static JsonArray Catalog(Store store) =>
        JsonNode.Parse(File.ReadAllText(Path.Combine(store.ShippedDir, "reports.json"))) as JsonArray;

    /// <summary>GET get_reports.php: the report list, a JSON array of {id, name, api, required_field} (ReportItem).</summary>
    internal static Task<IResult> GetReports(Call c) => Task.FromResult(Results.Text(Catalog(c.Store).ToJsonString(), "application/json", Encoding.UTF8));

    /// <summary>The handler of a report's own path (its "api" + ".php"), or null.</summary>
    internal static Func<Call, Task<IResult>> ReportApi(Store store, string lastSegment)
    {
        if (!lastSegment.EndsWith(".php")) return null;
        var api = lastSegment[..^4];
        var item = Catalog(store).OfType<JsonObject>().FirstOrDefault(r => (string)r["api"] == api && api != "");
        return item == null ? null : c => Task.FromResult(RunReport(c, api, (string)item["name"]));
    }

    /// <summary>Answers {success, error, file} (ReportPdfResponse), always with 200: the app reads it with GetStringAsync.</summary>
    private static IResult Reply(bool success, string error, string file) => Json(new { success, error, file });

    /// <summary>?token&start&end&report_category&client_id&asset_id&rental_id&is_email&reportname[&client_email&your_email]</summary>
    private static IResult RunReport(Call c, string api, string name)
    {
        if (!Auth.MayUse(c.User, "reports")) return Reply(false, "This user may not open reports.", "");
        bool email = c.Q("is_email") == "1";
        if (!email && c.Store.Credits(c.Account) < 1)
            return Reply(false, "You need to have at least 1 credit to view this report.", "");
        var from = Store.Date(c.Q("start")) ?? new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        var to = Store.Date(c.Q("end")) ?? from.AddMonths(1).AddSeconds(-1);
        int assetId = Store.Int(c.Q("asset_id")), clientId = Store.Int(c.Q("client_id")), rentalId = Store.Int(c.Q("rental_id"));

        var recipients = new[] { c.Q("client_email"), c.Q("your_email") }.Where(x => !string.IsNullOrWhiteSpace(x)).ToList();
        if (email && recipients.Count == 0) return Reply(false, "Please enter at least one email address.", "");
        var (error, doc) = c.Store.Read(d => Compute(d, c.Account, api, name, from, to, assetId, clientId, rentalId));
        if (error != null) return Reply(false, error, "");
        var file = $"{c.Account}_{api}_{DateTime.Now:yyyyMMddHHmmss}_{Store.RandomToken(4)}.pdf";
        File.WriteAllBytes(Path.Combine(c.Store.ReportsDir, file), doc.Build());
        if (email)
            Console.WriteLine($"[server] mail to {string.Join(", ", recipients)}: report \"{name}\" ({c.Origin}/api/reports/{file})");
        return Reply(true, null, file);
    }

    private static string Money(double v) => v.ToString("N2", Inv);

    private static (string, Doc) Compute(Db d, string account, string api, string name, DateTime from, DateTime to, int assetId, int clientId, int rentalId)
    {
        var acc = d.Accounts.First(a => a.Number == account);
        var doc = new Doc(name, $"{acc.BusinessName} - account {account}");
        var end = to.AddSeconds(1);
        string range = $"{from:yyyy-MM-dd HH:mm} to {to:yyyy-MM-dd HH:mm}";
        Asset assetOf(int id) => d.Assets.FirstOrDefault(a => a.Id == id && a.Account == account);
        Client clientOf(int id) => d.Clients.FirstOrDefault(x => x.Id == id && x.Account == account);
        bool overlaps(Rental r) => Store.Date(r.StartDatetime) is DateTime s && Store.Date(r.EndDatetime) is DateTime e && s < end && e > from;
        var rentals = d.Rentals.Where(r => r.Account == account).ToList();

        switch (api)
        {
            case "report_rentals":
            {
                var list = rentals.Where(overlaps).Where(r => r.Status != "cancelled").OrderBy(r => Store.Date(r.StartDatetime)).ToList();
                doc.Line($"Period: {range}");
                doc.Line($"Rentals: {list.Count}");
                doc.Table(new[] { "#", "Asset", "Client", "Start", "End", "Type", "Rate", "Balance", "Status" },
                          new[] { 25.0, 80, 80, 70, 70, 40, 50, 50, 50 },
                          list.Select(r => new[] { r.Id.ToString(Inv), assetOf(r.AssetId)?.Name, clientOf(r.ClientId)?.Name, r.StartDatetime[..Math.Min(16, r.StartDatetime.Length)],
                                                   r.EndDatetime[..Math.Min(16, r.EndDatetime.Length)], r.RentalType, Money(r.RentalRate), Money(Books.Ledger(d, r, DateTime.Now).Balance), r.Status }));
                doc.Line($"Total open balance: {Money(list.Sum(r => Books.Ledger(d, r, DateTime.Now).Balance))}", bold: true);
                break;
            }
            case "report_income":
            {
                var txs = d.Transactions.Where(t => t.Account == account && Store.Date(t.Datetime) is DateTime w && w >= from && w < end)
                                        .OrderBy(t => Store.Date(t.Datetime)).ToList();
                doc.Line($"Period: {range}");
                doc.Table(new[] { "Date", "Rental", "Client", "Type", "Amount", "Notes" }, new[] { 95.0, 95, 95, 55, 60, 115 },
                          txs.Select(t =>
                          {
                              var r = rentals.FirstOrDefault(x => x.Id == t.RentalId);
                              return new[] { t.Datetime, $"#{t.RentalId} {assetOf(r?.AssetId ?? 0)?.Name}", clientOf(r?.ClientId ?? 0)?.Name, t.Type, Money(t.Amount), t.Notes };
                          }));
                foreach (var type in Books.TransactionTypes)
                    doc.Line($"Total {type}: {Money(txs.Where(t => t.Type == type).Sum(t => t.Amount))}");
                doc.Line($"Net income (payments less refunds): {Money(Books.Income(d, account, from, end))}", bold: true);
                break;
            }
            case "report_expenses":
            {
                var tasks = d.Tasks.Where(t => t.Account == account && (assetId == 0 || t.AssetId == assetId)
                                               && Store.Date(t.AssignedDate) is DateTime w && w >= from && w < end)
                                   .OrderBy(t => Store.Date(t.AssignedDate)).ToList();
                doc.Line($"Period: {range}" + (assetId != 0 ? $" - asset {assetOf(assetId)?.Name}" : ""));
                doc.Table(new[] { "Date", "Task", "Asset", "Status", "Contact", "Amount" }, new[] { 65.0, 130, 95, 60, 100, 65 },
                          tasks.Select(t => new[] { t.AssignedDate, t.Name, assetOf(t.AssetId)?.Name, t.Status, t.AssignedContact, Money(t.Amount) }));
                doc.Line($"Total expenses: {Money(tasks.Sum(t => t.Amount))}", bold: true);
                break;
            }
            case "report_asset":
            {
                var asset = assetOf(assetId);
                if (asset == null) return ("Please choose an asset.", null);
                var list = rentals.Where(r => r.AssetId == assetId && r.Status != "cancelled" && overlaps(r)).OrderBy(r => Store.Date(r.StartDatetime)).ToList();
                double hours = list.Sum(r =>
                {
                    var s = Store.Date(r.StartDatetime)!.Value; var e = Store.Date(r.EndDatetime)!.Value;
                    return ((e < end ? e : end) - (s > from ? s : from)).TotalHours;
                });
                double income = d.Transactions.Where(t => t.Account == account && rentals.Any(r => r.Id == t.RentalId && r.AssetId == assetId)
                                                          && Store.Date(t.Datetime) is DateTime w && w >= from && w < end)
                                              .Sum(t => t.Type == "payment" ? t.Amount : t.Type == "refund" ? -t.Amount : 0);
                double expense = d.Tasks.Where(t => t.Account == account && t.AssetId == assetId && Store.Date(t.AssignedDate) is DateTime w && w >= from && w < end).Sum(t => t.Amount);
                double span = Math.Max(1, (end - from).TotalHours);
                doc.Line($"Asset: {asset.Name} ({asset.Type}), status {asset.Status}");
                doc.Line($"Period: {range}");
                doc.Table(new[] { "#", "Client", "Start", "End", "Type", "Rate", "Status" }, new[] { 30.0, 120, 90, 90, 55, 60, 70 },
                          list.Select(r => new[] { r.Id.ToString(Inv), clientOf(r.ClientId)?.Name, r.StartDatetime, r.EndDatetime, r.RentalType, Money(r.RentalRate), r.Status }));
                doc.Line($"Rented: {hours:0.#} hours of {span:0.#} ({Math.Min(100, hours / span * 100):0.#}%)");
                doc.Line($"Income: {Money(income)}   Expenses: {Money(expense)}   Net: {Money(income - expense)}", bold: true);
                break;
            }
            case "report_client":
            {
                var client = clientOf(clientId);
                if (client == null) return ("Please choose a client.", null);
                var list = rentals.Where(r => r.ClientId == clientId && overlaps(r)).OrderBy(r => Store.Date(r.StartDatetime)).ToList();
                doc.Line($"Client: {client.Name}  {client.Email}  {client.Phone}");
                doc.Line($"Period: {range}");
                doc.Table(new[] { "#", "Asset", "Start", "End", "Invoiced", "Paid", "Balance", "Status" }, new[] { 25.0, 100, 85, 85, 55, 55, 60, 50 },
                          list.Select(r =>
                          {
                              var s = Books.Ledger(d, r, DateTime.Now);
                              return new[] { r.Id.ToString(Inv), assetOf(r.AssetId)?.Name, r.StartDatetime, r.EndDatetime,
                                             Money(s.TotalInvoice + s.TotalAdjustments + s.TotalPenalties), Money(s.TotalPaid), Money(s.Balance), r.Status };
                          }));
                doc.Line($"Balance due: {Money(list.Sum(r => Books.Ledger(d, r, DateTime.Now).Balance))}", bold: true);
                break;
            }
            case "report_ledger":
            {
                var r = rentals.FirstOrDefault(x => x.Id == rentalId);
                if (r == null) return ("Please choose a rental.", null);
                var s = Books.Ledger(d, r, DateTime.Now);
                doc.Line($"Rental #{r.Id}: {assetOf(r.AssetId)?.Name} to {clientOf(r.ClientId)?.Name}");
                doc.Line($"{r.StartDatetime} to {r.EndDatetime}, {r.RentalType} at {Money(r.RentalRate)}, {r.Status}");
                doc.Table(new[] { "Period", "Status", "Invoice", "Adjust.", "Penalty", "Billed", "Paid", "Balance" }, new[] { 120.0, 45, 55, 55, 55, 55, 55, 60 },
                          s.Rows.Select(x => new[] { x.Period, x.Status, Money(x.Invoice), Money(x.Adjustment), Money(x.Penalty), Money(x.Billed), Money(x.Paid), Money(x.Balance) }));
                doc.Line($"Periods: {s.TotalPeriods} of {s.TotalPeriodsFull}   Paid: {Money(s.TotalPaid)}   Balance: {Money(s.Balance)}", bold: true);
                if (!string.IsNullOrEmpty(s.Duedate)) doc.Line($"Next due: {s.Duedate}");
                break;
            }
            default:
                return ($"{name} - No API available as of the moment", null);
        }
        return (null, doc);
    }

    /// <summary>A plain A4 report: title, lines and tables, over as many pages as needed.</summary>
    private sealed class Doc
    {
        private readonly PdfDocumentBuilder builder = new();
        private readonly PdfDocumentBuilder.AddedFont font, bold;
        private PdfPageBuilder page;
        private double y;

        public Doc(string title, string subtitle)
        {
            font = builder.AddStandard14Font(Standard14Font.Helvetica);
            bold = builder.AddStandard14Font(Standard14Font.HelveticaBold);
            NewPage();
            page.AddText(Clean(title), 16, new PdfPoint(40, y), bold);
            y -= 18;
            page.AddText(Clean(subtitle) + $" - made {DateTime.Now:yyyy-MM-dd HH:mm}", 9, new PdfPoint(40, y), font);
            y -= 22;
        }

        private void NewPage()
        {
            page = builder.AddPage(PageSize.A4);
            y = 800;
        }

        private void Room(double needed)
        {
            if (y - needed < 40) NewPage();
        }

        /// <summary>The standard fonts know only Latin-1; anything else prints as '?'.</summary>
        private static string Clean(string text) =>
            new string((text ?? "").Select(ch => ch >= 32 && ch <= 126 || ch >= 160 && ch <= 255 ? ch : ch == '\t' ? ' ' : '?').ToArray());

        private string Fit(string text, double width, PdfDocumentBuilder.AddedFont f, double size)
        {
            text = Clean(text);
            while (text.Length > 1 && Width(text, f, size) > width - 4)
                text = text[..^2] + "~";
            return text;
        }

        private double Width(string text, PdfDocumentBuilder.AddedFont f, double size)
        {
            var letters = page.MeasureText(text, size, new PdfPoint(0, 0), f);
            return letters.Count == 0 ? 0 : letters[^1].EndBaseLine.X - letters[0].StartBaseLine.X;
        }

        public void Line(string text, bool bold = false)
        {
            Room(14);
            y -= 4;
            page.AddText(Clean(text), 10, new PdfPoint(40, y), bold ? this.bold : font);
            y -= 12;
        }

        public void Table(string[] headers, double[] widths, IEnumerable<string[]> rows)
        {
            void Row(string[] cells, PdfDocumentBuilder.AddedFont f)
            {
                Room(13);
                double x = 40;
                for (int i = 0; i < headers.Length; i++)
                {
                    var cell = Fit(i < cells.Length ? cells[i] ?? "" : "", cells.Length == 1 ? widths.Sum() : widths[i], f, 8);
                    if (cell.Length > 0) page.AddText(cell, 8, new PdfPoint(x, y), f);
                    x += widths[i];
                }
                y -= 12;
            }
            y -= 6;
            Row(headers, bold);
            page.DrawLine(new PdfPoint(40, y + 9), new PdfPoint(40 + widths.Sum(), y + 9), 0.5);
            int count = 0;
            foreach (var r in rows) { Row(r, font); count++; }
            if (count == 0) Row(new[] { "(none)" }, font);
            y -= 4;
        }

        public byte[] Build() => builder.Build();
    }

    // ---- map_view.php ----

    /// <summary>A self-contained HTML page with the account's assets as markers (an SVG plot by
    /// latitude/longitude) and a list of each marker's name, status and position.</summary>
    internal static Task<IResult> MapView(Call c)
    {
        var assets = c.Store.Read(d => d.Assets.Where(a => a.Account == c.Account).OrderBy(a => a.Id).ToList());
        var placed = assets.Where(a => a.Latitude != 0 || a.Longitude != 0).ToList();
        var sb = new StringBuilder();
        sb.Append("<p>").Append(placed.Count).Append(" of ").Append(assets.Count).Append(" assets have a position.</p>");
        if (placed.Count > 0)
        {
            double minLat = placed.Min(a => a.Latitude), maxLat = placed.Max(a => a.Latitude);
            double minLon = placed.Min(a => a.Longitude), maxLon = placed.Max(a => a.Longitude);
            double spanLat = Math.Max(maxLat - minLat, 0.01), spanLon = Math.Max(maxLon - minLon, 0.01);
            sb.Append("<svg id=\"map\" xmlns=\"http://www.w3.org/2000/svg\" width=\"600\" height=\"400\" viewBox=\"0 0 600 400\" style=\"background:#e8f0f8\">");
            foreach (var a in placed)
            {
                double x = 30 + (a.Longitude - minLon) / spanLon * 540, y = 370 - (a.Latitude - minLat) / spanLat * 340;
                var color = a.Status == "available" ? "#2e7d32" : a.Status == "rented" ? "#1565c0" : "#c62828";
                sb.Append(Inv, $"<g class=\"marker\" data-id=\"{a.Id}\" data-lat=\"{a.Latitude}\" data-lng=\"{a.Longitude}\">")
                  .Append(Inv, $"<circle cx=\"{x:0.#}\" cy=\"{y:0.#}\" r=\"7\" fill=\"{color}\"><title>{H(a.Name)} ({H(a.Status)})</title></circle>")
                  .Append(Inv, $"<text x=\"{x + 10:0.#}\" y=\"{y + 4:0.#}\" font-size=\"12\">{H(a.Name)}</text></g>");
            }
            sb.Append("</svg>");
        }
        sb.Append("<ul id=\"markers\">");
        foreach (var a in assets)
            sb.Append(Inv, $"<li class=\"asset\" data-id=\"{a.Id}\">{H(a.Name)} - {H(a.Status)} - lat {a.Latitude:0.######}, long {a.Longitude:0.######}")
              .Append(string.IsNullOrEmpty(a.GpsImei) ? "" : $" - GPS {H(a.GpsImei)}").Append("</li>");
        sb.Append("</ul>");
        return Task.FromResult(Html(Page("Asset map", sb.ToString())));
    }

    // ---- KYC ----

    /// <summary>GET kyc_generate_token.php?token&d: a PNG QR code of a one-time KYC link for the
    /// account. Needs at least 1 credit.</summary>
    internal static Task<IResult> KycGenerateToken(Call c)
    {
        if (c.Store.Credits(c.Account) < 1)
            return Task.FromResult(Fail("You need to have at least 1 credit to access KYC.", 402));
        var token = c.Store.Write(d =>
        {
            var t = new KycToken { Token = Store.RandomToken(16), Account = c.Account, Created = Store.Now() };
            d.KycTokens.Add(t);
            return t.Token;
        });
        var link = $"{c.Origin}/api/kyc.php?t={token}";
        using var data = new QRCodeGenerator().CreateQrCode(link, QRCodeGenerator.ECCLevel.M);
        var png = new PngByteQRCode(data).GetGraphic(6);
        Console.WriteLine($"[server] KYC link for account {c.Account}: {link}");
        return Task.FromResult(Results.Bytes(png, "image/png"));
    }
}
