/*
 * Loads a form schema from the server into two static field lists, then builds one label-and-input
 * grid row per field inside a caller's container. Each input is recorded by field name in a shared
 * dictionary, which GetFieldData later hands to Common.GetFieldData to read the entered values
 * back. LoadFieldsFromServer must succeed before RenderForm, because both field lists stay null
 * until then and the render loops would throw. A separate path fetches the task list, fills the
 * caller's Tasks collection and copies asset name and photo onto each task from the Assets
 * collection.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Text.Json;
using Telerik.Maui.Controls;
using MIRIVEL.Assets; // Contains AssetModel

namespace MIRIVEL.Tasks;

public class TaskData
{
    /// <summary>
    /// Keyed by field.Name and written once per rendered field, so a repeated name keeps only its
    /// last control. Nothing in this class clears it; entries from an earlier render remain until
    /// the same name overwrites them.
    /// </summary>
    public static Dictionary<string, View> dynamicControls = new();  // Store input controls

    /// <summary>
    /// Filled from the response's "metaFields" array and rendered after the base fields.
    /// </summary>
    public static List<FormField> _typeSpecificFields;
    /// <summary>
    /// Filled from "baseFields". If loading fails after this assignment, the two lists can come
    /// from different responses.
    /// </summary>
    public static List<FormField> _baseFields;

    /// Async method: Loads form fields from the server. returns "" if successful.
    public static async Task<string> LoadFieldsFromServer()
    {
        // Every failure, including a network error, a missing "baseFields" or "metaFields"
        // property or malformed JSON, becomes a message; an empty string means both lists were
        // loaded.
        try
        {
            using var client = new HttpClient();
            var url = HostApp.Url("https://api.example/api/tasks_fields.php");
            var json = await client.GetStringAsync(url);

            // GetRawText turns each array back into JSON text so it can be deserialized into
            // List<FormField> with the serializer's default, case-sensitive options.
            var root = JsonDocument.Parse(json).RootElement;

            // Deserialize base and meta fields separately
            _baseFields = System.Text.Json.JsonSerializer.Deserialize<List<FormField>>(
                              root.GetProperty("baseFields").GetRawText());
            _typeSpecificFields = System.Text.Json.JsonSerializer.Deserialize<List<FormField>>(
                                    root.GetProperty("metaFields").GetRawText());
        }
        catch (Exception ex)
        {
            return "Failed to load Task fields: " + ex.Message;
        }
        return "";
    }

    /// Async method Renders form fields in the container: base and task-type specific fields
    public static async Task RenderForm(StackLayout FormFieldsContainer, ObservableCollection<TaskModel> Tasks, ObservableCollection<AssetModel> Assets, bool bUpdate = false)
    {
        // Only the visual rows are removed here; dynamicControls is refreshed entry by entry as
        // each control is created.
        FormFieldsContainer.Children.Clear();

        // Add base fields
        foreach (var field in _baseFields)
        {
            FormFieldsContainer.Children.Add(CreateInputControl(field, Tasks, Assets, bUpdate));
            // Awaiting a short delay after each row yields control between additions instead of
            // building the whole form in one uninterrupted run.
            await Task.Delay(1);
        }

        // Add type-specific fields
        foreach (var field in _typeSpecificFields)
        {
            FormFieldsContainer.Children.Add(CreateInputControl(field, Tasks, Assets, bUpdate));
            await Task.Delay(1);
        }
    }

    /// Create input control (Entry, Picker, DatePicker, etc.)
    private static View CreateInputControl(FormField field, ObservableCollection<TaskModel> Tasks, ObservableCollection<AssetModel> Assets, bool bUpdate)
    {
        var label = new Label
        {
            Text = field.Label,
            FontAttributes = FontAttributes.Bold,
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        // This writes to the shared FormField objects, so a new-entry render wipes any stored
        // Value for later renders too.
        if (!bUpdate)
        {
            field.Value = string.Empty; // Reset value if it's a new entry
        }

        View inputControl;
        // Type is trimmed and lower-cased, so " Date " is treated as "date"; a null Type reaches
        // the default branch.
        switch (field.Type?.Trim().ToLowerInvariant())
        {
            case "text":
                var textEntry = new RadEntry
                {
                    Placeholder = field.Label,
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    Text = field.Value
                };
                textEntry.TextChanged += (s, e) =>
                {
                    TasksPage.OnTaskEditing();
                };
                inputControl = textEntry;
                break;

            case "number":
                // The asset field is matched by text: a Value of "7" selects the asset whose Id
                // prints as "7", and an empty Value selects nothing.
                if (field.Name == "asset_id")
                {
                    var comboBoxAssetId = new RadComboBox
                    {
                        ItemsSource = Assets,
                        DisplayMemberPath = "Name",
                        SelectedItem = Assets.FirstOrDefault(a => a.Id.ToString() == field.Value),
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Placeholder = "Select/Search " + field.Label.Replace("#", ""),
                        IsEditable = true,
                        SearchTextPath = "Name",
                        IsFilteringEnabled = true,
                        OpenOnFocus = false,
                        SearchMode = SearchMode.Contains
                    };
                    // The "#" is stripped from both the label and the placeholder for this field
                    // only.
                    label.Text = label.Text.Replace("#", "");
                    comboBoxAssetId.SelectionChanged += (s, e) =>
                    {
                        // When the selection is cleared, the previously stored asset id is kept,
                        // but the edit is still signalled.
                        if (comboBoxAssetId.SelectedItem is AssetModel selected)
                        {
                            var selectedId = selected.Id;
                            TasksPage.addtask_selected_asset_id = (int) selectedId;
                        }
                        TasksPage.OnTaskEditing();
                    };

                    inputControl = comboBoxAssetId;
                }
                else
                {
                    var numberEntry = new RadEntry
                    {
                        Placeholder = field.Label,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Text = field.Value,
                        Keyboard = Keyboard.Numeric
                    };
                    numberEntry.TextChanged += (s, e) =>
                    {
                        TasksPage.OnTaskEditing();
                    };
                    inputControl = numberEntry;
                }
                break;

            // Identical to the non-asset number entry; the numeric keyboard is the only
            // restriction on input here.
            case "decimal":
                var decimalEntry = new RadEntry
                {
                    Placeholder = field.Label,
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    Text = field.Value,
                    Keyboard = Keyboard.Numeric
                };
                decimalEntry.TextChanged += (s, e) =>
                {
                    TasksPage.OnTaskEditing();
                };
                inputControl = decimalEntry;
                break;

            case "date":
                var starDatePicker = new RadDatePicker
                {
                    DisplayStringFormat = "yyyy-MM-dd",
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    Date = DateTime.TryParse(field.Value, out var date) ? date : DateTime.Today,
                    PickerMode = PickerMode.Dialog,
                    BackgroundColor = (Color)Application.Current.Resources["myRadDateTimeBg"]
                };
                starDatePicker.SelectionChanged += (s, e) =>
                {
                    TasksPage.OnTaskEditing();
                };
                inputControl = starDatePicker;
                break;

            case "datetime":
                var starDateTimePicker = new RadDateTimePicker
                {
                    DisplayStringFormat = "yyyy-MM-dd HH:mm:ss",
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    Date = DateTime.TryParse(field.Value, out var datetime) ? datetime : DateTime.Today,
                    PickerMode = PickerMode.Dialog,
                    BackgroundColor = (Color)Application.Current.Resources["myRadDateTimeBg"]
                };
                starDateTimePicker.SelectionChanged += (s, e) =>
                {
                    TasksPage.OnTaskEditing();
                };
                inputControl = starDateTimePicker;
                break;

            case "textarea":
                var editor = new Editor
                {
                    Text = field.Value,
                    AutomationId = field.Name
                };
                editor.TextChanged += (s, e) =>
                {
                    TasksPage.OnTaskEditing();
                };
                inputControl = editor;
                break;

            case "checkbox":
                var checkBox2 = new RadCheckBox()
                {
                    AutomationId = field.Name,
                    IsChecked = field.Value == "true" || field.Value == "1",
                    VerticalOptions = LayoutOptions.Center
                };
                checkBox2.IsCheckedChanged += (s, e) =>
                {
                    TasksPage.OnTaskEditing();
                };
                inputControl = checkBox2;
                break;

            case "select":
                var comboBox = new RadComboBox
                {
                    ItemsSource = field.Options,
                    SelectedItem = field.Options.Contains(field.Value) ? field.Value : null,
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    Placeholder = "Select " + field.Label,
                    IsEditable = (field.Name == "status") ? false : true
                };
                comboBox.SelectionChanged += (s, e) =>
                {
                    // Clearing the selection does not count as an edit; only choosing an item
                    // signals one.
                    if (comboBox.SelectedItem != null)
                    {
                        TasksPage.OnTaskEditing();
                    }
                };
                inputControl = comboBox;
                break;

            default:
                // Unknown types still get a row and a dictionary entry, so the field name stays
                // visible on the form.
                inputControl = new Label
                {
                    Text = $"Unsupported field: {field.Name}",
                    TextColor = Colors.Red,
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name
                };
                break;
        }

        dynamicControls[field.Name] = inputControl;

        // Label and input share each row at roughly 35 to 65 of the width.
        var grid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(0.35, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(0.65, GridUnitType.Star) }
            },
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto }
            },
            ColumnSpacing = 6,
            Padding = new Thickness(0),
            Margin = new Thickness(0, 2)
        };

        grid.Add(label, 0, 0);
        grid.Add(inputControl, 1, 0);
        return grid;
    }

    // Return dictionary of data entered in form.
    public static Dictionary<string, string> GetFieldData()
    {
        // Reads whatever controls are currently registered, including any left from earlier
        // renders.
        return Common.GetFieldData(dynamicControls);
    }


    // List tasks from API server
    public static async Task<string> LoadTasksFromApi(ObservableCollection<TaskModel> Tasks,
                                               ObservableCollection<AssetModel> Assets,
                                               string searchTask = "")
    {
        try
        {
            using var httpClient = new HttpClient();

            // Secure token encoding
            var token = Uri.EscapeDataString(AppShell.jwt_token);

            var baseUrl = HostApp.Url("https://api.example/api/");

            // Both the token and the search text are URL-escaped; a null search is sent as an
            // empty value.
            var url = $"{baseUrl}get_tasks.php?token={token}&search={Uri.EscapeDataString(searchTask ?? "")}";
            var response = await httpClient.GetAsync(url);

            if (!response.IsSuccessStatusCode)
            {
                // A non-success status returns before the body is read, and Tasks is left
                // untouched.
                return $"Server returned error: {(int)response.StatusCode} {response.ReasonPhrase}";
            }

            var json = await response.Content.ReadAsStringAsync();

            TaskApiResponse result;
            try
            {
                // Unlike the field schema, the task response is matched case-insensitively, so
                // "success" or "data" bind to the properties below.
                result = System.Text.Json.JsonSerializer.Deserialize<TaskApiResponse>(json, new System.Text.Json.JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                });
            }
            catch (System.Text.Json.JsonException jsonEx)
            {
                return "Failed to parse tasks data: " + jsonEx.Message;
            }

            // A body consisting of the JSON literal null deserializes to null and is reported
            // here.
            if (result == null)
                return "Empty response from server.";

            if (!result.Success)
                return "Server error: " + (result.Error ?? "Unknown error");

            // A null or empty Data list both go to the no-tasks branch.
            if (result.Data?.Count() > 0)
            {
                // The list is replaced only when the server returned at least one task, so a
                // failed or empty fetch never leaves a half-filled list.
                Tasks.Clear();
                foreach (var task in result.Data)
                {
                    // Tasks are joined to assets by Asset_id; with no matching asset, the task
                    // keeps whatever asset name and photo it was deserialized with.
                    var relatedAsset = Assets.FirstOrDefault(a => a.Id == task.Asset_id);
                    if (relatedAsset != null)
                    {
                        task.Asset_name = relatedAsset.Name;
                        task.Asset_photo_url = relatedAsset.Photo_url;
                    }
                    Tasks.Add(task);
                }
            }
            else
            {
                // With no search, an empty result empties the list; with a search such as "pump"
                // that matches nothing, the previous list stays visible while the message is
                // returned.
                if (searchTask == "") // Only clear Tasks when searchTask is empty, else keep existing Tasks
                {
                    Tasks.Clear();
                }
                return "No tasks found.";
            }

            return "";
        }
        catch (HttpRequestException httpEx)
        {
            return "Network error: " + httpEx.Message;
        }
        catch (TaskCanceledException)
        {
            // HttpClient reports its own timeout as a TaskCanceledException, which is turned into
            // a connection hint here.
            return "Request timed out. Please check your connection.";
        }
        catch (Exception ex)
        {
            // Anything not caught above, such as a failure inside the task loop, is returned with
            // the method name for context.
            return "Unexpected error LoadTasksFromApi() : " + ex.Message;
        }
    }

    // Helper model for API response
    public class TaskApiResponse
    {
        /// <summary>
        /// When false, the caller gets Error, or "Unknown error" if Error is absent.
        /// </summary>
        public bool Success { get; set; }
        public string Error { get; set; }
        /// <summary>
        /// Task objects are taken as sent by the server, then enriched with asset details in
        /// LoadTasksFromApi.
        /// </summary>
        public List<TaskModel> Data { get; set; }
    }

}
