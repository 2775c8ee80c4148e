using System.Text.Json;

namespace MIRIVEL.Services
{
    /// <summary>Asks the server whether the system is under maintenance; false on any failure.</summary>
    public class MaintenanceService
    {
        public async Task<bool> GetMaintenanceStatusAsync()
        {
            try
            {
                using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
                var json = await client.GetStringAsync(HostApp.Url("https://rentals.example/api/maintenance_status.php"));
                using var doc = JsonDocument.Parse(json);
                return doc.RootElement.TryGetProperty("maintenance", out var flag) && flag.ValueKind == JsonValueKind.True;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    // Registered in MauiProgram; no page resolves them.
    public class ApiService { }

    public class LogoutService { }

    public class AIService { }

    public class AIChatService { }
}
