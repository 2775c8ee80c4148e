/*
 * Loads the account's settings from the server into a form built at run time, lets the user edit
 * them and post them back, and manages the account owner's signature image and an HTML contract
 * template. Edit mode is driven by a static flag: the static OnSettingEditing sends a
 * "NotifySettingEditing" message once per editing session, and this page's subscription swaps the
 * Back, Signature and Template buttons for Cancel and Save. Save and Cancel reset the flag so the
 * next edit sends the message again. The signature popup and the template editor each switch
 * between viewing and editing by toggling the visibility of groups of controls. Every server
 * request carries the escaped JWT as a "token" query parameter.
 */
using System.Net.Http.Headers;

namespace MIRIVEL;

public partial class SettingsPage : ContentPage
{
    /// <summary>
    /// Static, so one flag is shared by every instance of the page. True means the next edit
    /// notification should be sent; OnSettingEditing clears it after sending, and OnCancelClicked
    /// and OnSaveClicked set it back.
    /// </summary>
    private static bool bSettingEditing = true;

    /// <summary>
    /// Replaced with the API result in OnAppearing and then read through reflection to fill the
    /// base form fields.
    /// </summary>
    private Settings.SettingModel Settings { get; set; } = new();
    /// <summary>
    /// Stays empty until OnAppearing finds the owner's stored image or a signature upload succeeds.
    /// OnSignatureClicked uses emptiness to choose between showing the stored image and an empty
    /// pad.
    /// </summary>
    private string signatureImageUrl = string.Empty;

    /// <summary>
    /// Builds the image address from the logged-in account number plus a current-time query
    /// parameter. Each call therefore yields a different address, which keeps image caches from
    /// serving an older picture.
    /// </summary>
    private static string OwnerSignatureUrl() => $"{HostApp.Url("https://backend.example/api/uploads/signatures")}{MainPage.sLoginAccountNumber}/user.png?d={DateTime.Now.ToString("yyyyyMMddHHmmss")}";

    public SettingsPage()
    {
        InitializeComponent();
        // The subscription is made once per page instance, in the constructor, not on each
        // appearance.
        MessagingCenter.Subscribe<object>(this, "NotifySettingEditing", sender =>
        {
            NotifySettingEditing();
        });
    }

    protected override bool OnBackButtonPressed()
    {
        _ = HandleBackNavigation();
        return true;
    }

    private async Task HandleBackNavigation()
    {
        await Shell.Current.GoToAsync("///menu");
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        TitlePageView.TitleText = Lang.Get("pagetitle_Settings");
        LabelTemplateContract.Text = "Contract Template";

        // Lets the appearing event return before the loading work begins.
        await Task.Yield();
        // The field definitions must exist before the settings below are mapped onto them.
        await MIRIVEL.Settings.SettingData.LoadFieldsFromServer();

        var (settings, error) = await MIRIVEL.Settings.SettingData.LoadSettingsFromApi();

        // On an error the previous Settings value is kept and the form is not rebuilt.
        if (!string.IsNullOrEmpty(error))
        {
            BusyIndicator.Show(false);
            SharedPopup.Show(error);
            return;
        }

        Settings = settings;

        try
        {
            // Matches each base field to a SettingModel property by name, ignoring case. For
            // example, a field "companyname" picks a property CompanyName. A field with no
            // matching property keeps its current value, and a null property value becomes a null
            // field value.
            var props = typeof(Settings.SettingModel).GetProperties();

            foreach (var field in MIRIVEL.Settings.SettingData._baseFields)
            {
                var prop = props.FirstOrDefault(p => p.Name.Equals(field.Name, StringComparison.OrdinalIgnoreCase));
                if (prop != null)
                {
                    var val = prop.GetValue(Settings)?.ToString();
                    field.Value = val;
                }
            }

            // Type-specific fields take their values from the Meta dictionary instead, and only
            // when the key is present.
            foreach (var field in MIRIVEL.Settings.SettingData._typeSpecificFields)
            {
                if (Settings.Meta != null && Settings.Meta.TryGetValue(field.Name, out var val))
                {
                    field.Value = val;
                }
            }

            // Clearing first keeps repeated appearances from stacking a second copy of the
            // controls.
            FormFieldsContainer.Clear();

            await MIRIVEL.Settings.SettingData.RenderForm(FormFieldsContainer, true);
        }
        catch (Exception ex)
        {

        }

        // Probes whether a stored owner signature exists; if none is found, signatureImageUrl
        // keeps whatever value it already had.
        string imageUrl = OwnerSignatureUrl();

        if (await Common.ImageExistsAsync(imageUrl))
        {
            signatureImageUrl = imageUrl;
        }

        BusyIndicator.Show(false);
    }

    /// <summary>
    /// Leaves edit mode by hiding Cancel and Save, showing Signature and Template again, and
    /// rearming the edit flag.
    /// </summary>
    private void OnCancelClicked(object sender, EventArgs e)
    {
        StackLayoutCancel.IsVisible = false;
        StackLayoutSave.IsVisible = false;
        StackLayoutSignature.IsVisible = true;
        StackLayoutTemplateContract.IsVisible = true;
        bSettingEditing = true;
    }

    private async void OnBackClicked(object sender, EventArgs e)
    {
        await Shell.Current.GoToAsync("///menu");
    }

    private void NotifySettingEditing()
    {
        // The check on Cancel's visibility keeps repeated messages from reapplying the layout
        // change.
        if (!StackLayoutCancel.IsVisible)
        {
            StackLayoutCancel.IsVisible = true;
            StackLayoutSave.IsVisible = true;
            StackLayoutBack.IsVisible = false;
            StackLayoutSignature.IsVisible = false;
            StackLayoutTemplateContract.IsVisible = false;
        }
    }

    /// <summary>
    /// Static, so it can be called without a page instance. Only the first edit after the flag is
    /// rearmed sends the message; for example, typing several characters into a field sends one
    /// message.
    /// </summary>
    public static void OnSettingEditing()
    {
        if (bSettingEditing)
        {
            MessagingCenter.Send<object>(new object(), "NotifySettingEditing");
            bSettingEditing = false;
        }
    }

    /// <summary>
    /// Returns to view mode before sending, whatever the outcome. Posts GetFieldData as
    /// form-urlencoded content. A save counts as successful only when the status is 2xx and the
    /// JSON "success" value equals true.
    /// </summary>
    private async void OnSaveClicked(object sender, EventArgs e)
    {
        BusyIndicator.Show(true);

        bSettingEditing = true;
        StackLayoutCancel.IsVisible = false;
        StackLayoutSave.IsVisible = false;
        StackLayoutSignature.IsVisible = true;
        StackLayoutTemplateContract.IsVisible = true;

        try
        {
            var content = new FormUrlEncodedContent(MIRIVEL.Settings.SettingData.GetFieldData());

            string encodedToken = Uri.EscapeDataString(AppShell.jwt_token);

            string uri = HostApp.Url("https://backend.example/api/save_settings.php") + "?token=" + encodedToken;

            // When the 15-second timeout elapses, HttpClient throws TaskCanceledException, which
            // is reported below as a timeout.
            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };

            var response = await client.PostAsync(uri, content);
            var json = await response.Content.ReadAsStringAsync();
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(json);
            string error = "";

            if (response.IsSuccessStatusCode)
            {
                if (result?.success == true)
                {
                    SharedPopup.Show("Settings save successfully!", false);
                }
                else
                {
                    SharedPopup.Show("Failed\n" + error);
                }
            }
            else
            {
                SharedPopup.Show("Failed\n" + error);
            }
        }
        catch (HttpRequestException)
        {
            SharedPopup.Show("Network Error\nCannot connect to server.");
        }
        catch (TaskCanceledException)
        {
            SharedPopup.Show("Timeout\nThe request timed out.");
        }
        catch (Exception ex)
        {
            SharedPopup.Show("Error\n" + ex.Message);
        }

        // Keeps the busy indicator up for a further 500 ms before it is hidden.
        await Task.Delay(500);
        BusyIndicator.Show(false);
    }

    /// <summary>
    /// On hover, the icon grows to 120% of its size over 100 ms. OnPointerExited restores it to
    /// 100% over the same duration.
    /// </summary>
    private async void OnPointerEntered(object sender, PointerEventArgs e)
    {
        if (sender is Image ico)
        {
            await ico.ScaleTo(1.2, 100, Easing.CubicOut);
        }
    }

    private async void OnPointerExited(object sender, PointerEventArgs e)
    {
        if (sender is Image ico)
        {
            await ico.ScaleTo(1, 100, Easing.CubicIn);
        }
    }

    /// <summary>
    /// With a known stored signature, shows the read-only image with Close and Clear. Otherwise,
    /// shows a cleared pad with Save, Clear and Cancel. In both cases the popup then opens.
    /// </summary>
    private void OnSignatureClicked(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(signatureImageUrl))
        {
            signatureImage.Source = ImageSource.FromUri(new Uri(signatureImageUrl));

            ClientSignaturePad.IsVisible = false;
            signatureImageBorder.IsVisible = true;
            SaveSignatureButton.IsVisible = false;
            CloseSignatureButton.IsVisible = true;
            ClearSignatureButton.IsVisible = true;
            CancelSignatureButton.IsVisible = false;
        }
        else
        {
            CloseSignatureButton.IsVisible = false;
            ClearSignatureButton.IsVisible = true;
            SaveSignatureButton.IsVisible = true;
            CancelSignatureButton.IsVisible = true;
            ClientSignaturePad.IsVisible = true;
            signatureImageBorder.IsVisible = false;
            ClientSignaturePad.ClearCommand.Execute(null);
        }

        LabelSignatureRentalId.Text = $"Account owner signature";
        PopupSignature.IsOpen = true;
    }

    private void OnSignatureCancelClicked(object sender, EventArgs e)
    {
        PopupSignature.IsOpen = false;
    }

    /// <summary>
    /// Moves from viewing the stored image to drawing a fresh signature on an emptied pad.
    /// </summary>
    private void OnSignatureClearClicked(object sender, EventArgs e)
    {
        ClientSignaturePad.ClearCommand.Execute(null);
        ClientSignaturePad.IsVisible = true;
        signatureImageBorder.IsVisible = false;
        CloseSignatureButton.IsVisible = false;
        ClearSignatureButton.IsVisible = true;
        SaveSignatureButton.IsVisible = true;
        CancelSignatureButton.IsVisible = true;
    }

    /// <summary>
    /// Renders the pad to a PNG at 0.7 scale, with dark blue strokes 5 units thick on a transparent
    /// background. It previews the image, then uploads it as the multipart field "signature". On
    /// success the popup reopens in image-view mode; otherwise it reopens as it was before.
    /// </summary>
    private async void OnSignatureSaveClicked(object sender, EventArgs e)
    {
        BusyIndicator.Show(true);

        PopupSignature.IsOpen = false;

        // Save as PNG
        var settings = new Telerik.Maui.Controls.SignaturePad.SaveImageSettings
        {
            ImageFormat = Telerik.Maui.Controls.SignaturePad.ImageFormat.Png,
            ScaleFactor = 0.7,
            ImageQuality = 1,
            BackgroundColor = Colors.Transparent,
            StrokeColor = Colors.DarkBlue,
            StrokeThickness = 5
        };

        using var ms = new MemoryStream();

        await ClientSignaturePad.SaveImageAsync(ms, settings);
        // The bytes are copied out so the preview's stream factory can create a new stream on each
        // load, even after ms is disposed.
        var array = ms.ToArray();

        signatureImage.Source = ImageSource.FromStream(_ => Task.FromResult<Stream>(new MemoryStream(array)));
        await Task.Delay(1000);

        using (var client = new HttpClient())
        {
            using var formData = new MultipartFormDataContent();

            var byteContentImage = new ByteArrayContent(array);
            byteContentImage.Headers.ContentType = new MediaTypeHeaderValue("image/png");

            formData.Add(byteContentImage, name: "signature", fileName: "signature.png");

            string encodedToken = Uri.EscapeDataString(AppShell.jwt_token);

            var response = await client.PostAsync(HostApp.Url("https://backend.example/api/save_signature_owner.php") + "?token=" + encodedToken, formData);

            var json = await response.Content.ReadAsStringAsync();
            dynamic result = null;
            // A body that is not JSON leaves result null. That makes error null and the success
            // check false.
            try { result = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(json); } catch (Newtonsoft.Json.JsonReaderException) { }
            string error = result?.error;

            if (response.IsSuccessStatusCode)
            {
                if (result?.success == true)
                {
                    BusyIndicator.Show(false);
                    await SharedPopup.ShowAsync(Convert.ToString(result?.message));
                    // Takes a fresh timestamped address so the next view fetches the newly
                    // uploaded image.
                    signatureImageUrl = OwnerSignatureUrl();

                    CloseSignatureButton.IsVisible = true;
                    CancelSignatureButton.IsVisible = false;
                    ClearSignatureButton.IsVisible = false;
                    SaveSignatureButton.IsVisible = false;
                    ClientSignaturePad.IsVisible = false;
                    signatureImageBorder.IsVisible = true;
                    PopupSignature.IsOpen = true;
                    return;
                }
                else
                {
                    BusyIndicator.Show(false);
                    await SharedPopup.ShowAsync("Failed 1\n\n" + error, true);
                }
            }
            else
            {
                BusyIndicator.Show(false);
                await SharedPopup.ShowAsync("Failed 2\n\n" + error, true);
            }
        }

        // Reached only on the failure paths, since the success path returns early.
        PopupSignature.IsOpen = true;
    }

    /// <summary>
    /// Downloads the template HTML as a string and loads it into the rich text editor. It then
    /// hides the settings form and the Signature and Template buttons in favour of the template's
    /// Save and Cancel. On any failure the views stay unchanged and a popup is shown.
    /// </summary>
    private async void OnTemplateContactClicked(object sender, EventArgs e)
    {
        BusyIndicator.Show(true);

        try
        {
            using var http = new HttpClient();

            string encodedToken = Uri.EscapeDataString(AppShell.jwt_token);

            string uri = HostApp.Url("https://backend.example/api/get_email_contract_template.php") + "?token=" + encodedToken;

            string html = await http.GetStringAsync(uri);

            richTextEditorTemplateContract.Source = Telerik.Maui.Controls.RichTextEditor.RichTextSource.FromString(html.ToString());

            EditSettings.IsVisible = false;
            GridTemplateContract.IsVisible = true;
            StackLayoutContractTempateCancel.IsVisible = true;
            StackLayoutContractTempateSave.IsVisible = true;
            StackLayoutSignature.IsVisible = false;
            StackLayoutTemplateContract.IsVisible = false;
        }
        catch (Exception ex)
        {
            await SharedPopup.ShowAsync($"Failed to load contract template.", true);
        }

        BusyIndicator.Show(false);
    }

    /// <summary>
    /// Reads the editor's HTML and posts it as the multipart field "html". Only a 2xx response with
    /// "success" true returns to the settings view; on failure the editor stays open so the edits
    /// are not lost. The finally block hides the busy indicator on every path, early returns
    /// included.
    /// </summary>
    private async void OnContractTempateSaveClicked(object sender, EventArgs e)
    {
        BusyIndicator.Show(true);

        try
        {
            var html = await richTextEditorTemplateContract.GetHtmlAsync();

            string encodedToken = Uri.EscapeDataString(AppShell.jwt_token);

            using var http = new HttpClient();
            using var form = new MultipartFormDataContent();

            form.Add(new StringContent(html.ToString()), "html");

            var response = await http.PostAsync(HostApp.Url("https://backend.example/api/save_contract_template.php") + "?token=" + encodedToken, form);

            var json = await response.Content.ReadAsStringAsync();
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(json);
            string error = result?.error;

            if (response.IsSuccessStatusCode)
            {
                if (result?.success == true)
                {
                    SharedPopup.Show(Convert.ToString(result?.message));

                    StackLayoutContractTempateCancel.IsVisible = false;
                    StackLayoutContractTempateSave.IsVisible = false;
                    EditSettings.IsVisible = true;
                    GridTemplateContract.IsVisible = false;
                    StackLayoutSignature.IsVisible = true;
                    StackLayoutTemplateContract.IsVisible = true;
                    return;
                }
                else
                {
                    SharedPopup.Show("Failed 1" + "\n\n" + error, true);
                    return;
                }
            }
            else
            {
                SharedPopup.Show("Failed 2" + "\n\n" + error, true);
                return;
            }
        }
        catch (Exception ex)
        {
            SharedPopup.Show("Failed to save contract template.", true);
        }
        finally
        {
            BusyIndicator.Show(false);
        }
    }

    /// <summary>
    /// Hides the editor without saving; the next open reloads the template from the server.
    /// </summary>
    private void OnContractTempateCancelClicked(object sender, EventArgs e)
    {
        StackLayoutContractTempateCancel.IsVisible = false;
        StackLayoutContractTempateSave.IsVisible = false;
        EditSettings.IsVisible = true;
        GridTemplateContract.IsVisible = false;
        StackLayoutSignature.IsVisible = true;
        StackLayoutTemplateContract.IsVisible = true;
    }


}
