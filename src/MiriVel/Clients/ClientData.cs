/*
 * Builds a dynamic client-edit form from field definitions served by the API and loads the client
 * list into a bound collection. LoadFieldsFromServer fills the two static field lists, and
 * RenderForm must run after it, because it walks those lists. Each field becomes a label-and-input
 * grid row through CreateInputControl, which records the input view in dynamicControls under the
 * field name. GetFieldData later reads the entered values back from that dictionary.
 * LoadClientsFromApi fetches clients with the session token and an optional search term. Both
 * loaders report problems as a returned message, with an empty string meaning success.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Telerik.Maui.Controls;

namespace MIRIVEL.Clients
{
    public class ClientData
    {
        /// <summary>
        /// Field name to input view, shared by every caller because it is static. RenderForm never
        /// clears it, so each render overwrites matching names, and entries for names absent from
        /// the current field lists stay from earlier renders.
        /// </summary>
        public static Dictionary<string, View> dynamicControls = new();
        /// <summary>
        /// Preview image views for the upload fields, keyed by field name plus "_view"; only
        /// photo_url and id_image_url rows add entries here.
        /// </summary>
        public static Dictionary<string, View> dynamicControlsIimages = new();

        /// <summary>
        /// Null until LoadFieldsFromServer succeeds; each successful load replaces the whole list
        /// rather than merging.
        /// </summary>
        public static List<FormField> _typeSpecificFields;
        public static List<FormField> _baseFields;

        /// <summary>
        /// Returns an empty string on success or a message on any failure. The lists are assigned
        /// one after the other, so if the second step throws, _baseFields already holds the new
        /// data while _typeSpecificFields keeps its previous value.
        /// </summary>
        public static async Task<string> LoadFieldsFromServer()
        {
            try
            {
                using var client = new HttpClient();
                var url = $"{AppData.base_url_api}clients_fields.php";
                var json = await client.GetStringAsync(url);

                var doc = JsonDocument.Parse(json);
                // GetProperty throws when "baseFields" or "metaFields" is missing; that exception
                // lands in the catch below and becomes the returned message.
                var root = doc.RootElement;

                // ✅ Deserialize baseFields
                var baseFieldsElement = root.GetProperty("baseFields");
                // Uses default serializer options, so unlike the clients response below, property
                // names are not matched case-insensitively.
                _baseFields = JsonSerializer.Deserialize<List<FormField>>(baseFieldsElement.GetRawText());


                // ✅ Deserialize type_specific_fields
                var typeFieldsElement = root.GetProperty("metaFields");
                _typeSpecificFields = JsonSerializer.Deserialize<List<FormField>>(typeFieldsElement.GetRawText());
            }
            catch (Exception ex)
            {
                // Catches everything, including network errors and JSON parse errors, and reports
                // them as text instead of rethrowing.
                return $"Failed to load Client fields: {ex.Message}";
            }
            return "";
        }

        /// <summary>
        /// With bUpdate false every field's value is blanked before its control is built, giving an
        /// empty form; with true the current FormField values are shown.
        /// </summary>
        public static async Task RenderForm(StackLayout FormFieldsContainer, ObservableCollection<ClientModel> Clients, bool bUpdate = false)
        {
            // Only the visual rows are cleared here; the dynamicControls entries are left in place
            // and get overwritten as rows are rebuilt.
            FormFieldsContainer.Children.Clear();
            foreach (var field in _baseFields)
            {
                // user_id is skipped case-insensitively, so no control is rendered for it and no
                // value is collected for it from this render.
                if (field.Name.ToLower() != "user_id" )
                {
                    FormFieldsContainer.Children.Add(CreateInputControl(field, Clients, bUpdate));
                    // Awaiting a one-millisecond delay after each row makes the loop yield to its
                    // caller between additions instead of adding all rows in one synchronous pass.
                    await Task.Delay(1);
                }
            }

            // Meta fields are appended after the base fields with no name filtering.
            foreach (var field in _typeSpecificFields)
            {
                FormFieldsContainer.Children.Add(CreateInputControl(field, Clients, bUpdate));
                await Task.Delay(1);
            }
        }

        /// <summary>
        /// Returns a two-column grid with the label on the left and the input on the right. For
        /// photo_url and id_image_url, the right side also holds a preview image and an upload
        /// icon.
        /// </summary>
        private static View CreateInputControl(FormField field, ObservableCollection<ClientModel> Clients, bool bUpdate)
        {
            string simage_url = null;
            var label = new Label
            {
                Text = field.Label,
                VerticalOptions = LayoutOptions.Center,                
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
            };

            // This writes to the shared FormField object itself, so the blank value persists into
            // any later render until something sets it again.
            if (!bUpdate) field.Value = string.Empty;

            View input;
            View imageControl = null;

            bool bphotourl = false;

            // The type is trimmed and lower-cased, so " Text " selects the text case; a null type
            // yields null and falls through to the unsupported-field label. Name comparisons below
            // are exact and case-sensitive.
            switch (field.Type?.Trim().ToLowerInvariant())
            {

                case "text":
                    // Setting bphotourl together with imageControl is what later routes this row
                    // into the preview-and-upload layout.
                    if (field.Name == "photo_url")
                    {
                        bphotourl = true;
                        var entry = new RadEntry
                        {
                            Placeholder = field.Label,
                            VerticalOptions = LayoutOptions.Center,
                            AutomationId = field.Name,
                            Text = field.Value
                        };
                        entry.TextChanged += (s, e) => ClientsPage.OnClientEditing();
                        input = entry;

                        // Add upload button next to the entry field
                        var uploadIcon = new Image
                        {
                            Source = "upload_photo.png", // your icon
                            VerticalOptions = LayoutOptions.Center,
                            AutomationId = field.Name + "_upload",
                            HeightRequest = 25
                        };

                        var uploadTap = new Microsoft.Maui.Controls.TapGestureRecognizer();
                        uploadTap.Tapped += (s, e) => ClientsPage.OnUploadPhoto();
                        uploadIcon.GestureRecognizers.Add(uploadTap);

                        imageControl = uploadIcon;
                    }
                    else if (field.Name == "id_image_url")
                    {
                        // Same layout as photo_url, but tapping the icon calls OnUploadMedia
                        // instead of OnUploadPhoto.
                        bphotourl = true;
                        var entry = new RadEntry
                        {
                            Placeholder = field.Label,
                            VerticalOptions = LayoutOptions.Center,
                            AutomationId = field.Name,
                            Text = field.Value
                        };
                        entry.TextChanged += (s, e) => ClientsPage.OnClientEditing();
                        input = entry;

                        // Add upload button next to the entry field
                        var uploadIcon = new Image
                        {
                            Source = "upload_media.png", // your icon
                            VerticalOptions = LayoutOptions.Center,
                            AutomationId = field.Name + "_upload",
                            HeightRequest = 25
                        };

                        var uploadTap = new Microsoft.Maui.Controls.TapGestureRecognizer();
                        uploadTap.Tapped += (s, e) => ClientsPage.OnUploadMedia();
                        uploadIcon.GestureRecognizers.Add(uploadTap);

                        imageControl = uploadIcon;
                    }
                    else
                    {
                        var entry = new RadEntry
                        {
                            Placeholder = field.Label,
                            VerticalOptions = LayoutOptions.Center,
                            AutomationId = field.Name,
                            Text = field.Value
                        };
                        entry.TextChanged += (s, e) => ClientsPage.OnClientEditing();
                        input = entry;
                    }

                    break;

                case "number":
                    // The numeric keyboard only changes input convenience; the text is not
                    // validated here, and number and decimal fields are built identically.
                    var numEntry = new RadEntry
                    {
                        Placeholder = field.Label,
                        VerticalOptions = LayoutOptions.Center,
                        Keyboard = Keyboard.Numeric,
                        AutomationId = field.Name,
                        Text = field.Value
                    };
                    numEntry.TextChanged += (s, e) => ClientsPage.OnClientEditing();
                    input = numEntry;
                    break;

                case "decimal":
                    var decEntry = new RadEntry
                    {
                        Placeholder = field.Label,
                        VerticalOptions = LayoutOptions.Center,
                        Keyboard = Keyboard.Numeric,
                        AutomationId = field.Name,
                        Text = field.Value
                    };
                    decEntry.TextChanged += (s, e) => ClientsPage.OnClientEditing();
                    input = decEntry;
                    break;

                case "date":
                    // An empty or unparseable value falls back to today, so a new form shows
                    // today's date rather than an empty picker. Parsing uses the current culture.
                    var datePicker = new RadDatePicker
                    {
                        DisplayStringFormat = "yyyy-MM-dd",
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Date = DateTime.TryParse(field.Value, out var d) ? d : DateTime.Today
                    };
                    datePicker.SelectionChanged += (s, e) => ClientsPage.OnClientEditing();
                    input = datePicker;
                    break;

                case "datetime":
                    var dateTimePicker = new RadDateTimePicker
                    {
                        DisplayStringFormat = "yyyy-MM-dd HH:mm:ss",
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Date = DateTime.TryParse(field.Value, out var dt) ? dt : DateTime.Today,
                        PickerMode = PickerMode.Bottom,
                        BackgroundColor = (Microsoft.Maui.Graphics.Color)Application.Current.Resources["myRadDateTimeBg"],
                    };
                    dateTimePicker.SelectionChanged += (s, e) => ClientsPage.OnClientEditing();
                    input = dateTimePicker;
                    break;

                case "textarea":
                    var editor = new Editor
                    {
                        Text = field.Value,
                        AutomationId = field.Name
                    };
                    editor.TextChanged += (s, e) => ClientsPage.OnClientEditing();
                    input = editor;
                    break;
                                        
                case "checkbox":
                    var checkbox = new RadCheckBox
                    {
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        IsChecked = field.Value == "true" || field.Value == "1"
                    };
                    checkbox.IsCheckedChanged += (s, e) => ClientsPage.OnClientEditing();
                    input = checkbox;
                    break;

                case "select":                    
                    var comboBox = new RadComboBox
                    {
                        ItemsSource = field.Options,
                        SelectedItem = field.Options.Contains(field.Value) ? field.Value : null,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Placeholder = $"Select {field.Label}",
                        IsEditable = field.Name == "status" ? false : true
                    };
                    comboBox.SelectionChanged += (s, e) =>
                    {
                        // Clearing the selection does not raise the editing notification; only
                        // choosing an item does.
                        if (comboBox.SelectedItem != null)
                        {
                           ClientsPage.OnClientEditing();
                        }
                    };
                    input = comboBox;
                    break;

                default:
                    // Unknown types still get a row and a dynamicControls entry, so data
                    // collection sees this label under the field name.
                    input = new Label
                    {
                        Text = $"Unsupported field: {field.Name}",
                        TextColor = Microsoft.Maui.Graphics.Colors.Red,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name
                    };
                    break;
            }

            // If base and meta lists share a name, the later control replaces the earlier one
            // here.
            dynamicControls[field.Name] = input; // Still store the actual input

            // A 0.35 to 0.65 star split gives labels about a third of the row width and inputs the
            // rest.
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
                Padding = 0,
                Margin = new Thickness(0, 2)
            };

            // Add label to the left            
            grid.Add(label, column: 0, row: 0);

            // Add input control to the right (possibly with button)
            if (imageControl == null)
                grid.Add(input, 1, 0);
            else
            {
                
                // ADD IMAGE URL VIEW AND ZOOM                                      
                if (bphotourl && field.Value != "")
                {
                    // The stored value is appended directly to the API base URL with no separator
                    // added, so a relative path like "uploads/a.jpg" must fit directly after the
                    // base. This branch only runs for the two upload fields, where bphotourl is
                    // true.
                    simage_url = $"{AppData.base_url_api}{field.Value}";
                }

                // With no URL the preview is hidden and has no source; otherwise the URL is parsed
                // by Uri, which throws if it is not a valid absolute URI.
                var image_url = new Image
                {
                    AutomationId = field.Name + "_view",
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                    HeightRequest = 80,  // height image
                    IsVisible = !string.IsNullOrEmpty(simage_url),
                    Source = !string.IsNullOrEmpty(simage_url) ? ImageSource.FromUri(new Uri(simage_url)) : null
                };

                var imageGesture = new Microsoft.Maui.Controls.TapGestureRecognizer();
                // The handler captures the URL computed when the row was built; later edits to the
                // entry text do not change what this tap opens.
                imageGesture.Tapped += (s, e) =>
                {                    
                        Console.WriteLine($"Image tapped: {simage_url}");
                        ClientsPage.MessagePopupPhoto(simage_url);
                   
                };
                image_url.GestureRecognizers.Add(imageGesture);

                // Zoom icon image (small, top-right of main image)
                var zoomIcon = new Image
                {
                    Source = "zoom_image.png", // Make sure this exists in Resources/Images
                    WidthRequest = 10,
                    HeightRequest = 10,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Start,
                    Margin = new Thickness(0, 5, 5, 0)
                };

                // Grid to overlay zoom icon on top of main image
                var imageGrid = new Grid
                {
                    MaximumHeightRequest = 80,
                    HorizontalOptions = LayoutOptions.Start,
                    Children =
                {
                    image_url,
                    zoomIcon
                }
                };
                
                // Exposing the preview lets other code refresh the shown image after an upload
                // without rebuilding the form.
                dynamicControlsIimages[field.Name + "_view"] = image_url;

                // ADD URL INPUT AND UPLOAD ICON
                var imageGrid2 = new Grid
                {
                    ColumnDefinitions = {
                        new ColumnDefinition { Width = new GridLength(0.80, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.20, GridUnitType.Star) }
                    },
                    RowDefinitions = {
                        new RowDefinition { Height = GridLength.Auto }
                    },                    
                    ColumnSpacing = 5,                    
                };

                // Preview on the left at 80 percent, upload icon on the right at 20 percent.
                imageGrid2.Add(imageGrid, column: 0, row: 0);
                imageGrid2.Add(imageControl, column: 1, row: 0);


                // Add the combined image control into the grid
                grid.Add(imageGrid2, 1, 0);
            }



            return grid;
        }


        /// <summary>
        /// Delegates to Common.GetFieldData over every control in dynamicControls, including ones
        /// left from earlier renders.
        /// </summary>
        public static Dictionary<string, string> GetFieldData()
        {
            return Common.GetFieldData(dynamicControls);
        }


        /// <summary>
        /// Fills the given collection from get_clients.php and returns "" on success. Any other
        /// return value is a user-facing message, and the collection is only changed in the two
        /// branches noted below.
        /// </summary>
        public static async Task<string> LoadClientsFromApi(ObservableCollection<ClientModel> Clients, string searchClient="")
        {
            try
            {
                using var client = new HttpClient();
                // EscapeDataString throws on a null token; that ArgumentNullException falls
                // through to the general catch at the end.
                var encodedToken = Uri.EscapeDataString(AppShell.jwt_token); // make it URL-safe
                var encodedSearch = Uri.EscapeDataString(searchClient ?? "");
                var apiUrl = $"{AppData.base_url_api}get_clients.php?token={encodedToken}" + $"&search={encodedSearch}";

                var response = await client.GetAsync(apiUrl);

                // A non-2xx status returns before the body is read, leaving the existing client
                // list untouched.
                if (!response.IsSuccessStatusCode)
                {
                    return $"Server returned error: {(int)response.StatusCode} {response.ReasonPhrase}";
                }

                var json = await response.Content.ReadAsStringAsync();

                // Parse the API response (which is a JSON object, NOT an array)
                ClientApiResponse apiResponse;
                try
                {
                    apiResponse = JsonSerializer.Deserialize<ClientApiResponse>(json, new JsonSerializerOptions
                    {
                        PropertyNameCaseInsensitive = true
                    });
                }
                catch (JsonException jex)
                {
                    return "Failed to parse clients data: " + jex.Message;
                }

                if (apiResponse == null)
                    return "Empty response from server.";

                // A well-formed reply can still report failure; a null error text is shown as
                // "Unknown error".
                if (!apiResponse.Success)
                    return "Server error: " + (apiResponse.Error ?? "Unknown error");

                if (apiResponse.Data != null && apiResponse.Data.Count() > 0)
                {
                    // The collection is emptied and refilled rather than replaced, so any views
                    // bound to this same instance see the change.
                    Clients.Clear();
                    foreach (var client_model in apiResponse.Data)
                    {
                        Clients.Add(client_model);
                    }
                    return "";
                }
                else
                {
                    // An empty unfiltered result clears the list. An empty search result keeps the
                    // previous list visible: a search for "zz" with no matches leaves the prior
                    // clients on screen alongside the message.
                    if (searchClient == "") Clients.Clear();
                    return "No clients found.";
                }
            }
            catch (HttpRequestException httpEx)
            {
                return "Network error: " + httpEx.Message;
            }
            catch (TaskCanceledException)
            {
                // An HttpClient timeout surfaces as TaskCanceledException and is reported as a
                // timeout rather than a generic error.
                return "Request timed out. Please check your connection.";
            }
            catch (Exception ex)
            {
                return "Unexpected error LoadFieldsFromServer() : " + ex.Message;
            }
        }
        /// <summary>
        /// Wrapper shape of the clients reply; property names are matched case-insensitively by the
        /// deserializer options above.
        /// </summary>
        public class ClientApiResponse
        {
            public bool Success { get; set; }
            public string Error { get; set; }
            public List<ClientModel> Data { get; set; }
        }
    }
}
