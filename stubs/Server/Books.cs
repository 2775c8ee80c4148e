// The stand-in for the app's PHP backend: the money rules (rental ledgers, balances, income and
// expense), computed from the stored rentals, transactions and tasks.
using System.Globalization;

namespace MiriVel.Server;

internal static class Books
{
    internal static readonly string[] RentalTypes = { "hourly", "daily", "monthly" };
    internal static readonly string[] TransactionTypes = { "payment", "adjustment", "penalty", "refund" };

    internal static string Stamp(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

    /// <summary>The billing unit of a rental type; a month is 30 days, as RentalModel.Period counts it.</summary>
    internal static TimeSpan Unit(string rentalType) => rentalType switch
    {
        "hourly" => TimeSpan.FromHours(1),
        "monthly" => TimeSpan.FromDays(30),
        _ => TimeSpan.FromDays(1),
    };

    internal sealed class Row
    {
        public string Period; public string Status; public double Invoice, Adjustment, Penalty, Billed, Paid, Balance;
        public string PaymentDate = ""; public List<string> Notes = new();
    }

    internal sealed class Summary
    {
        public double TotalInvoice, TotalAdjustments, TotalPenalties, TotalPaid, TotalPeriods, TotalPeriodsFull, Balance;
        public string Duedate;
        public List<Row> Rows = new();
    }

    /// <summary>
    /// Each started period (hour, day or 30-day month from the start) is invoiced at the rental
    /// rate, a partial last period in full; a cancelled rental invoices nothing and a completed one
    /// every period. Payments and refunds, adjustments and penalties fall in the period of their
    /// date (before the start: the first; after the last row: the last).
    /// </summary>
    internal static Summary Ledger(Db d, Rental r, DateTime now)
    {
        var s = new Summary();
        var unit = Unit(r.RentalType);
        var start = Store.Date(r.StartDatetime);
        var end = Store.Date(r.EndDatetime);
        int full = 0, elapsed = 0;
        if (start != null && end != null && end > start)
        {
            full = (int)Math.Ceiling((end.Value - start.Value).Ticks / (double)unit.Ticks);
            elapsed = now < start ? 0 : Math.Min(full, (int)((now - start.Value).Ticks / unit.Ticks) + 1);
            if (r.Status == "completed") elapsed = full;
            if (r.Status == "cancelled") elapsed = 0;
        }
        int shown = Math.Min(elapsed, 2000);
        for (int i = 0; i < shown; i++)
        {
            var from = start!.Value + unit * i;
            var to = i + 1 == full ? end!.Value : from + unit;
            s.Rows.Add(new Row
            {
                Period = r.RentalType switch
                {
                    "hourly" => from.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture),
                    "monthly" => $"{from:yyyy-MM-dd} to {to:yyyy-MM-dd}",
                    _ => from.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                },
                Invoice = r.RentalRate,
            });
        }
        var txs = d.Transactions.Where(t => t.Account == r.Account && t.RentalId == r.Id)
                                .OrderBy(t => Store.Date(t.Datetime) ?? DateTime.MinValue).ThenBy(t => t.Id).ToList();
        foreach (var t in txs)
        {
            var when = Store.Date(t.Datetime) ?? now;
            Row row = null;
            if (s.Rows.Count > 0)
            {
                int index = start == null || when < start ? 0 : (int)Math.Min(s.Rows.Count - 1, (when - start.Value).Ticks / unit.Ticks);
                row = s.Rows[index];
            }
            switch (t.Type)
            {
                case "payment": s.TotalPaid += t.Amount; if (row != null) { row.Paid += t.Amount; row.PaymentDate = t.Datetime; } break;
                case "refund": s.TotalPaid -= t.Amount; if (row != null) row.Paid -= t.Amount; break;
                case "adjustment": s.TotalAdjustments += t.Amount; if (row != null) row.Adjustment += t.Amount; break;
                case "penalty": s.TotalPenalties += t.Amount; if (row != null) row.Penalty += t.Amount; break;
            }
            if (row != null && !string.IsNullOrWhiteSpace(t.Notes))
                row.Notes.Add(t.Notes.Trim());
        }
        double running = 0;
        foreach (var row in s.Rows)
        {
            row.Billed = row.Invoice + row.Adjustment + row.Penalty;
            running += row.Billed - row.Paid;
            row.Balance = Math.Round(running, 2);
            row.Status = running <= 0.005 ? "paid" : row.Paid > 0 ? "partial" : "due";
        }
        s.TotalInvoice = r.RentalRate * elapsed;
        s.TotalPeriods = elapsed;
        s.TotalPeriodsFull = full;
        s.Balance = Math.Round(s.TotalInvoice + s.TotalAdjustments + s.TotalPenalties - s.TotalPaid, 2);
        s.Duedate = start == null ? "" : elapsed < full ? Stamp(start.Value + unit * elapsed) : s.Balance > 0.005 ? Stamp(end!.Value) : "";
        return s;
    }

    internal static string PaymentStatus(Summary s) =>
        s.TotalPeriods > 0 && s.Balance <= 0.005 ? "paid" : s.TotalPaid > 0 ? "partial" : "unpaid";

    /// <summary>Payments less refunds dated in [from, to).</summary>
    internal static double Income(Db d, string account, DateTime from, DateTime to) =>
        d.Transactions.Where(t => t.Account == account && (t.Type == "payment" || t.Type == "refund"))
                      .Where(t => Store.Date(t.Datetime) is DateTime w && w >= from && w < to)
                      .Sum(t => t.Type == "payment" ? t.Amount : -t.Amount);

    /// <summary>Task costs (amount) by their assigned date in [from, to).</summary>
    internal static double Expense(Db d, string account, DateTime from, DateTime to) =>
        d.Tasks.Where(t => t.Account == account && Store.Date(t.AssignedDate) is DateTime w && w >= from && w < to).Sum(t => t.Amount);

    /// <summary>Rentals (not cancelled) whose time overlaps [from, to).</summary>
    internal static int ActiveRentals(Db d, string account, DateTime from, DateTime to) =>
        d.Rentals.Count(r => r.Account == account && r.Status != "cancelled"
                             && Store.Date(r.StartDatetime) is DateTime s && Store.Date(r.EndDatetime) is DateTime e && s < to && e > from);

    internal static double PctChange(double now, double before) =>
        before == 0 ? (now > 0 ? 100 : now < 0 ? -100 : 0) : Math.Round((now - before) / Math.Abs(before) * 100, 2);
}
