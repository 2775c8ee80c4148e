/*
 * Shared helpers for the MAUI pages: they collect typed values from a key-to-control map into
 * strings, copy streams, pick a photo and preview it in one of those controls, and probe whether a
 * URL serves an image. GetFieldData and OnUpload work on the same dictionary of dynamic controls,
 * keyed by field name or automation id. All members are static and keep no state between calls.
 */
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Controls;
using System.Net.Http.Headers;
using System.Net.Http;
using Telerik.Maui.Controls;
using MIRIVEL.Clients;
using MIRIVEL.Rentals;
using MIRIVEL.Assets;

namespace MIRIVEL
{
    public class Common
    {
            /// <summary>
            /// Read on every access, so it reflects the current value of AppData.base_url_api.
            /// </summary>
            public static string BaseUri => AppData.base_url_api;
            /// <summary>
            /// Builds the field payload from the controls: each recognised control type maps to one
            /// string, and keys whose value ends up null or empty are left out of the result.
            /// </summary>
            public static Dictionary<string, string> GetFieldData(Dictionary<string, View> dynamicControls)
            {
                var data = new Dictionary<string, string>();

                foreach (var kvp in dynamicControls)
                {
                    string key = kvp.Key;
                    var control = kvp.Value;

                    // Control types not matched below keep this null and so are dropped from the
                    // payload.
                    string finalValue = null;

                    switch (control)
                    {
                        case RadEntry entry:
                            finalValue = entry.Text;
                            break;

                        case RadDatePicker datePicker:
                            // A cleared date gives "", which the empty check below drops, so the
                            // key is absent rather than blank.
                            finalValue = datePicker.Date?.ToString("yyyy-MM-dd") ?? "";
                            break;
                        
                        case RadDateTimePicker dateTimePicker:
                            finalValue = dateTimePicker.Date?.ToString("yyyy-MM-dd HH:mm:ss") ?? "";
                            break;

                        // For a selected asset, rental or client model the payload carries its Id
                        // (e.g. 42 gives "42"), not the display text. Any other selection falls
                        // back to its ToString.
                        case RadComboBox comboBox:
                            if (comboBox.SelectedItem is AssetModel asset)
                            {
                                finalValue = asset.Id.ToString();
                            }
                            else if (comboBox.SelectedItem is RentalModel rentalSelection)
                            {
                                finalValue = rentalSelection.Id.ToString();
                            }
                            else if (comboBox.SelectedItem is ClientModel clientSelection)
                            {
                                finalValue = clientSelection.Id.ToString();
                            }
                            else
                            {
                                finalValue = comboBox.SelectedItem?.ToString();
                            }
                            break;

                        case RadCheckBox checkBox:
                            // An unchecked box yields "0", which is not empty, so a checkbox key
                            // is always sent.
                            finalValue = checkBox.IsChecked == true ? "1" : "0";
                            break;

                        case Editor editor:
                            finalValue = editor.Text;
                            break;

                    }

                    if (!string.IsNullOrEmpty(finalValue))
                    {
                        data[key] = finalValue;
                    }
                }

                return data;
            }


            /// <summary>
            /// The input must be seekable, since its position is reset. It is left at its end
            /// afterwards. The returned stream is new, starts at 0 and belongs to the caller.
            /// </summary>
            public static Stream CopyStream(Stream input)
            {
                var ms = new MemoryStream();
                input.Position = 0; // Ensure we read from the start
                input.CopyTo(ms);
                ms.Position = 0;    // Reset for reading
                return ms;
            }

            /// <summary>
            /// Returns both nulls when the picker returns no file. Otherwise the caller gets the
            /// file result and a stream positioned at 0 that it must dispose.
            /// </summary>
            public static async Task<(FileResult? result, Stream? copiedStream)> OnUpload(Dictionary<string, View> dynamicControls, string title, string automationid)
            {
                var result = await MediaPicker.PickPhotoAsync(new MediaPickerOptions
                {
                    Title = title,
                });

                if (result != null)
                {
                    // The picker's own stream is disposed when the method returns, which is why
                    // the bytes are copied out first.
                    using var originalStream = await result.OpenReadAsync();
                    // The picked bytes are buffered once; the preview and the caller each read
                    // from their own stream over them.
                    var buffer = new MemoryStream();
                    await originalStream.CopyToAsync(buffer);
                    var imageBytes = buffer.ToArray();
                    var copiedStream = new MemoryStream(imageBytes); 

                    // Try to update the dynamic control (e.g., Image)
                    if (dynamicControls.TryGetValue(automationid, out var imageControl))
                    {
                        // The preview only appears when the control under automationid is an
                        // Image. Any other control, or a missing key, still returns the picked
                        // file.
                        if (imageControl is Image image)
                        {
                            // The factory may run more than once; each call hands the image its
                            // own stream over the buffered bytes, leaving the returned stream
                            // untouched.
                            image.Source = ImageSource.FromStream(() =>
                            {
                                return new MemoryStream(imageBytes);
                            });

                            image.IsVisible = true;
                            image.HeightRequest = 100;
                        }
                    }

                    return (result, copiedStream);
                }

                return (null, null);
            }

            /// <summary>
            /// Sends a HEAD request, so no body is downloaded.
            /// </summary>
            public static async Task<bool> ImageExistsAsync(string uri)
            {
                try
                {
                    using var client = new HttpClient();
                    var request = new HttpRequestMessage(HttpMethod.Head, uri);
                    var response = await client.SendAsync(request);

                    // A successful status alone is not enough. The Content-Type must start with
                    // "image", so a 200 HTML page gives false.
                    return response.IsSuccessStatusCode && response.Content.Headers.ContentType?.MediaType.StartsWith("image") == true;
                }
                catch
                {
                    // Network errors, invalid URIs and similar failures all report false instead
                    // of throwing.
                    return false;
                }
            }
            
    }
}
