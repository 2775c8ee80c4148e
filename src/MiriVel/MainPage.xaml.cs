/*
 * Drives the sign-in screen: it collects credentials or sign-up details, posts them as JSON to the
 * login or signup endpoint and reacts to the HTTP status and body. Each time the page appears, it
 * loads translations, then six server field loaders in parallel, then the localized texts, and
 * only then checks for an upgrade and tries auto-login. Remembered credentials live in Preferences
 * (account, username) and SecureStorage (password), and are written or cleared on each successful
 * login. Every outcome is reported through the shared MessageLabel, whose colour and visibility
 * each handler sets again before use.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Application = Microsoft.Maui.Controls.Application;
using Telerik.Maui.Controls;
using System.Net;

namespace MIRIVEL
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Read by the back-button and toggle handlers to decide which form to switch to.
        /// </summary>
        ActiveForm currentForm;

        public MainPage()
        {
            InitializeComponent();
            // Binding the page to itself lets XAML bindings resolve against this page's own
            // properties.
            BindingContext = this;
            BackgroundImage.Source = GetDeviceBackground();
            // Not awaited, because a constructor cannot await, so the saved fields may be filled
            // in only after the constructor has returned.
            LoadRememberedCredentials();
        }

        protected override bool OnBackButtonPressed()
        {
            if (currentForm == ActiveForm.Signup)
            {
                // Return to login page
                SetActiveForm(ActiveForm.Login);
            }

            // Returning true consumes the back press, so the page is never popped. From the login
            // form a back press therefore does nothing.
            return true;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // OnAppearing runs on every appearance, so any message left from an earlier visit is
            // hidden and all the loading below runs again.
            MessageLabel.IsVisible = false;

            string lang = Preferences.Get("lang", "en");
            // Translations must finish loading before LoadUI reads them; otherwise the
            // placeholders would show text from the previous language or none at all.
            await LocalizationService.LoadTranslationsAsync(lang);

            // ✅ Load all field data from server
            var tasks = new[]
            {
                MIRIVEL.Assets.AssetData.LoadFieldsFromServer(),
                MIRIVEL.Clients.ClientData.LoadFieldsFromServer(),
                MIRIVEL.Rentals.RentalData.LoadFieldsFromServer(),
                MIRIVEL.Rentals.RentalData.LoadTransactionFieldsFromServer(),
                MIRIVEL.Tasks.TaskData.LoadFieldsFromServer(),
                MIRIVEL.Users.UserData.LoadFieldsFromServer()
            };

            // Each loader returns a string, and a non-blank one is treated as an error text. Blank
            // results are filtered out, so if every loader returns blank, the join gives "" and no
            // popup appears.
            var results = await Task.WhenAll(tasks);
            var errors = string.Join("\n", results.Where(e => !string.IsNullOrWhiteSpace(e)));

            if (!string.IsNullOrEmpty(errors))
            {
                // The popup only reports the errors; setup continues whether or not any loader
                // failed.
                SharedPopup.Show(errors, true,null,"Close");
            }
            // ✅ Continue with UI setup

            LoadUI();
            // Auto-login is attempted only when no upgrade is required.
            bool isUpdateRequired = await UpgradeRequired();
            if (!isUpdateRequired)
            {
                await Autologin();
            }
        }

        private void LoadUI()
        {
            // Each key is read from the translations loaded in OnAppearing.
            PageTitle.Text = LocalizationService.Get("login_title");
            LoginAccount.Placeholder = LocalizationService.Get("login_account");
            LoginUsername.Placeholder = LocalizationService.Get("login_username");
            LoginPassword.Placeholder = LocalizationService.Get("login_password");
            LoginButton.Text = LocalizationService.Get("login_button");
            SignupEmailAddress.Placeholder = LocalizationService.Get("signup_email_address");
            SignupButton.Text = LocalizationService.Get("signup_button");
            SignupUsername.Placeholder = LocalizationService.Get("signup_username");
            SignupPassword.Placeholder = LocalizationService.Get("signup_password");
            SignupConfirmPassword.Placeholder = LocalizationService.Get("signup_confirmpassword");
            SignupFullName.Placeholder = LocalizationService.Get("signup_fullname");
            SignupPhone.Placeholder = LocalizationService.Get("signup_phone");
            LabelRememberMeCheck.Text = LocalizationService.Get("login_remember_me");
            LabelForgotPassword.Text = LocalizationService.Get("login_forgot_password");
            ForgotEmail.Placeholder = LocalizationService.Get("login_forgot_password_enter_your_registered_email");
            ForgotSendButton.Text = LocalizationService.Get("login_forgot_password_send_reset_link");
        }

        private void OnToggleClicked(object sender, EventArgs e)
        {
            if (currentForm == ActiveForm.Login)
            {
                // switch to signup
                SetActiveForm(ActiveForm.Signup);
            }
            else if (currentForm == ActiveForm.Signup)
            {
                // back to login
                SetActiveForm(ActiveForm.Login);
            }
            else
            {
                // Any form other than Login or Signup falls back to Login.
                SetActiveForm(ActiveForm.Login);
            }
        }

        private async void OnLoginClicked(object sender, EventArgs e)
        {
            MessageLabel.IsVisible = false;
            MessageLabel.TextColor = Color.FromArgb("#f97378");
            // These are cleared before validation, so a failed or abandoned attempt does not keep
            // values from an earlier login.
            sLoginIsAdmin = "";
            sLoginEmail = "";
            // Fields are checked in order and the first empty one stops the attempt, so only one
            // message shows at a time.
            if (IsEmpty(LoginAccount, "login_message_require_fields")) return;
            if (IsEmpty(LoginUsername, "login_message_require_fields")) return;
            if (IsEmpty(LoginPassword, "login_message_require_fields")) return;

            var loginData = new
            {
                account = LoginAccount.Text,
                username = LoginUsername.Text,
                password = LoginPassword.Text
            };

            // The body serializes to {"account":…,"username":…,"password":…} with the raw,
            // untrimmed entry texts.
            var jsonContent = new StringContent(JsonConvert.SerializeObject(loginData), Encoding.UTF8, "application/json");

            BusyIndicator.Show(true);
            try
            {
                using var client = new HttpClient();
                var response = await client.PostAsync(HostApp.Url("https://portal.rentals.example/api/login.php"), jsonContent);
                // An empty body deserializes to null, which makes errorMessage null below. A body
                // that is not JSON throws and ends up in the catch block.
                var result = JsonConvert.DeserializeObject<dynamic>(await response.Content.ReadAsStringAsync());
                string errorMessage = result?.error;

                if (response.IsSuccessStatusCode) // HTTP 2xx
                {
                    // When SetLoginVariables returns false, no branch sets a message, so the page
                    // stays as it is once the busy indicator is hidden in finally.
                    if (SetLoginVariables(result))
                    {
                        if (RememberMeCheck.IsChecked)
                        {
                            Preferences.Set("account", LoginAccount.Text);
                            Preferences.Set("username", LoginUsername.Text);
                            await SecureStorage.Default.SetAsync("password", LoginPassword.Text);
                            // The password goes only to SecureStorage; any copy kept in
                            // Preferences is removed.
                            Preferences.Remove("password");
                        }
                        else
                        {
                            Preferences.Remove("account");
                            Preferences.Remove("username");
                            Preferences.Remove("password");
                            // With Remember me unchecked, every stored credential is removed, so
                            // the next launch starts with empty fields.
                            SecureStorage.Default.Remove("password");
                        }

                        // The indicator is hidden before navigating away. The return still runs
                        // the finally block, which hides it again.
                        BusyIndicator.Show(false);
                        await Shell.Current.GoToAsync("///menu");
                        return;
                    }
                }
                else if (response.StatusCode == HttpStatusCode.Forbidden) // HTTP 403
                {
                    // The server's error text is passed along with the localized key for the 403
                    // case.
                    MessageTextShow("login_account_not_confirmed", errorMessage);
                    MessageLabel.IsVisible = true;
                }
                else if (response.StatusCode == HttpStatusCode.Unauthorized) // HTTP 401
                {
                    MessageTextShow("login_invalid_credentials", errorMessage);
                    MessageLabel.IsVisible = true;
                }
                else
                {
                    // For other statuses the server's own error text wins, and the localized
                    // fallback is used only when the body has no error.
                    MessageLabel.Text = errorMessage ?? LocalizationService.Get("login_failed");
                    MessageLabel.IsVisible = true;
                }

            }
            catch (Exception ex)
            {
                // This catches network failures, unparsable bodies and runtime binder errors from
                // the dynamic result, and shows the exception message after the key.
                MessageTextShow("login_error", ": " + ex.Message);
                MessageLabel.IsVisible = true;
            }
            finally
            {
                BusyIndicator.Show(false);
            }
        }

        private async void OnSignupClicked(object sender, EventArgs e)
        {
            MessageLabel.IsVisible = false;
            MessageLabel.TextColor = Color.FromArgb("#f97378"); // Red default

            if (!ValidateSignupFields())
            {
                return;
            }

            var signupData = new
            {
                fullname = SignupFullName.Text,
                email = SignupEmailAddress.Text,
                phone = SignupPhone.Text,
                username = SignupUsername.Text,
                password = SignupPassword.Text,
                language = Preferences.Get("lang", "en")
            };

            var jsonContent = new StringContent(JsonConvert.SerializeObject(signupData), Encoding.UTF8, "application/json");

            BusyIndicator.Show(true);
            try
            {
                using var client = new HttpClient();
                var response = await client.PostAsync(HostApp.Url("https://portal.rentals.example/api/signup.php"), jsonContent);
                var result = JsonConvert.DeserializeObject<dynamic>(await response.Content.ReadAsStringAsync());

                if (response.IsSuccessStatusCode)
                {
                    string status = result?.status;
                    // A 2xx reply is further split by its status field; any status other than "ok"
                    // or "exists" gets the unknown-status message.
                    if (status == "ok")
                    {
                        MessageTextShow("signup_success", "");
                        MessageLabel.TextColor = Colors.LightGreen;
                        MessageLabel.IsVisible = true;
                        // The busy indicator hides after 1 s, but the success message stays for 5
                        // s more, so the switch back to login comes about 6 s after the reply.
                        await Task.Delay(1000);
                        BusyIndicator.Show(false);
                        await Task.Delay(5000);
                        // The sender and args are null; the toggle relies only on currentForm,
                        // which is Signup here, so it switches to Login.
                        OnToggleClicked(null, null); // Back to login
                    }
                    else if (status == "exists")
                    {
                        MessageTextShow("signup_token_resent", "");
                        MessageLabel.TextColor = Colors.Orange;
                        MessageLabel.IsVisible = true;
                    }
                    else
                    {
                        MessageTextShow("signup_unknown_status", "");
                        MessageLabel.TextColor = Color.FromArgb("#f97378");
                        MessageLabel.IsVisible = true;
                    }
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.Conflict)
                {
                    // A 409 shows the server's error text, or the localized "already confirmed"
                    // text when the body has none.
                    MessageLabel.Text = result?.error ?? LocalizationService.Get("signup_email_already_confirmed");
                    MessageLabel.TextColor = Color.FromArgb("#f97378");
                    MessageLabel.IsVisible = true;
                }
                else
                {
                    MessageLabel.Text = result?.error ?? LocalizationService.Get("signup_failed");
                    MessageLabel.TextColor = Color.FromArgb("#f97378");
                    MessageLabel.IsVisible = true;
                }
            }
            catch (Exception ex)
            {
                MessageTextShow("signup_error", ": " + ex.Message);
                MessageLabel.TextColor = Color.FromArgb("#f97378");
                MessageLabel.IsVisible = true;
            }
            finally
            {
                BusyIndicator.Show(false);
            }
        }

        private bool IsEmpty(RadEntry entry, string messageKey)
        {
            // Whitespace-only input counts as empty.
            if (string.IsNullOrWhiteSpace(entry.Text))
            {
                MessageTextShow(messageKey,"");
                MessageLabel.IsVisible = true;
                entry.IsValueValid = false;
                entry.Focus();
                // Returning true tells the caller to stop; the entry has already been marked
                // invalid and focused.
                return true;
            }
            return false;
        }

        private async void LoadRememberedCredentials()
        {
            // Both keys must exist; if either is missing, the form is left untouched.
            if (Preferences.ContainsKey("account") &&
               Preferences.ContainsKey("username"))
            {
                string password;
                try
                {
                    password = await SecureStorage.Default.GetAsync("password");
                    // A password still kept in Preferences is moved into SecureStorage and the
                    // preference is removed, so later reads find it in SecureStorage.
                    if (password == null && Preferences.ContainsKey("password"))
                    {
                        password = Preferences.Get("password", "");
                        await SecureStorage.Default.SetAsync("password", password);
                        Preferences.Remove("password");
                    }
                }
                catch (Exception)
                {
                    // Any storage failure leaves every field empty and the checkbox unchecked.
                    return;
                }

                if (password == null)
                {
                    // Without a password nothing is filled in, so a form with only account and
                    // username is never shown.
                    return;
                }

                LoginAccount.Text = Preferences.Get("account", "");
                LoginUsername.Text = Preferences.Get("username", "");
                LoginPassword.Text = password;
                RememberMeCheck.IsChecked = true;
            }
        }

        public static string GetDeviceBackground()
        {
            // Pixels divided by density give device-independent units; for example, 1080×2400 px
            // at density 3 gives 360×800.
            var screenWidth = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
            var screenHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;
            // The larger side is compared against 720, so orientation does not matter; 800 from
            // the example above takes the first branch.
            double maxDimension = Math.Max(screenWidth, screenHeight);

            if (maxDimension >= 720) // 7 inch devices
            {
                return "login_bg_phone.png";
            }
            else
            {
                return "login_bg_phone.png";
            }
        }

        private bool ValidateSignupFields()
        {
            MessageLabel.TextColor = Color.FromArgb("#f97378");
            // The label is made red and visible up front, so each failing check only needs to set
            // its text; it is hidden again only when every check passes.
            MessageLabel.IsVisible = true;

            // --- Fullname ---
            if (string.IsNullOrWhiteSpace(SignupFullName.Text) ||
                SignupFullName.Text.Trim().Split(' ').Length < 2)
            {
                MessageTextShow("signup_invalid_fullname", "");
                SignupFullName.Focus();
                SignupFullName.IsValueValid = false;
                return false;
            }

            // --- Phone ---
            var phone = SignupPhone.Text?.Trim();
            if (string.IsNullOrWhiteSpace(phone) ||
                !Regex.IsMatch(phone, @"^\+?\d{10,15}$")) // basic international check
            {
                MessageTextShow("signup_invalid_phone_number", "");
                SignupPhone.Focus();
                SignupPhone.IsValueValid = false;
                return false;
            }

            // --- Username ---
            var username = SignupUsername.Text?.Trim();
            if (string.IsNullOrWhiteSpace(username) ||
                username.Length < 8 ||
                username.Contains(" "))
            {
                MessageTextShow("signup_invalid_username", "");
                SignupUsername.Focus();
                SignupUsername.IsValueValid = false;
                return false;
            }

            // --- Password ---
            var password = SignupPassword.Text;
            // The password is not trimmed. It needs at least 8 characters, an ASCII letter and a
            // digit, so "password1" passes while "password" and "12345678" fail.
            if (string.IsNullOrWhiteSpace(password) ||
                password.Length < 8 ||
                !Regex.IsMatch(password, @"[A-Za-z]") ||
                !Regex.IsMatch(password, @"\d"))
            {
                MessageTextShow("signup_invalid_password", "");
                SignupPassword.Focus();
                SignupPassword.IsValueValid = false;
                return false;
            }

            // The comparison is exact and uses the untrimmed texts, so a trailing space in only
            // one field fails it.
            if (SignupPassword.Text != SignupConfirmPassword.Text)
            {
                MessageTextShow("signup_passwords_do_not_match", "");
                SignupConfirmPassword.Focus();
                SignupConfirmPassword.IsValueValid = false;
                return false;
            }

            // --- Email ---
            var email = SignupEmailAddress.Text?.Trim();
            if (string.IsNullOrWhiteSpace(email) ||
                !Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
            {
                MessageTextShow("signup_invalid_email_address", "");
                SignupEmailAddress.Focus();
                SignupEmailAddress.IsValueValid = false;
                return false;
            }

            // All checks passed, so the red label made visible at the start is hidden again.
            MessageLabel.IsVisible = false;
            return true;
        }
    }
}
