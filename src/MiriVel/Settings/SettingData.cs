/*
 * Builds a settings form from field definitions fetched from the server, and loads the user's
 * saved settings from a second endpoint. LoadFieldsFromServer fills the two static field lists,
 * and RenderForm walks them, so it must succeed before RenderForm runs or the loops hit null
 * lists. Each rendered input is stored by field name in dynamicControls, the shared map that
 * GetFieldData passes to Common.GetFieldData to read values back. Every input's change event calls
 * SettingsPage.OnSettingEditing. LoadSettingsFromApi reports failures as a message rather than
 * throwing.
 */
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Telerik.Maui.Controls;

namespace MIRIVEL.Settings
{
    public class SettingData
    {
        /// <summary>
        /// Keyed by field name, so a later control with the same name replaces the earlier one.
        /// Nothing here clears the map, so entries from an earlier render stay until a later render
        /// reuses their names.
        /// </summary>
        public static Dictionary<string, View> dynamicControls = new();
        /// <summary>
        /// Filled from the response's metaFields array and null until LoadFieldsFromServer
        /// succeeds.
        /// </summary>
        public static List<FormField> _typeSpecificFields = null;
        /// <summary>
        /// Filled from the response's baseFields array and null until LoadFieldsFromServer
        /// succeeds; RenderForm throws while it is null.
        /// </summary>
        public static List<FormField> _baseFields = null;

        /// <summary>
        /// Returns an empty string on success or a message on any failure. If metaFields is missing
        /// after baseFields parsed, _baseFields is already replaced while _typeSpecificFields keeps
        /// its old value.
        /// </summary>
        public static async Task<string> LoadFieldsFromServer()
        {
            try
            {
                using var client = new HttpClient();

                string finalUrl = HostApp.Url("https://rentals.example/api/signups_fields.php");

                // GetStringAsync throws on a non-success status, so HTTP errors also end in the
                // catch block.
                string response = await client.GetStringAsync(finalUrl);

                // Parse the response as a JSON object directly (not a JSON string)
                var jsonDocument = JsonDocument.Parse(response);

                // Access "baseFields" and deserialize
                _baseFields = JsonSerializer.Deserialize<List<FormField>>(jsonDocument.RootElement.GetProperty("baseFields").GetRawText());
                _typeSpecificFields = JsonSerializer.Deserialize<List<FormField>>(jsonDocument.RootElement.GetProperty("metaFields").GetRawText());

            }
            catch (Exception ex)
            {
                return $"Failed to load settings fields: {ex.Message}";
            }

            return "";

        }
        public static async Task RenderForm(StackLayout FormFieldsContainer, bool bUpdate = false)
        {
            // Clearing first lets the form be rendered again into the same container without
            // duplicate rows.
            FormFieldsContainer.Children.Clear();
            // 1. Render base fields
            foreach (var field in _baseFields)
            {
                // Base fields named user_id or username get no row, in any letter case, so
                // "UserName" is skipped too.
                if ((field.Name.ToLower() == "user_id") ||
                    (field.Name.ToLower() == "username"))
                    continue;

                FormFieldsContainer.Children.Add(CreateInputControl(field, bUpdate));

                // Awaits a short delay after each row, so the loop resumes asynchronously between
                // rows instead of adding them all in one pass.
                await Task.Delay(1);
            }

            // 2. Render meta fields
            foreach (var field in _typeSpecificFields)
            {
                // Meta fields follow the base fields, and none of their names are skipped.
                FormFieldsContainer.Children.Add(CreateInputControl(field, bUpdate));

                await Task.Delay(1);
            }

        }

        /// <summary>
        /// Returns a one-row Grid with the label on the left and the input on the right, and
        /// records the input in dynamicControls as a side effect.
        /// </summary>
        static View CreateInputControl(FormField field, bool bUpdate)
        {
            var label = new Label
            {
                Text = field.Label,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            // With bUpdate false the shared FormField's Value is reset to empty, so the control
            // starts blank and later renders also see the empty value.
            if (!bUpdate)
                field.Value = "";

            View input;
            // Type is trimmed and lower-cased, so " Text " matches "text"; a null Type falls to
            // the default case.
            switch (field.Type?.Trim().ToLowerInvariant())
            {
                case "text":
                    input = new RadEntry
                    {
                        Placeholder = field.Label,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Text = field.Value
                    };
                    ((RadEntry)input).TextChanged += (s, e) =>
                    {
                        SettingsPage.OnSettingEditing();
                    };
                    break;

                // Same entry as text except for the numeric keyboard; nothing here limits what the
                // user types.
                case "number":
                    input = new RadEntry
                    {
                        Placeholder = field.Label,
                        Keyboard = Keyboard.Numeric,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Text = field.Value
                    };
                    ((RadEntry)input).TextChanged += (s, e) =>
                    {
                        SettingsPage.OnSettingEditing();
                    };
                    break;

                case "decimal":
                    input = new RadEntry
                    {
                        Placeholder = field.Label,
                        Keyboard = Keyboard.Numeric,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Text = field.Value
                    };
                    ((RadEntry)input).TextChanged += (s, e) =>
                    {
                        SettingsPage.OnSettingEditing();
                    };
                    break;

                case "date":
                    var datePicker = new RadDatePicker
                    {
                        DisplayStringFormat = "yyyy-MM-dd",
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Date = DateTime.TryParse(field.Value, out var dt) ? dt : DateTime.Today
                    };
                    datePicker.SelectionChanged += (s, e) =>
                    {
                        SettingsPage.OnSettingEditing();
                    };
                    input = datePicker;

                    break;

                case "datetime":
                    var dateTimePicker = new RadDateTimePicker
                    {
                        DisplayStringFormat = "yyyy-MM-dd HH:mm:ss",
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Date = DateTime.TryParse(field.Value, out var dt2) ? dt2 : DateTime.Today
                    };
                    dateTimePicker.PickerMode = PickerMode.Dialog;
                    // Throws if the application resources lack myRadDateTimeBg or hold something
                    // that is not a Color.
                    dateTimePicker.BackgroundColor = (Color)Microsoft.Maui.Controls.Application.Current.Resources["myRadDateTimeBg"];
                    dateTimePicker.SelectionChanged += (s, e) =>
                    {
                        SettingsPage.OnSettingEditing();
                    };
                    input = dateTimePicker;

                    break;

                case "textarea":
                    input = new Editor
                    {
                        Text = field.Value,
                        AutomationId = field.Name
                    };
                    ((Editor)input).TextChanged += (s, e) =>
                    {
                        SettingsPage.OnSettingEditing();
                    };
                    break;

                case "checkbox":
                    input = new RadCheckBox
                    {
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        IsChecked = field.Value == "true" || field.Value == "1"
                    };
                    ((RadCheckBox)input).IsCheckedChanged += (s, e) =>
                    {
                        SettingsPage.OnSettingEditing();
                    };
                    break;
                // SelectedItem is set only when Value appears in Options, and Options must be
                // non-null or Contains throws.
                case "select":
                    // Create the RadComboBox
                    var comboBox = new RadComboBox
                    {
                        ItemsSource = field.Options,
                        SelectedItem = field.Options.Contains(field.Value) ? field.Value : null,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Placeholder = "Select " + field.Label,
                        IsEditable = (!(field.Name == "status")) // Prevent user editing
                    };
                    comboBox.SelectionChanged += (sender, e) =>
                    {
                        // Clearing the selection does not count as an edit; only a non-null
                        // selection does.
                        if (comboBox.SelectedItem != null)
                            SettingsPage.OnSettingEditing();
                    };
                    input = comboBox;

                    break;
                default:
                    // An unknown type shows a red label instead of an input, and that label is
                    // still stored in dynamicControls under the field name.
                    input = new Label
                    {
                        Text = $"Unsupported field: {field.Name}",
                        TextColor = Colors.Red,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name
                    };
                    break;
            }

            dynamicControls[field.Name] = input;

            // The 0.35 and 0.65 star widths split the space left after ColumnSpacing; for example,
            // a 206-unit row leaves 200, giving 70 to the label and 130 to the input.
            var inputRow = new Grid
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
                Padding = 0,      // No extra space inside grid
                Margin = new Thickness(0, 2) // Tight margin between rows
            };

            inputRow.Add(label, 0, 0);
            inputRow.Add(input, 1, 0);

            return inputRow;
        }

        public static Dictionary<string, string> GetFieldData()
        {
            // Reads whatever controls dynamicControls holds at the time of the call, including any
            // left from earlier renders.
            return Common.GetFieldData(dynamicControls);
        }

        /// <summary>
        /// Returns (settings, "") on success and (null, message) for every handled failure, so
        /// callers check the message rather than catching exceptions.
        /// </summary>
        public static async Task<(SettingModel data, string error)> LoadSettingsFromApi()
        {
            try
            {
                using var client = new HttpClient();

                // 1. Encode JWT token for safe GET param
                string encodedToken = Uri.EscapeDataString(AppShell.jwt_token);

                // Build URL
                string finalUrl = $"{HostApp.Url("https://rentals.example/api/get_settings.php")}?token={encodedToken}";

                // 2. Send GET request using built-in query string
                HttpResponseMessage response = await client.GetAsync(finalUrl);

                // Check for success HTTP status
                if (!response.IsSuccessStatusCode)
                {
                    // Non-success status codes return here before the body is read.
                    return (null, $"Server returned error: {(int)response.StatusCode} {response.ReasonPhrase}");
                }

                // 3. Read and deserialize JSON response
                string resultJson = await response.Content.ReadAsStringAsync();

                SettingApiResponse result;
                try
                {
                    // Case-insensitive matching lets lower-case JSON keys such as success and data
                    // bind to these Pascal-case properties.
                    result = JsonSerializer.Deserialize<SettingApiResponse>(resultJson, new JsonSerializerOptions
                    {
                        PropertyNameCaseInsensitive = true
                    });
                }
                catch (JsonException jsonErr)
                {
                    return (null, $"Failed to parse settings data: {jsonErr.Message}");
                }

                // Deserialize returns null when the body is the JSON literal null.
                if (result == null)
                    return (null, "Empty response from server.");

                // A server failure with no Error text is reported as "Unknown error".
                if (!result.Success)
                    return (null, "Server error: " + (result.Error ?? "Unknown error"));

                // Success - return parsed settings and no error
                return (result.Data, "");
            }
            catch (HttpRequestException httpEx)
            {
                return (null, "Network error: " + httpEx.Message);
            }
            catch (TaskCanceledException)
            {
                // Here HttpClient's own timeout surfaces as TaskCanceledException and is reported
                // as a timeout.
                return (null, "Request timed out. Please check your connection.");
            }
            catch (Exception ex)
            {
                // Catches any other failure, including a null AppShell.jwt_token, for which
                // Uri.EscapeDataString throws.
                return (null, "Unexpected error LoadSettingsFromApi(): " + ex.Message);
            }
        }

        /// <summary>
        /// The response envelope; Success decides whether Data or Error is used.
        /// </summary>
        public class SettingApiResponse
        {
            public bool Success { get; set; }
            public string Error { get; set; }
            public SettingModel Data { get; set; }
        }
    }
    /// <summary>
    /// Settings returned by the server. Business_name binds to business_name through the
    /// case-insensitive options, and Meta starts as an empty dictionary, so it stays non-null
    /// unless the JSON sets it to null.
    /// </summary>
    public class SettingModel
    {
        public int Id { get; set; }
        public string Business_name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Username {get; set;}
        public Dictionary<string, string> Meta { get; set; } = new();
    }
}
