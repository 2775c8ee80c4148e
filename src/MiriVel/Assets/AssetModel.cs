/*
 * Holds an asset's fixed properties plus a free-form string dictionary, and flattens both into one
 * ordered list of labelled display items. Each read of AssetMetaList builds that list anew: seven
 * fixed fields first, then one entry per Meta pair with a title-cased label and a type guessed
 * from its value, and the photo URL last. Prices become two-decimal strings formatted in the
 * current culture.
 */
using System.Collections.ObjectModel;
using System.Globalization;

namespace MIRIVEL.Assets;

/// <summary>
/// Pairs a display label and a value string with a kind tag ("text", "decimal", "select",
/// "datetime" or "bool") and the key it came from.
/// </summary>
public class AssetMetaField
{
    public string Name { get; set; }
    public string Value { get; set; }
    public string Type { get; set; }
    public string Field { get; set; }
}

public class AssetModel
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public double Price_hourly { get; set; }
    public double Price_daily { get; set; }
    public double Price_monthly { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public string Status { get; set; }
    public string Type { get; set; }
    public string Photo_url { get; set; }
    public string Gps_imei { get; set; }




    /// <summary>
    /// Starts empty; if set to null, AssetMetaList skips the dynamic entries instead of failing.
    /// </summary>
    public Dictionary<string, string> Meta { get; set; } = new Dictionary<string, string>();


    public ObservableCollection<AssetMetaDisplayItem> AssetMetaList
    {
        // Every get returns new objects, so editing a returned item's Value does not change this
        // model.
        get
        {
            var fields = new List<AssetMetaDisplayItem>
            {
                new() { Key = "Description", Field = new AssetMetaField { Name = "Description", Value = Description, Type = "text", Field = "Description" } },
                new() { Key = "Price_hourly", Field = new AssetMetaField { Name = "Price Hourly", Value = Price_hourly.ToString("N2"), Type = "decimal", Field = "Price_hourly" } },
                new() { Key = "Price_daily", Field = new AssetMetaField { Name = "Price Daily", Value = Price_daily.ToString("N2"), Type = "decimal", Field = "Price_daily" } },
                new() { Key = "Price_monthly", Field = new AssetMetaField { Name = "Price Monthly", Value = Price_monthly.ToString("N2"), Type = "decimal", Field = "Price_monthly" } },
                new() { Key = "Status", Field = new AssetMetaField { Name = "Status", Value = Status, Type = "select", Field = "Status" } },
                new() { Key = "Type", Field = new AssetMetaField { Name = "Type", Value = Type, Type = "select", Field = "Type" } },
                new() { Key = "Gps_imei", Field = new AssetMetaField { Name = "GPS IMEI", Value = Gps_imei, Type = "text", Field = "Gps_imei" } },
            };

            // Dynamic fields
            if (Meta != null)
            {
                foreach (var entry in Meta)
                {
                    // Labels come from keys, for example "serial_no" becomes "Serial No"; entries
                    // follow the dictionary's enumeration order.
                    fields.Add(new AssetMetaDisplayItem
                    {
                        Key = entry.Key,
                        Field = new AssetMetaField
                        {
                            Name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(entry.Key.Replace("_", " ")),
                            Value = entry.Value,
                            Type = InferType(entry.Key, entry.Value),
                            Field = entry.Key
                        }
                    });
                }
            }

            // Added after the Meta loop so the photo entry is always last.
            fields.Add(new AssetMetaDisplayItem { Key = "Photo_url", Field = new AssetMetaField { Name = "Photo", Value = Photo_url, Type = "text", Field = "Photo_url" } });

            return new ObservableCollection<AssetMetaDisplayItem>(fields);
        }
    }

    /// <summary>
    /// Checks run in order under the current culture: "12" is decimal before a date test; "true"
    /// reaches bool, but "True" falls to text; null falls to text.
    /// </summary>
    string InferType(string key, string value)
    {
        // Try to infer logical types
        if (decimal.TryParse(value, out _)) return "decimal";
        if (DateTime.TryParse(value, out _)) return "datetime";
        if (value == "true" || value == "false") return "bool";
        return "text";
    }

    /// <summary>
    /// Key holds the source property name or Meta key, matching Field.Field.
    /// </summary>
    public class AssetMetaDisplayItem
    {
        public string Key { get; set; }
        public AssetMetaField Field { get; set; }
    }
}
