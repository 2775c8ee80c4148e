/*
 * Runs a MAUI page that switches between a client grid and a generated add/edit form, and saves
 * the form to the server as a multipart POST. Add and Edit fill ClientData's field lists, render
 * them into FormFieldsContainer and show only a Back button; the first change then sends a
 * "NotifyClientEditing" message, which swaps Back for Save and Cancel. Upload handlers are static
 * and leave the chosen file's name, type and stream in shared static fields, which OnSaveClicked
 * reads and ResetVariables clears. iUpdateClientId of 0 means the next save adds a client; any
 * other value makes it update that id.
 */
using MIRIVEL.Clients;
using System.Collections.ObjectModel;
using Telerik.Maui.Controls.DataGrid;
using Newtonsoft.Json;
using System.Reflection;

namespace MIRIVEL;

public partial class ClientsPage
{
    /// <summary>
    /// Sent as the id query parameter on save: 0 for a new client, otherwise the client being
    /// edited or the id the server returned after a save.
    /// </summary>
    private int iUpdateClientId = 0;
    /// <summary>
    /// Set only after a successful save, so Cancel reloads the grid from the API only when
    /// something may have changed.
    /// </summary>
    private bool bRefreshClientGrid = false;

    private Uri _qrCodeUri;
    public Uri QrCodeUri
    {
        get => _qrCodeUri;
        set
        {
            _qrCodeUri = value;
            OnPropertyChanged(nameof(QrCodeUri));
        }
    }

    public ObservableCollection<ClientModel> Clients { get; set; }
        = new ObservableCollection<ClientModel>();
    private ClientModel SelectedClient { get; set; }
        = new ClientModel();

    public ClientsPage()
    {
        InitializeComponent();

        this.BindingContext = this;

        // The same message carries two cases: a non-empty string is an image URL to show in a
        // popup, and an empty one means the form was edited. Static code with no page instance
        // reaches this page through it.
        MessagingCenter.Subscribe<object, string>(this, "NotifyClientEditing", (sender, imageurl) =>
        {
            if (!string.IsNullOrEmpty(imageurl))
            {
                PopupPhoto(imageurl);
                return;
            }

            NotifyClientEditing();
            return;
        });
    }

    protected override bool OnBackButtonPressed()
    {
        // Not awaited, so navigation runs after the method has returned true, which stops the
        // platform's own back handling.
        HandleBackNavigation();

        // Yes, we handle it
        return true;
    }

    private async Task HandleBackNavigation()
    {
        ShowGrid();
        ResetVariables();

        // e.g. navigate to a specific page or trigger leaner logic
        await Shell.Current.GoToAsync("///menu");
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();

        TitlePageView.TitleText = Lang.Get("pagetitle_Clients");

        await ClientsGridDataRefresh();
    }

    private async void OnAddClicked(object sender, EventArgs e)
    {
        ResetVariables();

        BusyIndicator.Show(true);

        // Clear form
        FormFieldsContainer.Clear();
        ClientData.dynamicControls.Clear();
        ClientData.dynamicControlsIimages.Clear();
        // Armed before rendering, so the first change OnClientEditing sees shows Save and Cancel
        // in place of the Back button shown below.
        bClientEditing = true;
        bRefreshClientGrid = false;

        // Bind to the form
        await ClientData.RenderForm(FormFieldsContainer, Clients, false);

        ShowBackButton();
        ShowAddEdit();

        BusyIndicator.Show(false);
    }

    private async void OnEditClicked(object sender, EventArgs e)
    {
        if (SelectedClient.Id == 0)
        {
            SharedPopup.Show("Please select an client to edit.", true);
            return;
        }

        // Edit client
        bClientEditing = true;
        bRefreshClientGrid = false;
        iUpdateClientId = SelectedClient.Id;

        BusyIndicator.Show(true);

        // Client model properties
        PropertyInfo[] clientProps = typeof(ClientModel).GetProperties(BindingFlags.Public | BindingFlags.Instance);

        // Base form fields
        foreach (var field in ClientData._baseFields)
        {
            var match = clientProps
                .FirstOrDefault(p => p.Name.Equals(field.Name, StringComparison.OrdinalIgnoreCase));

            if (match != null)
            {
                var value = match.GetValue(SelectedClient)?.ToString();
                field.Value = value;
            }
        }

        // Add fields
        foreach (var field in ClientData._typeSpecificFields)
        {
            // Type-specific fields come from Meta instead. The key must equal the field name
            // exactly, including case, unlike the base fields.
            // Emptied first, so a field this client lacks doesn't keep another client's value.
            field.Value = "";
            foreach (KeyValuePair<string, string> kvp in SelectedClient.Meta ?? new())
            {
                if (field.Name == kvp.Key)
                {
                    field.Value = kvp.Value.ToString();
                }
            }
        }

        // Clear form
        FormFieldsContainer.Clear();

        // Bind to the form
        await ClientData.RenderForm(FormFieldsContainer, Clients, true);

        ShowBackButton();
        ShowAddEdit();

        BusyIndicator.Show(false);
    }

    private async void OnSaveClicked(object sender, EventArgs e)
    {
        BusyIndicator.Show(true);

        try
        {
            var formData = ClientData.GetFieldData();
            // The JWT is percent-escaped so characters such as '+' or '/' survive in the query
            // string.
            var sEncodedJwt = Uri.EscapeDataString(AppShell.jwt_token);
            var url = $"{Common.BaseUri}save_client.php?token={sEncodedJwt}&id={iUpdateClientId}";
            var multipartContent = new MultipartFormDataContent();

            // Fields
            foreach (var kvp in formData)
            { 
                // Each form field becomes a multipart text part named after its field key.
                multipartContent.Add(new StringContent(kvp.Value), kvp.Key);
            }

            if (StreamPhotoUpload != null && !string.IsNullOrEmpty(PhotoUploadFileName))
            {
                var photoStream = new StreamContent(Common.CopyStream(StreamPhotoUpload));
                // The stored content type comes from the picked file. An empty or malformed type
                // makes MediaTypeHeaderValue throw, which ends in the general catch below.
                photoStream.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(PhotoUploadFileNameType);
                multipartContent.Add(photoStream, "photo_url", PhotoUploadFileName);
            }

            if (StreamMediaUpload != null && !string.IsNullOrEmpty(MediaUploadFileName))
            {
                var mediaStream = new StreamContent(Common.CopyStream(StreamMediaUpload));
                mediaStream.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(MediaUploadFileNameType);
                multipartContent.Add(mediaStream, "id_image_url", MediaUploadFileName);
            }

            using (var client = new HttpClient())
            {
                // A request slower than 15 seconds is cancelled and surfaces as the
                // TaskCanceledException handled below.
                client.Timeout = TimeSpan.FromSeconds(15);

                var response = await client.PostAsync(url, multipartContent);

                string jsonResponse = await response.Content.ReadAsStringAsync();
                // A body that is not JSON throws here and falls to the general catch. A missing
                // "error" member leaves message null.
                var jsonResult = JsonConvert.DeserializeObject<dynamic>(jsonResponse);
                string message = jsonResult?.error;

                // Failure popups are labelled "Failed 1" when the HTTP status was a success but
                // the JSON "success" flag was not true, and "Failed 2" when the status itself was
                // an error.
                if (response.IsSuccessStatusCode)
                {
                    if (jsonResult?.success == true)
                    {
                        ShowBackButton();
                        string scudlabel = "";
                        if (iUpdateClientId == 0)
                        { scudlabel = "added"; }
                        else
                        { scudlabel = "updated"; }
                        SharedPopup.Show($"Client {scudlabel} successfully!");

                        // Check if we postback info
                        string client_id = jsonResult?.client_id;
                        bRefreshClientGrid = true;
                        // Storing the returned id makes a second Save on the same form update that
                        // client instead of adding another one. Re-arming bClientEditing lets the
                        // next edit show Save again after ShowBackButton hid it.
                        if (client_id != "")
                        {
                            iUpdateClientId = Convert.ToInt32(client_id);
                            bClientEditing = true;
                        }
                    }
                    else
                    {
                        SharedPopup.Show($"Failed 1\n\n{message}", true);
                    }
                }
                else
                {
                    SharedPopup.Show($"Failed 2\n\n{message}", true);
                }
            }

        }
        catch (HttpRequestException)
        {
            SharedPopup.Show("Network Error\nCannot connect to server.", true);
        }
        catch (TaskCanceledException)
        {
            SharedPopup.Show($"Timeout\nThe request timed out.", true);
        }
        catch (Exception ex)
        {
            SharedPopup.Show($"Error\n{ex.Message}", true);
        }

        // Runs after every outcome, success or error, so the busy indicator stays up for at least
        // one more second.
        await Task.Delay(1000);

        BusyIndicator.Show(false);
    }

    private async void OnCancelClicked(object sender, EventArgs e)
    {
        // Clearing the id, selection and pending uploads first means a later Add or Edit cannot
        // reuse this form's id or resend its files.
        ResetVariables();

        FormFieldsContainer.Clear();
        ShowGrid();
        if (bRefreshClientGrid)
        { 
            // Pass string value
            await ClientData.LoadClientsFromApi(Clients, "");

            bRefreshClientGrid = false;
        }
    }

    private async void OnBackClicked(object sender, EventArgs e)
    {
        ShowGrid();
        ResetVariables();

        await Shell.Current.GoToAsync("///menu");
    }

    public static void OnClientEditing()
    {
        // Only acts once per arming: the flag is cleared after sending, so later edits do not send
        // more messages until Add, Edit or a save arms it again.
        if (bClientEditing == true)
        {
            // Notify recipient
            MessagingCenter.Send((object)new object(), "NotifyClientEditing", "");

            // Reset the value
            bClientEditing = false;
        }
    }

    private void NotifyClientEditing()
    { 
        // Guarded so a repeat notification does nothing once Save and Cancel are already showing.
        if (StackLayoutCancel.IsVisible == false)
        {
            StackLayoutCancel.IsVisible = true;
            StackLayoutSave.IsVisible = true;
            StackLayoutBack.IsVisible = false;
        }
    }

    private void OnSelectCLient(object sender, Telerik.Maui.Controls.DataGrid.DataGridSelectionChangedEventArgs e)
    {
        // We know this RAD component only returns one selction since is single selection mode
        if (e.AddedItems?.FirstOrDefault() is ClientModel currentClient)
        {
            // Only an added item replaces the selection, so deselecting keeps the last client
            // selected for Edit.
            SelectedClient = currentClient;
        }
    }

    /// <summary>
    /// Also called on back navigation, so leaving the page drops any unsaved uploads and the edit
    /// id.
    /// </summary>
    private void ResetVariables()
    {
        iUpdateClientId = 0;
        bClientEditing = false;
        SelectedClient = new ClientModel();
        StreamPhotoUpload = null;
        StreamMediaUpload = null;
        PhotoUploadFileName = "";
        MediaUploadFileName = "";
        PhotoUploadFileNameType = "";
        MediaUploadFileNameType = "";
        ClientData.dynamicControls.Clear();
        ClientData.dynamicControlsIimages.Clear();
    }

    private void ShowBackButton()
    {
        StackLayoutCancel.IsVisible = false;
        StackLayoutSave.IsVisible = false;
        StackLayoutBack.IsVisible = true;
    }

    private void ShowGrid()
    {
        ClientsGridView.IsVisible = true;
        ClientsGridButtons.IsVisible = true;
        AddEditClient.IsVisible = false;
        AddUpdateButtons.IsVisible = false;
    }

    private void ShowAddEdit()
    {
        ClientsGridView.IsVisible = false;
        ClientsGridButtons.IsVisible = false;
        AddEditClient.IsVisible = true;
        AddUpdateButtons.IsVisible = true;
    }

    /// <summary>
    /// The chosen file's name, type and stream are kept in static fields that OnSaveClicked reads.
    /// The image preview goes to the control keyed "photo_url_view".
    /// </summary>
    public static async void OnUploadPhoto()
    {
        (var result, Stream uploadStream) = await Common.OnUpload(ClientData.dynamicControlsIimages, "Select photo", "photo_url_view");

        if (result != null)
        {
            PhotoUploadFileName = result?.FileName;
            PhotoUploadFileNameType = result?.ContentType;
            StreamPhotoUpload = uploadStream;

            // A new photo counts as an edit, so Save and Cancel appear even if no text field
            // changed.
            OnClientEditing();
        }
    }

    public static async void OnUploadMedia()
    {
        (var result, Stream uploadStream) = await Common.OnUpload(ClientData.dynamicControlsIimages, "Select a image", "id_image_url_view");

        if (result != null)
        {
            MediaUploadFileName = result.FileName;
            MediaUploadFileNameType = result.ContentType;
            StreamMediaUpload = uploadStream;

            OnClientEditing();
        }
    }


    public static void MessagePopupPhoto(string simage_url)
    {
        // Notify recipient
        MessagingCenter.Send((object)new object(), "NotifyClientEditing", simage_url);
    }

    private void PopupPhoto(string simage_url)
    {
        SharedPopup.ShowImage(simage_url);
    }

    private void OnImageTapped(object sender, EventArgs e)
    {
        // Only images loaded from a URI open the popup. Other image sources are ignored.
        if (sender is Image image && image.Source is UriImageSource uriSource)
        {
            var imageUrl = uriSource.Uri.ToString();
            SharedPopup.ShowImage(imageUrl);
        }
    }

    private async void OnSearchClicked(object sender, EventArgs e)
    {
        SearchPopup.Show($"Search Client ", async inputText =>
        {
            // An empty string from LoadClientsFromApi means no error, so the popup is shown only
            // for a real message.
            string error = await ClientData.LoadClientsFromApi(Clients, inputText);
            if (error != "") { SharedPopup.Show(error, true); }
        });
    }

    private async void OnPointerEntered(object sender, PointerEventArgs e)
    {
        if (sender is Image image)
        {
            // Grows the hovered image to 1.2 times its size over 100 ms. OnPointerExited returns
            // it to 1 over the same time.
            await image.ScaleTo(1.2, 100, Easing.CubicOut);
        }
    }
    private async void OnPointerExited(object sender, PointerEventArgs e)
    {
        if (sender is Image image)
        {
            await image.ScaleTo(1, 100, Easing.CubicIn);
        }
    }

    private async void OnClientsGridDataRefresh(object? sender, EventArgs e)
    {
        await ClientsGridDataRefresh();
    }

    private async Task ClientsGridDataRefresh()
    {
        BusyIndicator.Show(true);

        // Slightle allow for un-blocking all OnAppearings async calls
        await Task.Yield();

        string error = await ClientData.LoadClientsFromApi(Clients, "");

        // Only the first refresh waits the extra 2 seconds. Later refreshes hide the indicator as
        // soon as loading ends.
        if (bInitAppearing == false)
        {
            bInitAppearing = true;

            // Linger to allow for async functions to finish before hiding the indicator
            await Task.Delay(2000);
        }

        BusyIndicator.Show(false);

        // The error is shown after the indicator is hidden, so the popup is not covered by it.
        if (error != "") { SharedPopup.Show(error, true); }
    }

    private void OnKycClose(object sender, EventArgs e)
    {
        ClientsGridView.IsVisible = true;
        PopupKYC.IsOpen = false;
    }
    private async void OnKycClicked(object sender, EventArgs e)
    {
        // KYC opens only with a balance of at least 1 credit. The grid is hidden while the popup
        // is open, and OnKycClose shows it again.
        if (MenuPage.icurrentBalance < 1)
        {
            SharedPopup.Show("You need to have at least 1 credit to access KYC.", true);
            return;
        }

        ClientsGridView.IsVisible = false;
        PopupKYC.IsOpen = true;

    }

    private async void OnKycGenerateQrcode(object sender, EventArgs e)
    {
        try
        {
            var sEncodedJwt = Uri.EscapeDataString(AppShell.jwt_token);
            // The d parameter is the local time as yyyyMMddHHmmss, so presses in different seconds
            // build different URLs. Each new Uri goes through the QrCodeUri setter, which raises
            // the property change for its bindings.
            string url = $"{Common.BaseUri}kyc_generate_token.php?token={sEncodedJwt}&d={DateTime.Now.ToString("yyyyMMddHHmmss")}";
            QrCodeUri = new Uri(url);
            await Task.Delay(2000);
        }
        catch (Exception ex)
        {
            SharedPopup.Show("Failed to generate KYC QR code. Please try again later.", true);
        }
    }
}
