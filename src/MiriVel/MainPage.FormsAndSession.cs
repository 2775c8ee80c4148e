/*
 * Runs the login page's three forms and sets up the signed-in session. SetActiveForm shows one of
 * the login, signup and forgot-password layouts and sets the matching localized title and toggle
 * text. The forgot-password handler checks an email and posts it to the reset endpoint, and the
 * Google handlers pass control to GoogleAuth. SetLoginVariables copies a login response into
 * shared fields and the stored JWT, and reports whether it held a token. Autologin sends saved
 * Google credentials to the login endpoint and goes to the menu when SetLoginVariables succeeds.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Telerik.Maui.Controls;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;
using System.Text;
using Microsoft.Maui.Storage;


namespace MIRIVEL
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Picks which of the three layouts SetActiveForm shows; the choice is kept in currentForm.
        /// </summary>
        private enum ActiveForm { Login, Signup, ForgotPassword }

        private async void OnForgotSendClicked(object sender, EventArgs e)
        {
            MessageLabel.IsVisible = false;
            MessageLabel.TextColor = Color.FromArgb("#f97378");

            string email = ForgotEmail?.Text?.Trim();

            if (string.IsNullOrWhiteSpace(email) ||
                !Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
            {
                MessageTextShow("login_please_enter_a_valid_email_address");
                MessageLabel.IsVisible = true;
                return;
            }

            try
            {
                // The request body is the JSON object {"email": "..."}.
                var jsonContent = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(new { email = email }), System.Text.Encoding.UTF8, "application/json");

                using var client = new HttpClient();
                var response = await client.PostAsync(HostApp.Url("https://rentals.example/api/forgot_password.php"), jsonContent);

                var responseString = await response.Content.ReadAsStringAsync();
                // The body is parsed before the status is checked so a failure's error field can
                // be shown; a body that isn't JSON throws into the catch below.
                var jsonResult = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(responseString);

                if (response.IsSuccessStatusCode)
                {
                    MessageTextShow("login_a_password_reset_link_has_been_sent_to_your_email");
                    MessageLabel.TextColor = Colors.Green;
                    // SetActiveForm hides MessageLabel, but it is shown again at the end of this
                    // method, so the green success text stays visible on the login form.
                    SetActiveForm(ActiveForm.Login);
                }
                else
                {
                    // The server's error text is used when present, otherwise the localized
                    // fallback; the cast turns the dynamic value into a string.
                    MessageLabel.Text = (string)(jsonResult?.error ?? LocalizationService.Get("login_forgot_password_request_failed"));
                    MessageLabel.TextColor = Color.FromArgb("#f97378");
                }
            }
            catch (Exception ex)
            {
                MessageTextShow("login_forgot_password_error", ": " + ex.Message);
                MessageLabel.TextColor = Color.FromArgb("#f97378");
            }

            // Every path that gets past the validation ends here, so success, server error and
            // exception messages are all made visible.
            MessageLabel.IsVisible = true;
        }


        /// <summary>
        /// The suffix is appended verbatim after the localized text, for example an exception
        /// message after ": ".
        /// </summary>
        private void MessageTextShow(string langcode, string error = "")
        {
            MessageLabel.Text = LocalizationService.Get(langcode) + error;
        }

        private void SetActiveForm(ActiveForm form)
        {
            currentForm = form;

            LoginLayout.IsVisible = (form == ActiveForm.Login);
            SignupLayout.IsVisible = (form == ActiveForm.Signup);
            ForgotPasswordLayout.IsVisible = (form == ActiveForm.ForgotPassword);

            // Callers that want a message on the new form must set MessageLabel.IsVisible after
            // this call.
            MessageLabel.IsVisible = false; // clear old errors

            switch (form)
            {
                case ActiveForm.Login:
                    PageTitle.Text = LocalizationService.Get("login_title");
                    ToggleButton.Text = LocalizationService.Get("signup_dont_have_an_account");
                    break;
                case ActiveForm.Signup:
                    PageTitle.Text = LocalizationService.Get("signup_create_a_new_account");
                    ToggleButton.Text = LocalizationService.Get("login_already_have_an_account");
                    break;
                case ActiveForm.ForgotPassword:
                    PageTitle.Text = LocalizationService.Get("login_title_forgot_password");
                    ToggleButton.Text = LocalizationService.Get("login_back_to_login");
                    break;
            }
        }


        private void OnForgotPasswordTapped(object sender, EventArgs e)
        {
            SetActiveForm(ActiveForm.ForgotPassword);
        }

        private async void TappedLoginGoogle(object sender, EventArgs e)
        {
            // Clears any typed account number and the stored one before the Google login starts.
            LoginAccount.Text = "";
            sLoginAccountNumber = "";
            await GoogleAuth("login");
        }

        private async void TappedSignupGoogle(object sender, EventArgs e)
        {
            // Google signup stops with a popup until the terms checkbox is ticked.
            if (!TermsAgreeCheck.IsChecked)
            {
                SharedPopup.Show("Please agree to the Terms of Service to continue.", true, null, "Close");
                return;
            }

            await GoogleAuth("signup");
        }


        /// <summary>
        /// Null data leaves every field null and returns false.
        /// </summary>
        private bool SetLoginVariables(dynamic data)
        {
            string token = data?.token;
            string username = data?.username;
            string accountNumber = data?.account_number;
            string isAdmin = data?.is_admin;
            string email = data?.email;

            // allowedAccess is replaced only when the response carries the list, even if no token
            // follows; otherwise the previous entries stay.
            if (data?.allowed_access != null)
            {
                allowedAccess.Clear();
                foreach (var dept in data.allowed_access)
                {
                    allowedAccess.Add(dept.ToString());
                }
            }

            // Success depends only on a non-empty token; username, account number, admin flag and
            // email may still be null.
            if (!string.IsNullOrEmpty(token))
            {
                AppShell.jwt_token = token;
                Preferences.Set("jwt_token", token);
                sLoginUsername = username;
                sLoginAccountNumber = accountNumber;
                sLoginIsAdmin = isAdmin;
                sLoginEmail = email;
                return true;
            }

            return false;
        }

        private async Task Autologin()
        {
            if (Preferences.Get("GoogleCode", "") != "")
            {
                // The saved Google code is URL-escaped inside the JSON body; the preference keys
                // must match the ones used when the values were saved.
                var jsonContent = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(new { token = Uri.EscapeDataString(Preferences.Get("GoogleCode", "")), account_number = Preferences.Get("GoogleAccoutNumber", ""), email = Preferences.Get("GoogleEmail", "") }), System.Text.Encoding.UTF8, "application/json");
                BusyIndicator.Show(true);
                try
                {
                    using var client = new HttpClient();
                    var response = await client.PostAsync(HostApp.Url("https://rentals.example/api/login.php"), jsonContent);

                    var responseString = await response.Content.ReadAsStringAsync();
                    var jsonResult = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(responseString);

                    if (response.IsSuccessStatusCode)
                    {
                        if (SetLoginVariables(jsonResult) == true)
                        {
                            // The absolute route "///menu" replaces the navigation stack, so the
                            // login page is not left behind it.
                            await Shell.Current.GoToAsync("///menu");
                            BusyIndicator.Show(false);
                            return;
                        }
                    }
                }
                catch (Exception)
                {
                }

                // A failed status, a missing token or a swallowed exception all reach this line,
                // which hides the indicator and leaves the user on the login page.
                BusyIndicator.Show(false);
            }
        }
    }
}
