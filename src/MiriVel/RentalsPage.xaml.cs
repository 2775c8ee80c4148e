using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MIRIVEL.Rentals;
using Telerik.Maui.Controls.SignaturePad;

namespace MIRIVEL
{
    public partial class RentalsPage : ContentPage
    {
        /// <summary>
        /// Runs the whole save flow: render the pad to PNG, preview it, upload it with the rental
        /// id, then reopen the popup in either a result or retry state. Any exception thrown after
        /// line 30 leaves the busy indicator showing and the popup closed.
        /// </summary>
        private async void OnSaveSignatureClicked(object sender, EventArgs e)
        {
            byte[] imageBytes;
            BusyIndicator.Show(true);
            PopupSignature.IsOpen = false;

            var settings = new SaveImageSettings
            {
                ImageFormat = ImageFormat.PNG,
                ScaleFactor = 0.7,
                ImageQuality = 1.0,
                BackgroundColor = Colors.Transparent,
                StrokeColor = Colors.DarkBlue,
                StrokeThickness = 5
            };

            using (var memoryStream = new MemoryStream())
            {
                await ClientSignaturePad.SaveImageAsync(memoryStream, settings);
                imageBytes = memoryStream.ToArray();
            }

            // The factory builds a new stream over the same bytes each time it is called, so the
            // image can be reloaded.
            signatureImage.Source = ImageSource.FromStream(_ => Task.FromResult<Stream>(new MemoryStream(imageBytes)));

            await Task.Delay(1000); // One-second delay. The delay is required so the UI doesn't get buggy after the signature has been saved

            using (var httpClient = new HttpClient())
            using (var content = new MultipartFormDataContent())
            {
                // Add image content
                var imageContent = new ByteArrayContent(imageBytes);
                imageContent.Headers.ContentType = new MediaTypeHeaderValue("image/png");
                content.Add(imageContent, "signature", "signature.png");

                // Add JWT token
                string encodedToken = Uri.EscapeDataString(AppShell.jwt_token);
                content.Add(new StringContent(SelectedRental.Id.ToString()), "rental_id");

                // Send POST request
                var response = await httpClient.PostAsync($"https://api.rentals.example/api/save_signature.php?token={encodedToken}", content);
                string responseString = await response.Content.ReadAsStringAsync();
                dynamic json = JsonConvert.DeserializeObject(responseString);
                // Read before the status check so both failure popups can show the server's error
                // text, or nothing when the body has no error field.
                string resData = json?.error;

                // Handle response
                if (response.IsSuccessStatusCode)
                {
                    // Only a literal true passes; a missing field or a non-JSON body falls through
                    // to "Failed 1".
                    if (json?.success == true)
                    {
                        BusyIndicator.Show(false);

                        await SharedPopup.ShowAsync(Convert.ToString(json?.message));

                        CloseSignatureButton.IsVisible = true;
                        CancelSignatureButton.IsVisible = false;
                        ClearSignatureButton.IsVisible = false;
                        SaveSignatureButton.IsVisible = false;
                        ClientSignaturePad.IsVisible = false;
                        signatureImageBorder.IsVisible = true;
                        PopupSignature.IsOpen = true;
                        // Set only after a confirmed success, so a failed upload keeps any earlier
                        // link on the rental.
                        SelectedRental.Client_signature_url = json?.signature_url;
                        return;
                    }

                    BusyIndicator.Show(false);
                    await SharedPopup.ShowAsync("Failed 1\n\n" + resData, true, null, "Close");
                }
                else
                {
                    BusyIndicator.Show(false);
                    await SharedPopup.ShowAsync("Failed 2\n\n" + resData, true, null, "Close");
                }
            }
            // Reached only on failure, since the success path returns early; it reopens the popup
            // with the pad and its buttons unchanged so the user can retry.
            PopupSignature.IsOpen = true;
        }

    }
}
