/*
 * Turns a task's fixed properties and its free-form Meta dictionary into one flat list of display
 * entries. Each read of TaskMetaList builds a new ObservableCollection: first the fixed fields,
 * then one entry per Meta pair, then the photo URL. Meta entries get a title-cased label and a
 * type guessed from their text, while every fixed field is typed "text".
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace MIRIVEL.Tasks
{
  public class TaskMetaField
  {
    public string? Name { get; set; }
    public string? Value { get; set; }
    public string? Type { get; set; }
    public string? Field { get; set; }
  }

  public class TaskModel
  {
    public int Id { get; set; }

    public int Asset_id { get; set; }
    public string? Asset_name { get; set; }


    public string? Name { get; set; }
    public string? Description { get; set; }

    public double Amount { get; set; }

    public string? Status { get; set; }

   

    public string? Assigned_contact { get; set; }
    public string? Assigned_contact_phone { get; set; }
    public string? Assigned_contact_email { get; set; }
    public string? Assigned_date { get; set; }

    public string? Priority { get; set; }

    public string? Asset_photo_url { get; set; }


    /// <summary>
    /// Starts as an empty dictionary, but it can be set to null, and TaskMetaList then adds no Meta
    /// entries.
    /// </summary>
    public Dictionary<string, string>? Meta { get; set; } = new();

    // Helper to infer type from value
    private string InferType(string key, string value)
    {
      // The order of checks decides the type: numbers are tried first, so "12" yields "decimal"
      // even if it could also parse as a date. The bool test is an exact lowercase match, so
      // "True" falls through to "text". Both parses use the current culture.
      if (decimal.TryParse(value, out _))
        return "decimal";
      if (DateTime.TryParse(value, out _))
        return "datetime";
      if (value == "true" || value == "false")
        return "bool";
      return "text";
    }

    /// <summary>
    /// Edits to the returned collection are never written back to the model, and each read hands
    /// bindings a different instance.
    /// </summary>
    public ObservableCollection<TaskMetaDisplayItem> TaskMetaList
    {
      get
      {
        // Amount is formatted with N2 in the current culture, so 1234.5 shows as "1,234.50" under
        // en-US, and its type stays "text".
        var items = new List<TaskMetaDisplayItem>
    {
        new() { Key = "Asset_name", Field = new TaskMetaField { Name = "Asset name", Field = "Asset_name", Value = Asset_name, Type = "text" } },
        new() { Key = "Description", Field = new TaskMetaField { Name = "Description", Field = "Description", Value = Description, Type = "text" } },
        new() { Key = "Amount", Field = new TaskMetaField { Name="Expense Amount", Field="Amount", Value= Convert.ToDecimal(Amount).ToString("N2"), Type="text" } },
        new() { Key = "Status", Field = new TaskMetaField { Name = "Status", Field = "Status", Value = Status, Type = "text" } },
        new() { Key = "Priority", Field = new TaskMetaField { Name = "Priority", Field = "Priority", Value = Priority, Type = "text" } },
        new() { Key = "Assigned_contact", Field = new TaskMetaField { Name = "Assigned Contact", Field = "Assigned_contact", Value = Assigned_contact, Type = "text" } },
        new() { Key = "Assigned_contact_phone", Field = new TaskMetaField { Name = "Assigned Contact Phone", Field = "Assigned_contact_phone", Value = Assigned_contact_phone, Type = "text" } },
        new() { Key = "Assigned_contact_email", Field = new TaskMetaField { Name = "Assigned Contact Email", Field = "Assigned_contact_email", Value = Assigned_contact_email, Type = "text" } }
    };
        if (Meta != null)
        {
          foreach (var kvp in Meta)
          {
            // The label comes from the key, so "service_area" becomes "Service Area". Entries
            // follow the dictionary's enumeration order.
            items.Add(new TaskMetaDisplayItem
            {
              Key = kvp.Key,
              Field = new TaskMetaField
              {
                Name = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(kvp.Key.Replace("_", " ")),
                Field = kvp.Key,
                Value = kvp.Value,
                Type = InferType(kvp.Key, kvp.Value)
              }
            });
          }
        }
        // The photo entry always comes last, after all Meta entries. Its Field is "Photo_url",
        // which differs from its Key.
        items.Add(new TaskMetaDisplayItem { Key = "Asset_photo_url", Field = new TaskMetaField { Name = "Asset Photo", Value = Asset_photo_url, Type = "text", Field = "Photo_url" } });
        return new ObservableCollection<TaskMetaDisplayItem>(items);
      }
    }

    /// <summary>
    /// Pairs a lookup key with the field data shown for it.
    /// </summary>
    public class TaskMetaDisplayItem
    {
      public string? Key { get; set; }
      public TaskMetaField? Field { get; set; }
    }
  }
}
