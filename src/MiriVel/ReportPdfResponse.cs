using System.Text.Json.Serialization;

namespace MIRIVEL;

/// <summary>
/// A report script's reply: File is the PDF's name under api/reports/; Error is shown when Success
/// is false.
/// </summary>
public class ReportPdfResponse
{
    [JsonPropertyName("success")] public bool Success { get; set; }
    [JsonPropertyName("error")] public string Error { get; set; }
    [JsonPropertyName("file")] public string File { get; set; }
}
