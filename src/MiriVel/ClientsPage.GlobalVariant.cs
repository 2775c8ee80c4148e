// Members of ClientsPage.Layout that repeat the main line (ClientsPage.xaml.cs), from another variant of the app
// (Global.*, SaveModeEnum, RapidsIndexController, route ///ClientDetailsPage). Kept out of the build.
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.DataGrid;

namespace MIRIVEL;

public partial class ClientsPage : ContentPage
{
    /// <summary>
    /// The grid loads as soon as the page is built, so the first view shows the client list without
    /// a tap.
    /// </summary>
    public ClientsPage()
    {
        InitializeComponent();
        ClientsGridDataRefresh();
    }

    /// <summary>
    /// The refresh tap reruns the same load as the constructor.
    /// </summary>
    void OnClientsGridDataRefresh(System.Object? sender, TappedEventArgs e)
    {
        ClientsGridDataRefresh();
    }

    /// <summary>
    /// Shows the busy indicator and reloads Global.UserDetails, waiting on it. It starts fetching
    /// the last viewed client without waiting, then on a background task asks the server for the
    /// user's clients and binds the grid. The indicator is hidden afterwards, whether the request
    /// succeeded or threw.
    /// </summary>
    void ClientsGridDataRefresh()
    {
        // Show busy indicator
        BusyIndicator.SetValue(TagProperty, "Refreshing data ...");
        BusyIndicator.IsVisible = true;

        // Refresh property and PageHeader
         Global.UserDetails = Global.GetUserDetails(Global.UserId!).Result;

        // Get Last Client Viewed
        Task.Run(() => Global.GetLastViewedClient(Global.UserId!));

        // Simulate data loading delay
        Task.Run(async () =>
        {
            // The pause comes before the request, so each refresh takes at least half a second
            // before the grid changes.
            await Task.Delay(500); // Reduced delay for faster response

            try
            {
                await Task.Run(async () =>
                {
                    // Bind the DataGrid to all client records
                    var apiUrl = Global.BaseApiAddress + "/api/RapidsIndexController/GetClients/" + Global.UserEmail;
                    // The reply is read as dynamic, so the grid binds whatever JSON shape the
                    // server returns. A null reply leaves ItemsSource as it was.
                    var qContent = await Global.httpClient.GetFromJsonAsync<dynamic>(apiUrl);
                    if (qContent != null)
                    {
                        ClientsGridView.ItemsSource = qContent;
                    }
                });
            }
            catch (Exception)
            {
            }

            // Hiding goes through the main thread because this code runs on a thread-pool task.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Hide the busy indicator after refresh
                BusyIndicator.SetValue(TagProperty, null);
                BusyIndicator.IsVisible = false;
            });
        });
    }

    /// <summary>
    /// Resets the command labels to their plain text and 12-point size. When a row is selected, it
    /// puts the client's Name into the Edit label and stores the row in Global.UpdateClient, which
    /// the Edit, KYC and Save handlers read later.
    /// </summary>
    void OnSelectCLient(System.Object? sender, DataGridSelectionChangedEventArgs e)
    {
        // Refresh property and PageHeader
        Global.UserDetails = Global.GetUserDetails(Global.UserId!).Result;

        dynamic selectedClient = ClientsGridView.SelectedItem;

        LabelAdd.Text = "New";
        LabelSearch.Text = "Search";
        LabelKyc.Text = "KYC";
        LabelDashboard.Text = "Dashboard";

        LabelAdd.FontSize = 12;
        LabelSearch.FontSize = 12;
        LabelKyc.FontSize = 12;
        LabelDashboard.FontSize = 12;

        LabelEdit.Text = "Edit";
        LabelRefresh.Text = "Refresh";

        // With nothing selected, Global.UpdateClient keeps the last row stored here.
        if (selectedClient != null)
        {
            // Update gui
            LabelEdit.Text = "Edit " + selectedClient.Name;

            // Set UpdateClient for controls access
            Global.UpdateClient = selectedClient;
        }
    }

    /// <summary>
    /// Opens the add/edit form at 0.3 opacity with its save and cancel buttons, and hides the grid,
    /// its buttons and the title. Add needs no selected row.
    /// </summary>
    void OnAddClicked(System.Object? sender, TappedEventArgs e)
    {
        LabelSave.Text = "Save New";
        LabelCancel.Text = "Cancel";

        // This mode decides which branch OnSaveClicked takes.
        Global.ClientSaveMode = SaveModeEnum.Add;

        ClientsGridView.IsVisible = false;
        ClientsGridButtons.IsVisible = false;

        FormFieldsContainer.Children.Clear();

        if (FormFieldsContainer.Children.Count == 0)
        {
            AddEditClient.IsVisible = true;
            AddEditClient.Opacity = 0.3;

            AddUpdateButtons.IsVisible = true;

            TitlePageView.IsVisible = false;
        }
    }

    /// <summary>
    /// Without a selected row this only resets the label. Otherwise it copies the stored client's
    /// _id into Global.UpdateClientObjID, marks a popup as showing and opens the same form as Add,
    /// labelled "Save Edit".
    /// </summary>
    void OnEditClicked(System.Object sender, TappedEventArgs e)
    {
        if (ClientsGridView.SelectedItem == null)
        {
            LabelEdit.Text = "Edit";
            return;
        }

        Global.ClientSaveMode = SaveModeEnum.Edit;

        ClientsGridView.IsVisible = false;
        ClientsGridButtons.IsVisible = false;

        FormFieldsContainer.Children.Clear();

        if (FormFieldsContainer.Children.Count == 0)
        {
            AddEditClient.IsVisible = true;

            if (Global.UpdateClient is not null)
            {
                Global.UpdateClientObjID = Global.UpdateClient._id;
            }

            Global.PopUpShowing = true;
            AddEditClient.Opacity = 0.3;

            LabelSave.Text = "Save Edit";
            LabelCancel.Text = "Cancel";

            AddUpdateButtons.IsVisible = true;

            TitlePageView.IsVisible = false;
        }
    }

    /// <summary>
    /// Like Edit, this needs a selected row and records the client's _id. OnKycClose or
    /// OnKycGenerateQrcode later close the popup and clear Global.PopUpShowing.
    /// </summary>
    void OnKycClicked(System.Object sender, TappedEventArgs e)
    {
        if (ClientsGridView.SelectedItem == null)
        {
            LabelKyc.Text = "KYC";
            return;
        }

        Global.ClientSaveMode = SaveModeEnum.Kyc;

        if (Global.UpdateClient is not null)
        {
            Global.UpdateClientObjID = Global.UpdateClient._id;
        }

        Global.PopUpShowing = true;
        PopupKYC.IsOpen = true;
    }

    /// <summary>
    /// The mode is set before the popup opens.
    /// </summary>
    void OnSearchClicked(System.Object sender, TappedEventArgs e)
    {
        Global.ClientSaveMode = SaveModeEnum.Search;
        SearchPopup.ShowPopup();
    }

    void OnKycClose(System.Object? sender, EventArgs e)
    {
        PopupKYC.IsOpen = false;
        Global.PopUpShowing = false;
    }

    /// <summary>
    /// Closes the popup first, then starts QR-code creation for the current user and the id stored
    /// by the Edit or KYC handler. The result is discarded, and the handler returns before creation
    /// finishes.
    /// </summary>
    void OnKycGenerateQrcode(System.Object? sender, EventArgs e)
    {
        Global.PopUpShowing = false;
        PopupKYC.IsOpen = false;
        MainThread.BeginInvokeOnMainThread(async () => { _ = await Global.CreateKycQrCodeAsync(Global.UserEmail!, Global.UpdateClientObjID); });
    }

    /// <summary>
    /// Back resets the mode to View before navigating, so a later save matches neither branch.
    /// </summary>
    void OnBackClicked(System.Object sender, TappedEventArgs e)
    {
        Global.ClientSaveMode = SaveModeEnum.View;
        Shell.Current.GoToAsync("///ClientDetailsPage", true);
    }

    /// <summary>
    /// Each branch posts a multipart form built from Global.NewClient through
    /// Global.AddUpdateClient, reloads the grid and restores the grid view and labels. It then sets
    /// View and navigates to ClientDetailsPage. In any other mode nothing happens.
    /// </summary>
    void OnSaveClicked(System.Object sender, TappedEventArgs e)
    {
        if (Global.ClientSaveMode == SaveModeEnum.Add)
        {
            // Task.Run is not awaited, so the lines after it run at once while the form is still
            // being sent.
            Task.Run(async () =>
            {
                // Initialize form data.
                var form = new MultipartFormDataContent();

                form.Add(new StringContent(Global.BusinessName!), "BusinessName");
                form.Add(new StringContent(Global.UserEmail!), "UserEmail");

                // Name must be set. Email and PhoneNumber go as empty strings when null, and a
                // null Hide goes as "False".
                form.Add(new StringContent(Global.NewClient!.Name!), "Name");
                form.Add(new StringContent(Global.NewClient!.Email ?? string.Empty), "Email");
                form.Add(new StringContent(Global.NewClient!.PhoneNumber ?? string.Empty), "PhoneNumber");
                form.Add(new StringContent((Global.NewClient!.Hide ?? false).ToString()), "Hide");

                _ = await Global.AddUpdateClient(form);
            });

            // Lazy load after user submission
            ClientsGridView.ItemsSource = null;
            // ItemsSource was just set to null, so the grid stays empty until the reload binds the
            // new reply.
            ClientsGridDataRefresh();

            ClientsGridView.IsVisible = true;
            ClientsGridButtons.IsVisible = true;

            FormFieldsContainer.Children.Clear();

            if (FormFieldsContainer.Children.Count == 0)
            {
                AddEditClient.IsVisible = false;
                AddEditClient.Opacity = 1.0;

                AddUpdateButtons.IsVisible = false;

                TitlePageView.IsVisible = true;
            }

            LabelAdd.Text = "New";
            LabelEdit.Text = "Edit";
            LabelRefresh.Text = "Refresh";

            // Setting View here makes the Edit check below false after an Add, so at most one
            // branch runs per tap.
            Global.ClientSaveMode = SaveModeEnum.View;

            Shell.Current.GoToAsync("///ClientDetailsPage", true);
        }

        // Posting happens only when a row was stored by the selection handler.
        if (Global.ClientSaveMode == SaveModeEnum.Edit)
        {
            if (Global.UpdateClient is not null)
            {
                Task.Run(async () =>

                {
                    // Initialize form data.
                    var form = new MultipartFormDataContent();

                    form.Add(new StringContent(Global.BusinessName!), "BusinessName");
                    form.Add(new StringContent(Global.UserEmail!), "UserEmail");

                    // Id is the one field the Edit form adds to the Add form, and it carries the
                    // stored row's _id.
                    form.Add(new StringContent(Global.UpdateClient._id!), "Id");
                    form.Add(new StringContent(Global.NewClient!.Name!), "Name");
                    form.Add(new StringContent(Global.NewClient!.Email ?? string.Empty), "Email");
                    form.Add(new StringContent(Global.NewClient!.PhoneNumber ?? string.Empty), "PhoneNumber");
                    form.Add(new StringContent((Global.NewClient!.Hide ?? false).ToString()), "Hide");

                    _ = await Global.AddUpdateClient(form);
                });

                //Lazy load after user submission
                ClientsGridView.ItemsSource = null;
                ClientsGridDataRefresh();
            }

            // These steps run even when Global.UpdateClient is null, so the form closes without
            // posting.
            ClientsGridView.IsVisible = true;
            ClientsGridButtons.IsVisible = true;

            FormFieldsContainer.Children.Clear();

            if (FormFieldsContainer.Children.Count == 0)
            {
                AddEditClient.IsVisible = false;
                AddEditClient.Opacity = 1.0;

                AddUpdateButtons.IsVisible = false;

                // Edit clears the PopUpShowing flag that OnEditClicked set.
                Global.PopUpShowing = false;
                TitlePageView.IsVisible = true;
            }

            LabelAdd.Text = "New";
            LabelEdit.Text = "Edit";
            LabelRefresh.Text = "Refresh";

            Global.ClientSaveMode = SaveModeEnum.View;

            Shell.Current.GoToAsync("///ClientDetailsPage", true);
        }
    }

    /// <summary>
    /// Restores the grid view and labels, clears PopUpShowing, resets the mode to View and
    /// navigates away, with nothing posted.
    /// </summary>
    void OnCancelClicked(System.Object sender, TappedEventArgs e)
    {
        ClientsGridView.IsVisible = true;
        ClientsGridButtons.IsVisible = true;

        FormFieldsContainer.Children.Clear();

        if (FormFieldsContainer.Children.Count == 0)
        {
            AddEditClient.IsVisible = false;
            AddEditClient.Opacity = 1.0;

            AddUpdateButtons.IsVisible = false;

            Global.PopUpShowing = false;
            TitlePageView.IsVisible = true;
        }

        LabelAdd.Text = "New";
        LabelEdit.Text = "Edit";
        LabelRefresh.Text = "Refresh";

        Global.ClientSaveMode = SaveModeEnum.View;

        Shell.Current.GoToAsync("///ClientDetailsPage", true);
    }
}
