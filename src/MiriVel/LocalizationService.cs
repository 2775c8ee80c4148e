using System.Reflection;
using System.Text.Json;

namespace MIRIVEL
{
    /// <summary>
    /// The translation table, shipped with the app as Resources/Lang/{lang}.json; English when the
    /// language has no table.
    /// </summary>
    public static class LocalizationService
    {
        private static Dictionary<string, string> translations = new();

        public static async Task LoadTranslationsAsync(string lang)
        {
            var assembly = typeof(LocalizationService).Assembly;
            using var stream = assembly.GetManifestResourceStream($"MIRIVEL.Lang.{lang}.json")
                ?? assembly.GetManifestResourceStream("MIRIVEL.Lang.en.json");
            translations = await JsonSerializer.DeserializeAsync<Dictionary<string, string>>(stream);
        }

        /// <summary>The text for key, or the key itself when the table has none.</summary>
        public static string Get(string key) => translations.TryGetValue(key, out var text) ? text : key;
    }

    public static class Lang
    {
        public static string Get(string key) => LocalizationService.Get(key);
    }
}
