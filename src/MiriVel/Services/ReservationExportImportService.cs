/*
 * Holds the outcomes of data export and import: each result record pairs a success flag with an
 * optional summary and error message, and the import result adds counts of imported and skipped
 * items per kind.
 */
using System.Text.Json;

namespace MiriVel.Services;

public record DataExportResult(bool Success, string? FilePath, string? ErrorMessage, ExportSummary? Summary)
{
}

public record DataImportResult(bool Success, ImportSummary? Summary, string? ErrorMessage)
{
    /// <summary>
    /// These counts are mutable fields outside the positional parameters, so they start at zero and
    /// are set after construction.
    /// </summary>
    public int PropertiesImported = 0;
    public int ReservationsImported = 0;
    public int TenantsImported = 0;
    public int WorkOrdersImported = 0;
    public int ExpensesImported = 0;
    public int ImagesImported = 0;
    public int PropertiesSkipped = 0;
    public int ReservationsSkipped = 0;
    public int TenantsSkipped = 0;
    public int WorkOrdersSkipped = 0;
    public int ExpensesSkipped = 0;
}

public class ExportSummary
{
    public int Properties { get; set; }
    public int Reservations { get; set; }
    public int Tenants { get; set; }
    public int WorkOrders { get; set; }
    public int Expenses { get; set; }
    public int Images { get; set; }
    /// <summary>
    /// Declared as long so the byte total can go past the int range.
    /// </summary>
    public long TotalBytes { get; set; }
}

public class ImportSummary
{
    public int Properties { get; set; }
    public int Reservations { get; set; }
    public int Tenants { get; set; }
    public int Expenses { get; set; }
}
