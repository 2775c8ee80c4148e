using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Text.Json;
using Telerik.Maui.Controls;

namespace MIRIVEL.Users;

/// <summary>
/// All state is static, so every UsersPage form shares these fields and controls.
/// </summary>
public class UserData
{
    /// <summary>
    /// Keyed by field name and shared by every render, as TaskData's. UsersPage clears it before a
    /// new form.
    /// </summary>
    public static Dictionary<string, View> dynamicControls = new();  // Store input controls

    /// <summary>
    /// Base fields (username, email, full name, password, status) and the meta fields (the access
    /// flags). Both stay null until LoadFieldsFromServer succeeds.
    /// </summary>
    public static List<FormField> _typeSpecificFields;
    public static List<FormField> _baseFields;

    /// Async method: Loads form fields from the server. returns "" if successful.
    public static async Task<string> LoadFieldsFromServer()
    {
        try
        {
            using var client = new HttpClient();
            var url = $"{AppData.base_url_api}users_fields.php";
            var json = await client.GetStringAsync(url);

            // A missing baseFields or metaFields key throws and comes back as the message. If only
            // metaFields is missing, _baseFields has already been replaced.
            var root = JsonDocument.Parse(json).RootElement;

            // Default options make name matching case-sensitive here, unlike the users reply,
            // which is read case-insensitively.
            _baseFields = System.Text.Json.JsonSerializer.Deserialize<List<FormField>>(
                              root.GetProperty("baseFields").GetRawText());
            _typeSpecificFields = System.Text.Json.JsonSerializer.Deserialize<List<FormField>>(
                                    root.GetProperty("metaFields").GetRawText());
        }
        catch (Exception ex)
        {
            return "Failed to load User fields: " + ex.Message;
        }
        // An empty string means success; any other value is a message to show.
        return "";
    }

    /// Async method Renders form fields in the container: base fields, then the meta (access) fields
    public static async Task RenderForm(StackLayout FormFieldsContainer, ObservableCollection<UserModel> Users, bool bUpdate = false)
    {
        // Clearing first stops a second render from appending a duplicate form.
        FormFieldsContainer.Children.Clear();

        // LoadFieldsFromServer must have succeeded first; a null list throws here.
        foreach (var field in _baseFields)
        {
            FormFieldsContainer.Children.Add(CreateInputControl(field, bUpdate));
            // Yields after each row so the UI thread is not held for the whole form.
            await Task.Delay(1);
        }

        foreach (var field in _typeSpecificFields)
        {
            FormFieldsContainer.Children.Add(CreateInputControl(field, bUpdate));
            await Task.Delay(1);
        }
    }

    /// Create input control (Entry, Picker, DatePicker, etc.)
    private static View CreateInputControl(FormField field, bool bUpdate)
    {
        var label = new Label
        {
            Text = field.Label,
            FontAttributes = FontAttributes.Bold,
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        if (!bUpdate)
        {
            // This writes to the shared FormField. Rendering a new-user form wipes any values an
            // earlier update render put there.
            field.Value = string.Empty; // Reset value if it's a new entry
        }

        View inputControl;
        // Trimming and lower-casing let " Select " match "select". A null Type falls through to
        // the unsupported label.
        switch (field.Type?.Trim().ToLowerInvariant())
        {
            case "text":
            case "password":
                // password_hash is typed in plain text and hashed by the server; the form never
                // shows the stored value, and an empty box keeps the old password.
                bool bPassword = field.Name == "password_hash" || field.Type.Trim().ToLowerInvariant() == "password";
                var textEntry = new RadEntry
                {
                    Placeholder = field.Label,
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    IsPassword = bPassword,
                    Text = bPassword ? "" : field.Value
                };
                textEntry.TextChanged += (s, e) =>
                {
                    UsersPage.OnUserEditing();
                };
                inputControl = textEntry;
                break;

            case "number":
            case "decimal":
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
                    UsersPage.OnUserEditing();
                };
                inputControl = numberEntry;
                break;

            case "date":
                var datePicker = new RadDatePicker
                {
                    DisplayStringFormat = "yyyy-MM-dd",
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    Date = DateTime.TryParse(field.Value, out var date) ? date : DateTime.Today,
                    PickerMode = PickerMode.Dialog,
                    BackgroundColor = (Color)Application.Current.Resources["myRadDateTimeBg"]
                };
                datePicker.SelectionChanged += (s, e) =>
                {
                    UsersPage.OnUserEditing();
                };
                inputControl = datePicker;
                break;

            case "datetime":
                var dateTimePicker = new RadDateTimePicker
                {
                    DisplayStringFormat = "yyyy-MM-dd HH:mm:ss",
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name,
                    Date = DateTime.TryParse(field.Value, out var datetime) ? datetime : DateTime.Today,
                    PickerMode = PickerMode.Dialog,
                    BackgroundColor = (Color)Application.Current.Resources["myRadDateTimeBg"]
                };
                dateTimePicker.SelectionChanged += (s, e) =>
                {
                    UsersPage.OnUserEditing();
                };
                inputControl = dateTimePicker;
                break;

            case "textarea":
                var editor = new Editor
                {
                    Text = field.Value,
                    AutomationId = field.Name
                };
                editor.TextChanged += (s, e) =>
                {
                    UsersPage.OnUserEditing();
                };
                inputControl = editor;
                break;

            case "checkbox":
                // The access flags: "1" (or "true") starts checked; the form sends "1"/"0".
                var checkBox = new RadCheckBox()
                {
                    AutomationId = field.Name,
                    IsChecked = field.Value == "true" || field.Value == "1",
                    VerticalOptions = LayoutOptions.Center
                };
                checkBox.IsCheckedChanged += (s, e) =>
                {
                    UsersPage.OnUserEditing();
                };
                inputControl = checkBox;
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
                    // Clearing the selection does not count as an edit.
                    if (comboBox.SelectedItem != null)
                    {
                        UsersPage.OnUserEditing();
                    }
                };
                inputControl = comboBox;
                break;

            default:
                inputControl = new Label
                {
                    Text = $"Unsupported field: {field.Name}",
                    TextColor = Colors.Red,
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = field.Name
                };
                break;
        }

        // A later field with the same name replaces the earlier control, so only the last one
        // reaches GetFieldData.
        dynamicControls[field.Name] = inputControl;

        // Label and input share each row in a 35/65 split of the width.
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
        return Common.GetFieldData(dynamicControls);
    }


    // List users of the account from API server
    public static async Task<string> LoadUsersFromApi(ObservableCollection<UserModel> Users, string searchUser = "")
    {
        try
        {
            using var httpClient = new HttpClient();

            var token = Uri.EscapeDataString(AppShell.jwt_token);

            // Token and search are both escaped. A null search goes out as an empty search.
            var url = $"{AppData.base_url_api}get_users.php?token={token}&search={Uri.EscapeDataString(searchUser ?? "")}";
            var response = await httpClient.GetAsync(url);

            if (!response.IsSuccessStatusCode)
            {
                return $"Server returned error: {(int)response.StatusCode} {response.ReasonPhrase}";
            }

            var json = await response.Content.ReadAsStringAsync();

            UserApiResponse result;
            try
            {
                result = System.Text.Json.JsonSerializer.Deserialize<UserApiResponse>(json, new System.Text.Json.JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                });
            }
            catch (System.Text.Json.JsonException jsonEx)
            {
                return "Failed to parse users data: " + jsonEx.Message;
            }

            if (result == null)
                return "Empty response from server.";

            if (!result.Success)
                return "Server error: " + (result.Error ?? "Unknown error");

            // Users is replaced only when at least one user comes back.
            if (result.Data?.Count() > 0)
            {
                Users.Clear();
                foreach (var user in result.Data)
                {
                    Users.Add(user);
                }
            }
            else
            {
                // A null searchUser is not "", so it also keeps the existing list.
                if (searchUser == "") // Only clear Users when searchUser is empty, else keep existing Users
                {
                    Users.Clear();
                }
                return "No users found.";
            }

            return "";
        }
        catch (HttpRequestException httpEx)
        {
            // The specific catches come first; HttpClient's own timeout surfaces as
            // TaskCanceledException below.
            return "Network error: " + httpEx.Message;
        }
        catch (TaskCanceledException)
        {
            return "Request timed out. Please check your connection.";
        }
        catch (Exception ex)
        {
            return "Unexpected error LoadUsersFromApi() : " + ex.Message;
        }
    }

    // Helper model for API response
    public class UserApiResponse
    {
        public bool Success { get; set; }
        public string Error { get; set; }
        public List<UserModel> Data { get; set; }
    }

}
