using System;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.DataGrid;

namespace MIRIVEL
{
    public partial class UsersPage : ContentPage
    {
        // Stores selected user for status updates
        private dynamic selectedUser;

        public UsersPage()
        {
            /// <summary>
            /// Initializes the users page, sets the binding context, gets the logged-in user role via UserSecurity,
            /// toggles visibility for the Create User button based on admin role, and binds data.
            /// </summary>
            InitializeComponent();

            // Set binding context to this page
            BindingContext = this;

            // Get logged in user role from UserSecurity
            string role = UserSecurity.Role;

            // Decide visibility of create user button based on role
            CreateUserButton.IsVisible = (string.Equals(role, "admin", StringComparison.OrdinalIgnoreCase));

            // Load users and statuses
            _ = InitializeBindingsAsync();
        }

        /// <summary>
        /// Does nothing unless BindingContext is a UsersViewModel, so InitializeAsync only runs for
        /// that type.
        /// </summary>
        private async Task InitializeBindingsAsync()
        {
            /// <summary>
            /// Performs asynchronous initialization by calling InitializeAsync on the current view model safely.
            /// </summary>
            var viewModel = BindingContext as UsersViewModel;
            if (viewModel != null)
            {
                await viewModel.InitializeAsync();
            }
        }

        private async void GridCreateUserButton_Clicked(object sender, EventArgs e)
        {
            /// <summary>
            /// Validates required input fields, normalizes email, builds payload, and calls AdminUserService to create a new user.
            /// If successful, refreshes the grid; otherwise displays error messages from the API.
            /// </summary>
            GridCreateUserStatus.TextColor = Colors.Black;
            // Set before the awaits below so the message shows while the pickers and service are
            // pending.
            GridCreateUserStatus.Text = "Creating user...";

            // Validate dropdown selections and required fields
            string firstName = (GridCreateFirstName.Text ?? "").Trim();
            string lastName = (GridCreateLastName.Text ?? "").Trim();
            string email = UserSecurity.NormalizeEmail(GridCreateEmail.Text);
            // Trimming means leading or trailing spaces in a password are never sent.
            string password = (GridCreatePassword.Text ?? "").Trim();
            // Both pickers are awaited before any check runs, even when an earlier text field will
            // fail validation.
            string role = await GetGridSelectionValueAsync(GridCreateRolePicker);
            string status = await GetGridSelectionValueAsync(GridCreateStatusPicker);

            // Checks run in a fixed order and the first failure returns, so only one message shows
            // at a time.
            if (string.IsNullOrWhiteSpace(firstName))
            {
                // Validate first name
                GridCreateUserStatus.Text = "First Name is required.";
                GridCreateUserStatus.TextColor = Colors.Red;
                return;
            }

            if (string.IsNullOrWhiteSpace(lastName))
            {
                // Validate last name
                GridCreateUserStatus.Text = "Last Name is required.";
                GridCreateUserStatus.TextColor = Colors.Red;
                return;
            }

            if (string.IsNullOrWhiteSpace(email))
            {
                // Validate email presence
                GridCreateUserStatus.Text = "Email is required.";
                GridCreateUserStatus.TextColor = Colors.Red;
                return;
            }

            if (string.IsNullOrWhiteSpace(password))
            {
                // Validate password presence
                GridCreateUserStatus.Text = "Password is required.";
                GridCreateUserStatus.TextColor = Colors.Red;
                return;
            }

            if (string.IsNullOrWhiteSpace(role))
            {
                // Validate role presence
                GridCreateUserStatus.Text = "Please select a role.";
                GridCreateUserStatus.TextColor = Colors.Red;
                return;
            }

            if (string.IsNullOrWhiteSpace(status))
            {
                // Validate status presence
                GridCreateUserStatus.Text = "Please select a status.";
                GridCreateUserStatus.TextColor = Colors.Red;
                return;
            }

            // Optional fields
            string phoneNumber = GridCreatePhoneField.IsVisible ? (GridCreatePhone.Text ?? "").Trim() : "";
            string countryCode = GridCreateCountryCodePicker.IsVisible ? (await GetGridSelectionValueAsync(GridCreateCountryCodePicker) ?? "").Trim() : "";

            // Blank optional values become null rather than empty strings. The remaining profile
            // fields are always sent as null from this form.
            var payload = new
            {
                firstName = firstName,
                lastName = lastName,
                email = email,
                password = password,
                role = role,
                status = status,
                phoneNumber = string.IsNullOrWhiteSpace(phoneNumber) ? null : phoneNumber,
                countryCode = string.IsNullOrWhiteSpace(countryCode) ? null : countryCode,

                photoUrl = (string?)null,
                websiteUrl = (string?)null,
                companyName = (string?)null,
                licenseNumber = (string?)null,
                emailAddress = (string?)null
            };

            // A null result means failure, and LastOperationSucceeded tells an error reported by
            // the service apart from a null returned without one.
            var created = await AdminUserService.CreateUser(payload);

            if (created != null)
            {
                /// <summary>
                /// Clears the inline create form inputs, refreshes the user grid, and updates the status message on success.
                /// </summary>
                ClearGridCreateForm();
                // The grid refresh is dispatched to the UI thread, and the success message is set
                // only after it completes.
                await Dispatcher.DispatchAsync(async () =>
                {
                    await UsersGrid.RefreshAsync();
                });
                GridCreateUserStatus.Text = "User created successfully.";
                GridCreateUserStatus.TextColor = Colors.Green;
                return;
            }

            // LastErrorMessage is shown as given by the service.
            if (!AdminUserService.LastOperationSucceeded)
            {
                /// <summary>
                /// Shows an error notification using the API-provided message.
                /// </summary>
                GridCreateUserStatus.Text = AdminUserService.LastErrorMessage;
                GridCreateUserStatus.TextColor = Colors.Red;
                return;
            }

            /// <summary>
            /// Defensive fallback message if creation unexpectedly returns null without success.
            /// </summary>
            GridCreateUserStatus.Text = "Failed to create user.";
            GridCreateUserStatus.TextColor = Colors.Red;
        }

        private void ClearGridCreateForm()
        {
            /// <summary>
            /// Resets all create form fields to their initial empty state.
            /// </summary>
            GridCreateFirstName.Text = "";
            GridCreateLastName.Text = "";
            GridCreateEmail.Text = "";
            GridCreatePassword.Text = "";
            // -1 leaves the pickers with no selection, so the next submit must pick a role and
            // status again.
            GridCreateRolePicker.SelectedIndex = -1;
            GridCreateStatusPicker.SelectedIndex = -1;

            GridCreatePhone.Text = "";
            GridCreateCountryCodePicker.SelectedIndex = -1;
        }

        /// <summary>
        /// Returns the Value from the currently selected option in SfPicker/SfComboBox.
        /// </summary>
        private async Task<string> GetGridSelectionValueAsync(object pickerOrCombo)
        {
            var selection = await AdaptivePicker.GetSelectionAsync(pickerOrCombo as Microsoft.Maui.Controls.View);
            // No selection or a null Value yields "", which the validation treats as missing.
            return selection?.Value?.ToString() ?? "";
        }

        /// <summary>
        /// Builds the grid cell template that shows a user's status.
        /// </summary>
        private static DataTemplate CreateStatusCellTemplate()
        {
            // The factory runs for each cell it builds, and each label binds to the Status
            // property of that row's item.
            return new DataTemplate(() =>
            {
                var statusLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(3),
                    WidthRequest = 120,
                    FontSize = 12
                };
                statusLabel.SetBinding(Label.TextProperty, "Status");
                return statusLabel;
            });
        }
    }
}
