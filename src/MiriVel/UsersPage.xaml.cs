/*
 * Manages the users page: it lists users in a grid, opens a generated form to add or edit one, and
 * posts that form or a new administrator password to server scripts. Field definitions and
 * rendered controls live in the shared UserData helper. Editing copies the selected user into
 * those definitions before RenderForm builds the controls, and saving reads them back through
 * GetFieldData. iUpdateUserId picks which user a save targets, and ShowAddUserButton and
 * ShowAddEditButtons switch between list mode and form mode.
 */
using MIRIVEL.Users;
using Telerik.Maui.Controls;
using System.Net.Http;
using System.Net.Http.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.ObjectModel;
using System.Text.Json;
using Telerik.Maui.Controls.DataGrid;
using Telerik.Maui.Controls.Editors;
using System.Reflection;
using MIRIVEL.Settings;

namespace MIRIVEL;

public partial class UsersPage : ContentPage
{
    /// <summary>
    /// Bound through BindingContext, handed to UserData.RenderForm and refilled by
    /// UserData.LoadUsersFromApi after a successful save.
    /// </summary>
    public ObservableCollection<UserModel> Users { get; set; } = new();
    /// <summary>
    /// Replaced whenever a grid row is selected; OnEditUserClicked treats an Id of 0 as no
    /// selection.
    /// </summary>
    private UserModel SelectedUser { get; set; } = new();

    private SettingModel Settings { get; set; } = new();

    bool bInitAppearing = true;
    /// <summary>
    /// Set false whenever the add or edit form opens and true after a successful save.
    /// </summary>
    bool bRefreshUserGrid = false;

    /// <summary>
    /// Sent as the id query parameter on both save requests; 0 makes a user save an add. After a
    /// successful add it takes the server-returned user_id, so later saves target that user.
    /// </summary>
    int iUpdateUserId = 0;

    public UsersPage()
    {
        InitializeComponent();
        // XAML bindings resolve against this page, so properties such as Users are reachable from
        // markup.
        BindingContext = this;
        // A row's details list its fields and access rights (UserMetaList).
        UsersGridView.RowDetailsTemplate = new DataTemplate(LoadUserRowDetailsTemplate);

        // The handler runs on this page instance, which lets the static OnUserEditing reach it
        // without holding a reference.
        MessagingCenter.Subscribe<object>(this, "NotifyUserEditing", (sender) =>
        {
            NotifyUserEditing();
        });
    }

    void NotifyUserEditing()
    {
        // Only acts while Save is hidden, so repeated notifications change nothing.
        if (StackLayoutSaveUser.IsVisible == false)
        {
            StackLayoutCancelUser.IsVisible = true;
            StackLayoutSaveUser.IsVisible = true;
        }
    }

    /// <summary>
    /// Static, so it is shared by every page instance; opening a form or a successful save that
    /// returns an id arms it, and OnUserEditing consumes it.
    /// </summary>
    private static bool bUserEditing = false;

    /// <summary>
    /// Sends at most once per arming: the flag is cleared after sending. Example: opening Add arms
    /// it, the first edit sends the message and reveals Save, and later edits find the flag false.
    /// </summary>
    public static void OnUserEditing()
    {
        if (bUserEditing == true)
        {
            MessagingCenter.Send<object>(new object(), "NotifyUserEditing");
            bUserEditing = false;
        }
    }

    /// <summary>
    /// Returning true marks the back press as handled, so default back navigation does not run;
    /// HandleBackNavigation navigates instead.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        _ = HandleBackNavigation(); // fire and forget

        return true;
    }

    private async Task HandleBackNavigation()
    {
        ShowAddUserButton();

        await Shell.Current.GoToAsync("///menu");
    }

    /// <summary>
    /// The grid is reloaded every time the page appears, not only the first time.
    /// </summary>
    protected override async void OnAppearing()
    {
        base.OnAppearing();

        TitlePageView.TitleText = Lang.Get("pagetitle_Users");

        await UsersGridDataRefresh();
    }

    private void OnSelectUser(object sender, DataGridSelectionChangedEventArgs e)
    {
        // Only the first newly selected item counts; a change with no added items keeps the
        // previous SelectedUser.
        if (e.AddedItems?.FirstOrDefault() is UserModel user)
        {
            SelectedUser = user;
        }
    }

    private async void OnAddUserClicked(object sender, EventArgs e)
    {
        BusyIndicator.Show(true);

        // Both are emptied so the new form starts without the previous form's controls.
        FormFieldsContainer.Clear();
        UserData.dynamicControls.Clear(); // Clear stored controls

        // Arms the one-shot flag so the first edit in the new form reveals Save and Cancel.
        bUserEditing = true;

        // A new user: Save adds one instead of updating the user last edited or saved.
        iUpdateUserId = 0;

        bRefreshUserGrid = false;

        // Called without the third argument that OnEditUserClicked passes as true.
        await UserData.RenderForm(FormFieldsContainer, Users);

        ShowAddEditButtons();

        BusyIndicator.Show(false);
    }

    /// <summary>
    /// While an administrator password is typed, hides Add, Edit and Refresh and shows Cancel and
    /// Save Password; the guard makes repeat calls no-ops.
    /// </summary>
    private void AdminPasswordEditing(object sender, EventArgs e)
    {
        if (StackLayoutSaveAdmin.IsVisible == false)
        {
            StackLayoutAddUser.IsVisible = false;  
            StackLayoutEditUser.IsVisible = false;
            StackLayoutRefreshlUser.IsVisible = false;
            
            StackLayoutCancelUser.IsVisible = true;
            StackLayoutSaveAdmin.IsVisible = true;
        }
    }

    private async void OnSaveAdminClicked(object sender, EventArgs e)
    {
        // Checks run as emptiness, then mismatch, then length, and each returns before the busy
        // indicator appears.
        if (AdminPassword.Text == "" || AdminPasswordConfirm.Text == "")
        {
            SharedPopup.Show("Please enter a password and confirm it.");
            return;
        }

        if (AdminPassword.Text != AdminPasswordConfirm.Text)
        {
            SharedPopup.Show("Passwords do not match.");
            return;
        }

        // Length counts UTF-16 characters: a 7-character password is rejected, an 8-character one
        // accepted.
        if (AdminPassword.Text.Length < 8)
        {
            SharedPopup.Show("Password must be at least 8 characters long.");
            return;
        }
        BusyIndicator.Show(true);

        try
        {
            var formData = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "password", AdminPassword.Text },
                { "password_confirmed", AdminPasswordConfirm.Text }
            });
            //get the site to connect to

            string encodedToken = Uri.EscapeDataString(AppShell.jwt_token);
            // The token is escaped for the query string, and id carries whatever iUpdateUserId
            // currently holds.
            string updateUrl = $"{AppShell.App_Server_Url}save_adminpassword.php?token={encodedToken}&id={iUpdateUserId}";

            // A new client per request with a 15-second limit; when the limit expires it surfaces
            // as TaskCanceledException, caught below.
            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
            var response = await client.PostAsync(updateUrl, formData);
            string responseContent = await response.Content.ReadAsStringAsync();
            // Parsed with Newtonsoft into dynamic. Invalid JSON throws into the general catch, and
            // the null-conditional reads guard a null result.
            dynamic data = JsonConvert.DeserializeObject(responseContent);

            // Read before the status check so both failure messages can include the server's error
            // text.
            string error = data?.error;
            if (response.IsSuccessStatusCode)
            {
                // Success needs both a 2xx status and success true: "Failed 1" is a 2xx reply
                // reporting failure, "Failed 2" a non-success status.
                if (data?.success == true)
                {
                    // Cleared first: clearing raises AdminPasswordEditing, which would show Save
                    // Password again after the buttons were restored.
                    AdminPassword.Text = "";
                    AdminPasswordConfirm.Text = "";
                    ShowAddUserButton();
                    SharedPopup.Show("Administrator password updated!", false);
                }
                else
                {
                    SharedPopup.Show($"Failed 1\n\n{error}");
                }
            }
            else
            {
                SharedPopup.Show($"Failed 2\n\n{error}");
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
            SharedPopup.Show($"Error\n{ex.Message}");
        }
        // Every path that entered the try waits here, errors included, before the indicator is
        // hidden.
        await Task.Delay(500);
        BusyIndicator.Show(false);
    }

    private async void OnSaveUserClicked(object sender, EventArgs e)
    {
        BusyIndicator.Show(true);

        try
        {

            // Use the new method that includes meta fields
            var formData = new FormUrlEncodedContent(UserData.GetFieldData());

            //get the site to connect to

            string encodedToken = Uri.EscapeDataString(AppShell.jwt_token);
            // Same request pattern as the administrator save; id 0 asks the server to add a user.
            string updateUrl = $"{AppShell.App_Server_Url}save_users.php?token={encodedToken}&id={iUpdateUserId}";

            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
            var response = await client.PostAsync(updateUrl, formData);
            string responseContent = await response.Content.ReadAsStringAsync();
            dynamic data = JsonConvert.DeserializeObject(responseContent);

            string error = data?.error;
            if (response.IsSuccessStatusCode)
            {
                if (data?.success == true)
                {
                    ShowAddUserButton();

                    string action = "";
                    // The word is chosen before iUpdateUserId may be overwritten below: 0 gives
                    // "added", any other id "updated".
                    if (iUpdateUserId == 0)
                    {
                        action = "added";
                    }
                    else
                    {
                        action = "updated";
                    }

                    // A non-empty result is treated as an error message: the method returns at
                    // once, skipping the 500 ms delay and leaving iUpdateUserId unchanged.
                    string sResult = await UserData.LoadUsersFromApi(Users);
                    if (!string.IsNullOrEmpty(sResult))
                    {
                        BusyIndicator.Show(false);
                        SharedPopup.Show(sResult);
                        return;
                    }

                    SharedPopup.Show($"User {action} successfully!", false);
                    string userId = data?.user_id;

                    bRefreshUserGrid = true;

                    // Example: an add posts id=0, the server returns "42", and later saves post
                    // id=42; the editing flag is re-armed as well.
                    if (userId != "")
                    {
                        iUpdateUserId = Convert.ToInt32(userId);
                        bUserEditing = true;
                    }

                }
                else
                {
                    SharedPopup.Show($"Failed 1\n\n{error}");
                }
            }
            else
            {
                SharedPopup.Show($"Failed 2\n\n{error}");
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
            SharedPopup.Show($"Error\n{ex.Message}");
        }

        await Task.Delay(500);
        BusyIndicator.Show(false);
    }


    private async void OnEditUserClicked(object sender, EventArgs e)
    {
        // An Id of 0 means no row has been selected.
        if (SelectedUser.Id == 0)
        {
            SharedPopup.Show("Please select an user to edit.");
            return;
        }

        bUserEditing = true;
        bRefreshUserGrid = false;

        iUpdateUserId = SelectedUser.Id;

        BusyIndicator.Show(true);

        // Base fields are matched to public instance properties of UserModel by name, ignoring
        // case; fields with no matching property keep their current Value.
        var properties = typeof(UserModel).GetProperties(BindingFlags.Public | BindingFlags.Instance);

        foreach (var field in UserData._baseFields)
        {
            var property = properties.FirstOrDefault(p => p.Name.Equals(field.Name, StringComparison.OrdinalIgnoreCase));

            if (property != null)
            {
                if (field.Name == "password_hash") // Is added later during save
                {
                    continue;
                }

                // A null property value leaves the field's Value null.
                var value = property.GetValue(SelectedUser)?.ToString();
                field.Value = value;
            }

        }

        foreach (var field in UserData._typeSpecificFields)
        {
            // Type-specific fields are filled from the user's Meta entries with the same key;
            // fields without an entry are left empty.
            field.Value = null;
            // A null Meta is treated as empty; if several entries share a key, the last one wins
            // because the loop does not stop at a match.
            foreach(var v in SelectedUser.Meta ?? new())
            {
                if (field.Name == v.Key)
                {
                    field.Value = v.Value.ToString();
                }
            }
        }

        FormFieldsContainer.Clear();
        UserData.dynamicControls.Clear(); // Clear stored controls

        // true marks edit mode, unlike the add path.
        await UserData.RenderForm(FormFieldsContainer, Users, true);

        ShowAddEditButtons();

        BusyIndicator.Show(false);
    }

    /// <summary>
    /// Only switches the view back; nothing is sent to the server, and the administrator password
    /// boxes keep their text.
    /// </summary>
    private void OnCancelUserClicked(object sender, EventArgs e)
    {
        ShowAddUserButton();
    }

    private async void OnBackClicked(object sender, EventArgs e)
    {
        ShowAddUserButton();

        await Shell.Current.GoToAsync("///menu");
    }

    /// <summary>
    /// Restores list mode: the grid, Add, Refresh, Edit and the admin section are shown, and the
    /// form and all Save and Cancel buttons are hidden.
    /// </summary>
    private void ShowAddUserButton()
    {
        UsersGridView.IsVisible = true;
        AddEditUser.IsVisible = false;

        StackLayoutAddUser.IsVisible = true;
        StackLayoutRefreshlUser.IsVisible = true;
        StackLayoutCancelUser.IsVisible = false;
        AdminEdit.IsVisible = true;
        StackLayoutEditUser.IsVisible = true;
        StackLayoutSaveUser.IsVisible = false;
        StackLayoutSaveAdmin.IsVisible = false;

    }
}
