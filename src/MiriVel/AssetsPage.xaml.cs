/*
 * Shows assets in a data grid and switches to a form for adding or editing one. The grid's Assets
 * collection is filled by AssetData.LoadAssetsFromApi, and AssetData's field definitions and
 * RenderForm build the form. Editing copies the selected asset's properties and Meta entries into
 * those field definitions before rendering. Saving posts the collected fields, plus an optional
 * picked photo, as multipart form data, with the record id (0 for a new asset) and type in the
 * query string. Static members used by form code (OnAssetEditing, OnUploadPhoto,
 * MessagePopupPhoto) reach this page instance through MessagingCenter, and the static
 * bAssetEditing flag arms the reveal of Save and Cancel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel; // Needed for ObservableCollection
using System.Globalization;  // Required for CultureInfo
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using MIRIVEL.Assets;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.DataGrid;
using Newtonsoft.Json;


namespace MIRIVEL;

public partial class AssetsPage : ContentPage
{

    /// <summary>
    /// The grid's rows; the same instance is handed to AssetData.LoadAssetsFromApi on every
    /// refresh, search and cancel, and is never replaced.
    /// </summary>
    public ObservableCollection<AssetModel> Assets { get; set; } = new ObservableCollection<AssetModel>();
    /// <summary>
    /// Lower-case type key sent as the save request's type; set from the picker or from the asset
    /// being edited.
    /// </summary>
    private string selectedType = "";
    /// <summary>
    /// 0 means the save creates a new asset; after a successful add it holds the returned asset_id,
    /// so a second save updates that record.
    /// </summary>
    private int iUpdateAssetId = 0;
    /// <summary>
    /// Starts as an empty model with Id 0, which OnEditClicked treats as nothing selected; grid
    /// selection replaces it.
    /// </summary>
    private AssetModel SelectedAsset { get; set; } = new AssetModel();
    /// <summary>
    /// Set only by a successful save, so Cancel reloads the grid only when data actually changed.
    /// </summary>
    private bool bRefreshAssetGrid = false;

    public AssetsPage()
    {
        InitializeComponent();

        BindingContext = this;

        BackgroundImage.Source = MainPage.GetDeviceBackground();

        // One message name carries two requests: a non-empty payload is an image URL to show, and
        // an empty one (from OnAssetEditing) reveals Save and Cancel.
        MessagingCenter.Subscribe<object, string>(this, "NotifyAssetEditing", (sender, imageurl) =>
        {
            if (!string.IsNullOrEmpty(imageurl))
                PopupPhoto(imageurl);
            else
                NotifyAssetEditing();
        });
    }

    protected override bool OnBackButtonPressed()
    {
        HandleBackNavigation();
        // Returning true suppresses the default back handling; the page clears the form and goes
        // to the menu route itself.
        return true;
    }
    private async Task HandleBackNavigation()
    {
        FormFieldsContainer.Clear();
        ShowGrid();
        await Shell.Current.GoToAsync("///menu");
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();

        this.TitlePageView.TitleText = Lang.Get("pagetitle_Assets");

        // Clears the selection and any picked photo each time the page shows, so Edit starts with
        // nothing selected.
        ResetVariables();
        await AssetsGridDataRefresh(); // reload latest data
    }

    private async void OnEditClicked(object sender, EventArgs e)
    {
        if (SelectedAsset.Id == 0)
        {
            SharedPopup.Show("Please select an asset to edit.", true);
            return;
        }
        BusyIndicator.Show(true);
        UnitTypePicker.IsVisible = false;
        UnitTypeSelected.IsVisible = true;

        var props = typeof(MIRIVEL.Assets.AssetModel).GetProperties(BindingFlags.Public | BindingFlags.Instance);

        foreach (var field in AssetData._baseFields)
        {
            // Matches each base field to a public AssetModel property by case-insensitive name; a
            // field with no matching property keeps whatever value it already had.
            var asset_data = props.FirstOrDefault(p => p.Name.Equals(field.Name, StringComparison.OrdinalIgnoreCase));

            if (asset_data != null)
            {
                // A null property value is stored as a null field value rather than as text.
                var sdata = asset_data.GetValue(SelectedAsset)?.ToString();
                field.Value = sdata;
            }
        }

        foreach (var kvp in AssetData._typeSpecificFields)
        {
            // Only the field list for the asset's own type is filled, using an exact,
            // case-sensitive key comparison.
            if (SelectedAsset.Type == kvp.Key)
            {
                foreach (var field in AssetData._typeSpecificFields[kvp.Key])
                {
                    // Emptied first, so a field this asset lacks doesn't keep another asset's value.
                    field.Value = "";
                    // A null Meta counts as empty; if several entries share a field's name, the
                    // last one wins.
                    foreach (var meta in SelectedAsset.Meta ?? new())
                        if (field.Name == meta.Key)
                        {
                            field.Value = meta.Value;
                        }
                }
            }
        }

        FormFieldsContainer.Clear();

        UnitTypeSelected.Text = "Asset # " + SelectedAsset.Id.ToString() + " - " + SelectedAsset.Type.ToUpper();
        iUpdateAssetId = SelectedAsset.Id;
        selectedType = SelectedAsset.Type;
        // Arms OnAssetEditing so the first change reported by the form reveals Save and Cancel.
        bAssetEditing = true;
        bRefreshAssetGrid = false;
        await AssetData.RenderForm(SelectedAsset.Type, FormFieldsContainer, true); // Render form for existing data

        // The form opens with only Back visible; Save and Cancel appear after the first reported
        // change.
        ShowBackButton();
        ShowAddEdit();

        BusyIndicator.Show(false);
    }

    private void OnAddClicked(object sender, EventArgs e)
    {
        BusyIndicator.Show(true);
        // Picker entries are title-cased type keys, so a key "vehicle" shows as "Vehicle";
        // OnUnitTypeChanged lowercases the choice again.
        List<string> keyList = AssetData._typeSpecificFields.Keys
                      .Select(k => CultureInfo.CurrentCulture.TextInfo.ToTitleCase(k))
                      .ToList();

        UnitTypePicker.ItemsSource = keyList;

        FormFieldsContainer.Clear();

        bAssetEditing = true;
        bRefreshAssetGrid = false;
        iUpdateAssetId = 0;

        UnitTypeSelected.IsVisible = false;
        UnitTypePicker.IsVisible = true;

        ShowBackButton();
        ShowAddEdit();
        BusyIndicator.Show(false);
    }

    private async void OnSaveClicked(object sender, EventArgs e)
    {
        BusyIndicator.Show(true);
        try
        {
            var fieldData = AssetData.GetFieldData();
            // Escaped because the token goes into the query string.
            var token = Uri.EscapeDataString(AppShell.jwt_token);
            var BaseUrl = HostApp.Url("https://app.example/api/");

            var url = $"{BaseUrl}save_asset.php?token={token}&id={iUpdateAssetId}&type={selectedType}";

            var content = new MultipartFormDataContent();

            // Each field becomes one form part named by its key.
            foreach (var kvp in fieldData)
            {
                content.Add(new StringContent(kvp.Value), kvp.Key);
            }
            // A photo part is added only when a file was picked since the last reset;
            // ResetVariables clears these fields.
            if (StreamPhotoUpload != null && !String.IsNullOrEmpty(PhotoUploadFileName))
            {
                var stream_photo = new StreamContent(Common.CopyStream(StreamPhotoUpload));
                stream_photo.Headers.ContentType = new MediaTypeHeaderValue(PhotoUploadFileNameType);
                content.Add(stream_photo, "photo_url", PhotoUploadFileName);
            }

            using var client = new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(30)
            };

            var response = await client.PostAsync(url, content);

            // The body is parsed before checking the status, so the server's error text can be
            // shown in both failure branches; a body that is not JSON throws and lands in the
            // general handler.
            var json = JsonConvert.DeserializeObject<dynamic>(await response.Content.ReadAsStringAsync());
            string error = json?.error;

            if (response.IsSuccessStatusCode)
            {
                // A missing or non-true success field counts as failure even with a 2xx status.
                if (json?.success == true)
                {
                    ShowBackButton();
                    var saction = "";
                    if (iUpdateAssetId == 0)
                        saction = "added";
                    else
                        saction = "updated";
                    
                    SharedPopup.Show("Asset " + saction + " successfully!", false, null, "Close");
                    bRefreshAssetGrid = true;
                    // For a new asset the returned id is kept so later saves update it; the flag
                    // is re-armed so the next change shows Save again.
                    string iAssetId = json?.asset_id;
                    if (iAssetId != "")
                    {
                        iUpdateAssetId = Convert.ToInt32(iAssetId);
                        bAssetEditing = true;
                    }
                }
                else
                {
                    SharedPopup.Show("Failed\n" + error, true, null, "Close");
                }
            }
            else
            {
                SharedPopup.Show("Failed\n" + error, true, null, "Close");
            }
        }
        catch (HttpRequestException)
        {
            SharedPopup.Show("Network Error\nCannot connect to server.", true, null, "Close");
        }
        catch (TaskCanceledException)
        {
            SharedPopup.Show("Timeout\nThe request timed out.", true, null, "Close");
        }
        catch (Exception ex)
        {
            SharedPopup.Show("Error\n" + ex.Message, true, null, "Close");
        }

        // Keeps the busy indicator up for a second after the popup appears.
        await Task.Delay(1000);
        BusyIndicator.Show(false);
    }

    private async void OnCancelClicked(object sender, EventArgs e)
    {
        ResetVariables();

        // Clear the form fields
        FormFieldsContainer.Clear();
        ShowGrid();

        if (bRefreshAssetGrid)
            await AssetData.LoadAssetsFromApi(Assets);
    }

    private void OnGeneratePdfClicked(object sender, EventArgs e)
    {
    }
    private async void OnBackClicked(object sender, EventArgs e)
    {
        FormFieldsContainer.Clear();
        ShowGrid();
        await Shell.Current.GoToAsync("///menu");
    }

    private async void OnUnitTypeChanged(object sender, EventArgs e)
    {
        // SelectedIndex is -1 when nothing is chosen, so no form is rendered.
        if (UnitTypePicker.SelectedIndex == -1) return;

        BusyIndicator.Show(true);
        FormFieldsContainer.IsVisible = false;

        // Drops the previous type's controls before the new form is built.
        AssetData.dynamicControls.Clear();
        AssetData.dynamicControlsIimages.Clear();

        // Lowercased to match the type keys in AssetData._typeSpecificFields.
        selectedType = UnitTypePicker.SelectedItem.ToString().ToLower();
        await AssetData.RenderForm(selectedType, FormFieldsContainer);
        FormFieldsContainer.IsVisible = true;

        BusyIndicator.Show(false);
    }

    /// <summary>
    /// Static so form code can report a change without a page reference; it sends at most once per
    /// arming because it clears the flag.
    /// </summary>
    public static void OnAssetEditing()
    {
        if (bAssetEditing)
        {
            MessagingCenter.Send<object, string>(new object(), "NotifyAssetEditing", "");
            bAssetEditing = false;
        }
    }

    private void NotifyAssetEditing()
    {
        // Switches the buttons only once, however many changes arrive.
        if (this.StackLayoutCancel.IsVisible != true)
        {
            StackLayoutCancel.IsVisible = true;
            StackLayoutSave.IsVisible = true;
            StackLayoutBack.IsVisible = false;
        }
    }

    private void OnSelectRental(object? sender, DataGridSelectionChangedEventArgs e)
    {
        // Only newly selected rows replace SelectedAsset; a deselection leaves the previous asset
        // in place.
        if (e.AddedItems?.FirstOrDefault() is AssetModel selected)
        {
            SelectedAsset = selected;
        }
    }
    private void ResetVariables()
    {
        selectedType = "";
        iUpdateAssetId = 0;
        bAssetEditing = false;

        SelectedAsset = new AssetModel();

        StreamPhotoUpload = null;
        PhotoUploadFileName = "";
        PhotoUploadFileNameType = "";

        AssetData.dynamicControls.Clear();
        AssetData.dynamicControlsIimages.Clear();
    }
    private void ShowBackButton()
    {
        StackLayoutCancel.IsVisible = false;
        StackLayoutSave.IsVisible = false;
        StackLayoutBack.IsVisible = true;
    }
    private void ShowGrid()
    {
        AssetsGridView.IsVisible = true;
        AssetsGridButtons.IsVisible = true;
        AddUpdateView.IsVisible = false;
        AddUpdateButtons.IsVisible = false;
    }
    private void ShowAddEdit()
    {
        AssetsGridView.IsVisible = false;
        AssetsGridButtons.IsVisible = false;
        AddUpdateView.IsVisible = true;
        AddUpdateButtons.IsVisible = true;
    }
    /// <summary>
    /// Stores the picked file in static fields that OnSaveClicked reads, then reports the change so
    /// Save and Cancel appear.
    /// </summary>
    public static async void OnUploadPhoto()
    {
        (FileResult? oPhotoFile, Stream? iPhotoFileStream) = await Common.OnUpload(AssetData.dynamicControlsIimages, "Select photo", "photo_url_view");
        
        if (oPhotoFile != null)
        {
            PhotoUploadFileName = oPhotoFile?.FileName;
            PhotoUploadFileNameType = oPhotoFile.ContentType;
            StreamPhotoUpload = iPhotoFileStream;
            OnAssetEditing();
        }
    }
    public static void MessagePopupPhoto(string simage_url)
    {
        // Routes the image URL to the page instance, which shows it in a popup.
        MessagingCenter.Send<object, string>(new object(), "NotifyAssetEditing", simage_url);
    }
    private void PopupPhoto(string simage_url)
    {
        SharedPopup.ShowImage(simage_url);
    }
    private void OnImageTapped(object? sender, EventArgs e)
    {
        // Only images loaded from a URI open the popup.
        if (sender is Image image && image.Source is UriImageSource uriSource)
        {
            string imageUrl = uriSource.Uri.ToString();
            SharedPopup.ShowImage(imageUrl);
        }
    }
    private void OnSearchClicked(object? sender, EventArgs e)
    {
        // Each search reloads Assets with the entered text; an empty error string means success.
        SearchPopup.Show("Search Asset", async inputText =>
        {
            var error = await AssetData.LoadAssetsFromApi(Assets, inputText);
            if (error != "")
                SharedPopup.Show(error, true, null, "Close");
        });
    }
    private async void OnPointerEntered(Object? sender, PointerEventArgs e)
    {
        var image = sender as Image;
        if (image != null)
        {
            // Hover enlarges the image by 20 percent over 100 ms; exit restores it.
            await image.ScaleTo(1.2, 100, Easing.CubicOut);
        }
    }
    private async void OnPointerExited(Object? sender, PointerEventArgs e)
    {
        var image = sender as Image;
        if (image != null)
        {
            await image.ScaleTo(1.0, 100, Easing.CubicIn);
        }
    }
    private async void OnAssetsGridDataRefresh(object? sender, EventArgs e)
    {
        await AssetsGridDataRefresh();
    }
    private async Task AssetsGridDataRefresh()
    {
        BusyIndicator.Show(true);
        // Yields so the busy indicator can render before loading starts.
        await Task.Yield();

        var error = await AssetData.LoadAssetsFromApi(Assets);

        // Holds the indicator an extra two seconds on the first load only.
        if (!bInitAppearing)
        {
            bInitAppearing = true;
            await Task.Delay(2000);
        }

        BusyIndicator.Show(false);

        if (error != "")
            SharedPopup.Show(error, true, null, "Close");
    }
}
