/*
 * Holds the settings dictionary that SetSettings replaces as a whole, and Get reads one value from
 * it, converted to the requested type or replaced by a default.
 */
using System.Text.Json;

namespace MIRIVEL
{
    /// <summary>The settings the server sends at start-up (AppShell.LoadAppSettings).</summary>
    public static class GlobalSettings
    {
        private static Dictionary<string, object> settings = new();

        public static void SetSettings(Dictionary<string, object> values) => settings = values;

        /// <summary>
        /// A missing key, a null, a JSON null or a failed conversion each return defaultValue. A
        /// JSON string converts from its text and any other JSON value from its raw text: the
        /// number 30 becomes "30" and then 30 for Get&lt;int&gt;.
        /// </summary>
        public static T Get<T>(string key, T defaultValue)
        {
            if (!settings.TryGetValue(key, out var value) || value == null)
                return defaultValue;
            try
            {
                if (value is JsonElement element)
                {
                    if (element.ValueKind == JsonValueKind.Null)
                        return defaultValue;
                    value = element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText();
                }
                return (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
