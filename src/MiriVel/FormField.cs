using System.Text.Json.Serialization;

namespace MIRIVEL
{
    /// <summary>A field definition of a dynamic form, as the *_fields.php replies send it.</summary>
    public class FormField
    {
        [JsonPropertyName("name")] public string Name { get; set; }
        [JsonPropertyName("label")] public string Label { get; set; }
        [JsonPropertyName("type")] public string Type { get; set; }
        [JsonPropertyName("value")] public string Value { get; set; }
        [JsonPropertyName("options")] public List<string> Options { get; set; }
    }
}
