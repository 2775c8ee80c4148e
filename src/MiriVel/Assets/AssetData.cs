/*
 * Builds a dynamic asset-editing form from field definitions fetched from the server, and loads
 * asset lists from an API. LoadFieldsFromServer fills the static _baseFields and
 * _typeSpecificFields, which RenderForm then reads, so it must complete successfully first.
 * RenderForm turns each definition into a labelled row through CreateInputControl, which stores
 * every input in dynamicControls and every photo preview in dynamicControlsIimages, keyed by field
 * name. GetFieldData later reads values back from those stored controls. Control events notify
 * AssetsPage of edits, uploads and photo taps, and both loading methods return an empty string on
 * success or a message on failure.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;

namespace MIRIVEL.Assets
{
    public class AssetData
    {
        /// <summary>
        /// Input control for each rendered field, keyed by FormField.Name. A later render
        /// overwrites an entry with the same name, and RenderForm never clears this map, so fields
        /// from earlier renders stay in it.
        /// </summary>
        public static Dictionary<string, View> dynamicControls = new Dictionary<string, View>();
        /// <summary>
        /// Photo preview images, keyed by the field name plus "_view", so the preview for
        /// "photo_url" is stored under "photo_url_view".
        /// </summary>
        public static Dictionary<string, View> dynamicControlsIimages = new Dictionary<string, View>();


        /// <summary>
        /// Extra field definitions for each asset type, keyed by the type string that RenderForm
        /// receives as selectedType.
        /// </summary>
        public static Dictionary<string, List<FormField>> _typeSpecificFields;
        public static List<FormField> _baseFields;
        /// <summary>
        /// Fetches the JSON document through HostApp.Url and requires it to have top-level
        /// "baseFields" and "typeSpecificFields" properties. A missing property, a parse error or a
        /// network error is caught and returned as a message.
        /// </summary>
        public static async Task<string> LoadFieldsFromServer()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var url = HostApp.Url("https://assets-host.example/api/assets_fields.php");
                    var json = await client.GetStringAsync($"{url}");

                    var root = JsonDocument.Parse(json).RootElement;
                    var baseFields = root.GetProperty("baseFields");
                    var typeFields = root.GetProperty("typeSpecificFields");

                    _baseFields = JsonSerializer.Deserialize<List<FormField>>(baseFields.GetRawText());
                    // The dictionary is created with the default comparer, so type keys match
                    // case-sensitively: "Vehicle" and "vehicle" are different types.
                    _typeSpecificFields = JsonSerializer.Deserialize<Dictionary<string, List<FormField>>>(typeFields.GetRawText());
                }
            }
            catch (Exception ex)
            {
                return "Failed to load Asset fields: " + ex.Message;
            }

            // An empty string means success; callers tell success from failure by checking for it.
            return "";
        }


        /// <summary>
        /// Rebuilds the container from scratch. It assumes LoadFieldsFromServer has already filled
        /// _baseFields and _typeSpecificFields, because a null list would throw in the loops below.
        /// bUpdate is passed through to keep field values; when it is false, every value is
        /// blanked.
        /// </summary>
        public static async Task RenderForm(string selectedType, StackLayout FormFieldsContainer, bool bUpdate = false)
        {
            FormFieldsContainer.Children.Clear();

            foreach (var field in _baseFields)
            {
                // Skip specific fields
                if (field.Label.ToLower() == "type" ||
                    field.Label.ToLower() == "latitude" ||
                    field.Label.ToLower() == "longitude")
                    continue;

                FormFieldsContainer.Children.Add(CreateInputControl(field, bUpdate));
                // Yields for about a millisecond after each row is added, so the rows are added
                // across several asynchronous resumptions rather than in one uninterrupted run.
                await Task.Delay(1);
            }

            // Append specific fields
           
                if (_typeSpecificFields.TryGetValue(selectedType, out var additionalFields))
                {
                    foreach (var field in additionalFields)
                    {
                        FormFieldsContainer.Children.Add(CreateInputControl(field, bUpdate));
                    await Task.Delay(1);
                    }
                }

            
        }


        /// <summary>
        /// Builds one grid row with the label in the left 35% of the width and the input in the
        /// right 65%. The control chosen depends on field.Type, after it is trimmed and
        /// lower-cased. Each control reports changes through AssetsPage.OnAssetEditing.
        /// </summary>
        private static View CreateInputControl(FormField field, bool bUpdate)
        {
            var label = new Label
            {
                Text = field.Label,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            // FormField objects are the shared entries in _baseFields and _typeSpecificFields.
            // Blanking the value here therefore also clears it for every later render that reads
            // the same definitions.
            if (bUpdate == false)
                field.Value = string.Empty;

            View control = null;
            View uploadPhotoLink = null;
            bool bCreateLink = false;


            // A null Type gives a null switch value, which falls to the default case and produces
            // the "Unsupported field" label.
            switch (field.Type?.Trim().ToLowerInvariant())
            {
                case "text":

                    // Only the field named "photo_url" gets an upload icon and a preview image.
                    // The later branch at "uploadPhotoLink == null" uses this to decide the
                    // layout.
                    if (field.Name == "photo_url")
                    {
                        bCreateLink = true;
                        var entry1 = new RadEntry
                        {
                            Placeholder = field.Label,
                            VerticalOptions = LayoutOptions.Center,
                            AutomationId = field.Name,
                            Text = field.Value,
                            
                            IsReadOnly = false
                        };

                        entry1.TextChanged += (s, e) =>
                        {
                            AssetsPage.OnAssetEditing();
                        };

                        control = entry1;

                        var uploadPhoto = new Image
                        {
                            Source = "upload_photo.png",
                            VerticalOptions = LayoutOptions.Center,
                            AutomationId = field.Name + "_upload",
                            HeightRequest = 25,
                        };

                        var uploadTapGesture = new TapGestureRecognizer();
                        uploadTapGesture.Tapped += (s, e) =>
                        {
                            AssetsPage.OnUploadPhoto();
                        };
                        uploadPhoto.GestureRecognizers.Add(uploadTapGesture);

                        uploadPhotoLink = uploadPhoto;
                    }
                    else
                    {
                        var entry1 = new RadEntry
                        {
                            Placeholder = field.Label,
                            VerticalOptions = LayoutOptions.Center,
                            AutomationId = field.Name,
                            Text = field.Value
                        };

                        entry1.TextChanged += (s, e) =>
                        {
                            AssetsPage.OnAssetEditing();
                        };

                        control = entry1;
                    }
                    
                    break;

                case "number":
                    var entry = new RadEntry
                    {
                        Placeholder = field.Label,
                        Keyboard = Keyboard.Numeric,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,
                        Text = field.Value
                    };

                    entry.TextChanged += (s, e) =>
                    {
                        AssetsPage.OnAssetEditing();
                    };

                    control = entry;
                    break;


                case "date":
                    var datePicker = new RadDatePicker
                    {
                        DisplayStringFormat = "yyyy-MM-dd",
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name
                    };
                    // TryParse uses the current culture, and an empty or unparsable value shows
                    // today's date. For example, "2021-03-04" is shown as that date, while "" is
                    // shown as today.
                    datePicker.Date = DateTime.TryParse(field.Value, out var date) ? date : DateTime.Today;

                    datePicker.SelectionChanged += (s, e) =>
                    {
                        AssetsPage.OnAssetEditing();
                    };

                    control = datePicker;
                    break;


                case "textarea":
                    var editor = new Editor
                    {
                        Text = field.Value,
                        AutomationId = field.Name
                    };
                    editor.TextChanged += (s, e) =>
                    {
                        AssetsPage.OnAssetEditing();
                    };

                    control = editor;
                    break;


                case "checkbox":
                    var radCheckBox = new RadCheckBox
                    {
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,

                        IsChecked = (field.Value == "true" || field.Value == "1") ? true : false
                    };

                    radCheckBox.IsCheckedChanged += (s, e) =>
                    {
                        AssetsPage.OnAssetEditing();
                    };

                    control = radCheckBox;
                    break;


                case "select":
                    var radComboBox = new RadComboBox
                    {
                        ItemsSource = field.Options,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name,

                        SelectedItem = field.Options.Contains(field.Value) ? field.Value : null
                    };
                    radComboBox.Placeholder = "Select " + field.Label;

                    // Only the "status" field blocks free text; every other select lets the user
                    // type a value.
                    radComboBox.IsEditable = (field.Name == "status") ? false : true;

                    radComboBox.SelectionChanged += (s, e) =>
                    {
                        // Changes that clear the selection do not count as edits.
                        if (radComboBox.SelectedItem != null)
                        {
                            AssetsPage.OnAssetEditing();
                        }
                    };

                    control = radComboBox;
                    break;


                default:
                    // Unknown types still get a row, and this label is stored in dynamicControls
                    // like any real input.
                    control = new Label
                    {
                        Text = $"Unsupported field: {field.Name}",
                        TextColor = Colors.Red,
                        VerticalOptions = LayoutOptions.Center,
                        AutomationId = field.Name
                    };
                    break;
            }

            // The row is stored by name, so GetFieldData can read the value back later.
            dynamicControls[field.Name] = control;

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

            grid.Add(label, 0, 0);
            // A null uploadPhotoLink means the field is not the photo field, so the input fills
            // the right column directly.
            if (uploadPhotoLink == null)
            {
                grid.Add(control, 1, 0);
            }
            else
            {
                string? sphoto_url = null;

                // A photo URL is built only when a value exists. It is formed by joining
                // HostApp.Url's result with the stored path; for example, a value of "img/a.jpg"
                // is appended after ".../api/".
                if (bCreateLink && field.Value != "")
                {
                    sphoto_url = HostApp.Url("https://assets-host.example/api/") + field.Value;
                }

                var photoControl = new Image
                {
                    AutomationId = field.Name + "_view",
                    Source = (!string.IsNullOrEmpty(sphoto_url)) ? ImageSource.FromUri(new Uri(sphoto_url)) : null,
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                    HeightRequest = 80,
                    IsVisible = (!string.IsNullOrEmpty(sphoto_url)) ? true : false
                };

                var imageTapGesture = new TapGestureRecognizer();
                // The handler captures the URL as it was when the row was built. Changing the
                // preview's Source later does not change the URL passed to the popup.
                imageTapGesture.Tapped += (s, e) =>
                {
                    Console.WriteLine("Image tapped: " + sphoto_url);
                    AssetsPage.MessagePopupPhoto(sphoto_url);
                };
                photoControl.GestureRecognizers.Add(imageTapGesture);

                // zoom icon overlay
                var zoomIcon = new Image
                {
                    Source = "zoom_image.png",
                    WidthRequest = 10,
                    HeightRequest = 10,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Start,
                    Margin = new Thickness(0, 5, 5, 0)
                };

                // Neither child is given a row or column, so both sit in the same cell. This lays
                // the zoom icon over the preview's top-right corner.
                var imageContainer = new Grid
                {
                    MaximumHeightRequest = 80,
                    HorizontalOptions = LayoutOptions.Start
                };
                imageContainer.Children.Add(photoControl);
                imageContainer.Children.Add(zoomIcon);

                dynamicControlsIimages[field.Name + "_view"] = photoControl;


                // The preview takes 80% of the right column and the upload icon takes the other
                // 20%.
                var compositeGrid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(0.8, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) }
                    },
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto }
                    },
                    ColumnSpacing = 5
                };

                compositeGrid.Add(imageContainer, 0, 0);
                compositeGrid.Add(uploadPhotoLink, 1, 0);

                grid.Add(compositeGrid, 1, 0);
            }

            return grid;
        }

        /// <summary>
        /// Turning controls into values is handled by Common.GetFieldData, which is given every
        /// control collected so far.
        /// </summary>
        public static Dictionary<string, string> GetFieldData()
        {
          return Common.GetFieldData(dynamicControls);
        }

        /// <summary>
        /// The shape of the JSON returned by get_assets_v2.php. Properties are matched without
        /// regard to case when it is read.
        /// </summary>
        public class AssetApiResponse
        {
            public bool Success { get; set; }
            public string Error { get; set; }
            public List<AssetModel> Data { get; set; }
        }

        /// <summary>
        /// Replaces the contents of Assets with the server's result and returns "" on success.
        /// Every failure, including HTTP status errors, parse errors and a false Success flag, is
        /// returned as a user-readable message, and none is thrown.
        /// </summary>
        public static async Task<String> LoadAssetsFromApi(ObservableCollection<AssetModel> Assets, string searchAsset = "")
        {
            try
            {
                using (var client = new HttpClient())
                {

                    // Both the token and the search text are escaped before being placed in the
                    // query string, so characters such as "&" or spaces cannot break the URL.
                    var escapedToken = Uri.EscapeDataString(AppShell.jwt_token);
                    var escapedSearch = Uri.EscapeDataString(searchAsset ?? "");

                    var url = $"{HostApp.Url("https://assets-host.example/api/")}get_assets_v2.php?token={escapedToken}&search={escapedSearch}";

                    var response = await client.GetAsync($"{url}");

                    if (!response.IsSuccessStatusCode)
                    {
                        return $"Server returned error: {(int)response.StatusCode} {response.ReasonPhrase}";
                    }

                    var json = await response.Content.ReadAsStringAsync();

                    AssetApiResponse data;
                    try
                    {
                        data = JsonSerializer.Deserialize<AssetApiResponse>(json, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

                    }
                    catch (JsonException ex)
                    {
                        return "Failed to parse assets data: " + ex.Message;
                    }

                    // The JSON literal "null" deserializes to null, and that case ends here.
                    if (data == null)
                    {
                        return "Empty response from server.";
                    }

                    if (!data.Success)
                    {
                        return "Server error: " + (data.Error ?? "Unknown error");
                    }

                    if (data.Data != null && data.Data.Count() > 0)
                    {
                        var test_sw = System.Diagnostics.Stopwatch.StartNew();
                        // The collection is cleared and refilled item by item, so observers are
                        // notified of the reset and of each added asset.
                        Assets.Clear();

                        foreach (var asset in data.Data)
                        {
                            Assets.Add(asset);
                        }

                        return "";
                    }

                    // A search with no hits leaves the existing list in place. Only an unfiltered
                    // request with no results empties it, and "No assets found." is returned in
                    // both cases.
                    if(searchAsset == "")
                        Assets.Clear();
                    
                    return "No assets found.";
                }
            }
            catch (HttpRequestException httpEx)
            {
                return "Network error: " + httpEx.Message;
            }
            catch (TaskCanceledException)
            {
                return "Request timed out. Please check your connection.";
            }
            catch (Exception ex)
            {
                return "Unexpected error: " + ex.Message;
            }
        }



    }
}
