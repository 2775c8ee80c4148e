/*
 * Flattens a client record into an ordered list of display rows. The contact and status properties
 * come first as text rows, then one row per Meta entry with a label and type derived from its key
 * and value, then the two image URL properties. Each read of ClientMetaList builds a fresh
 * collection from the current property values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;


namespace MIRIVEL.Clients;



public class ClientModel
{
    /// <summary>
    /// Extra key/value pairs beyond the fixed properties; ClientMetaList emits them in the
    /// dictionary's enumeration order, between Status and the image URLs.
    /// </summary>
    public Dictionary<string, string> Meta { get; set; } = new();
    public int Id { get; set; }
    public string Name { get; set; }
    public string Email { get; set; }
    public string Phone { get; set; }
    public string Address { get; set; }
    public string Photo_url { get; set; }
    public string Id_image_url { get; set; }
    public string Status { get; set; }
    public ObservableCollection<ClientModel.ClientMetaDisplayItem> ClientMetaList
    {
        get
        {
            var items = new List<ClientModel.ClientMetaDisplayItem>();
            items.Add(new ClientModel.ClientMetaDisplayItem
            {
                Key = "Email",
                Field = new ClientMetaField { Name = "Email", Field = "Email", Value = Email, Type = "text" }
            });
            items.Add(new ClientModel.ClientMetaDisplayItem
            {
                Key = "Phone",
                Field = new ClientMetaField { Name = "Phone", Field = "Phone", Value = Phone, Type = "text" }
            });
            items.Add(new ClientModel.ClientMetaDisplayItem
            {
                Key = "Address",
                Field = new ClientMetaField { Name = "Address", Field = "Address", Value = Address, Type = "text" }
            });
            items.Add(new ClientModel.ClientMetaDisplayItem
            {
                Key = "Status",
                Field = new ClientMetaField { Name = "Status", Field = "Status", Value = Status, Type = "text" }
            });
            // Meta has a public setter and can be null, so the loop is guarded; a null Meta yields
            // only the six fixed rows.
            if (Meta != null)
            {
                foreach (var kv in Meta)
                {
                    // The label swaps underscores for spaces and title-cases under the current
                    // culture, so key "due_date" becomes "Due Date", while Field keeps the raw
                    // key.
                    items.Add(new ClientModel.ClientMetaDisplayItem
                    {
                        Key = kv.Key,
                        Field = new ClientMetaField
                        {
                            Name = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(kv.Key.Replace("_", " ")),
                            Field = kv.Key,
                            Value = kv.Value,
                            Type = InferType(kv.Key, kv.Value)
                        }
                    });
                }
            }
            items.Add(new ClientModel.ClientMetaDisplayItem
            {
                Key = "Photo_url",
                Field = new ClientMetaField { Name = "Client Photo", Field = "Photo_url", Value = Photo_url, Type = "text" }
            });
            items.Add(new ClientModel.ClientMetaDisplayItem
            {
                Key = "Id_image_url",
                Field = new ClientMetaField { Name = "Identification", Field = "Id_image_url", Value = Id_image_url, Type = "text" }
            });
            return new ObservableCollection<ClientModel.ClientMetaDisplayItem>(items);
        }
    }

    /// <summary>
    /// The checks run in order under the current culture and the first match wins: "42" is decimal,
    /// a parseable date string is datetime, "true" is bool, while "True" and null fall through to
    /// text.
    /// </summary>
    private string InferType(string key, string value)
    {
        decimal dec;
        if (decimal.TryParse(value, out dec))
            return "decimal";
        DateTime dt;
        if (DateTime.TryParse(value, out dt))
            return "datetime";
        if (value == "true" || value == "false")
            return "bool";
        return "text";
    }

    /// <summary>
    /// One row of ClientMetaList; Key holds the property name or Meta key the row came from.
    /// </summary>
    public class ClientMetaDisplayItem
    {
        public string Key { get; set; }
        public ClientMetaField Field { get; set; }
    }
}
