/*
 * Puts the users page into add/edit mode by toggling which layouts are visible, and enlarges
 * images while the pointer hovers over them. It also reloads field definitions, settings and the
 * user list from the server behind a busy indicator, stopping with a popup at the first error.
 */
using Microsoft.Maui.Controls;
using MIRIVEL.Settings;
using System;
using System.Threading.Tasks;

namespace MIRIVEL
{
    public partial class UsersPage : ContentPage
    {
        /// <summary>
        /// Leaves only the add/edit form and the cancel button visible.
        /// </summary>
        private void ShowAddEditButtons()
        {
            UsersGridView.IsVisible = false;
            AddEditUser.IsVisible = true;
            StackLayoutAddUser.IsVisible = false;
            StackLayoutRefreshlUser.IsVisible = false;
            StackLayoutCancelUser.IsVisible = true;
            AdminEdit.IsVisible = false;
            StackLayoutEditUser.IsVisible = false;
        }

        /// <summary>
        /// Non-image senders are ignored; the image grows to 120% over 100 ms.
        /// </summary>
        private async void OnPointerEntered(object sender, PointerEventArgs e)
        {
            if (sender is Image image)
                await image.ScaleTo(1.2, 100, Easing.CubicOut);
        }

        private async void OnPointerExited(object sender, PointerEventArgs e)
        {
            if (sender is Image image)
                await image.ScaleTo(1.0, 100, Easing.CubicIn);
        }

        private async void OnUsersGridDataRefresh(object sender, EventArgs e)
        {
            // Wraps the Task-returning refresh so other code can await it too.
            await UsersGridDataRefresh();
        }

        private async Task UsersGridDataRefresh()
        {
            BusyIndicator.Show(true);

            // Returns control to the UI loop so the busy indicator can appear before loading
            // starts.
            await Task.Yield();

            await SettingData.LoadFieldsFromServer();

            var (settings, error) = await SettingData.LoadSettingsFromApi();
            // The indicator is hidden before the popup, and Settings is left unchanged.
            if (!string.IsNullOrEmpty(error))
            {
                BusyIndicator.Show(false);
                SharedPopup.Show(error, true, null, "Close");
                return;
            }
            Settings = settings;

            AdminUsername.Text = Settings.Username;

            await Task.Yield();

            // Fills the existing Users collection.
            error = await MIRIVEL.Users.UserData.LoadUsersFromApi(Users);
            if (!string.IsNullOrEmpty(error))
            {
                BusyIndicator.Show(false);
                SharedPopup.Show(error, true, null, "Close");
                return;
            }

            BusyIndicator.Show(false);
        }
    }
}
