/*
 * Runs a Google login or signup from this page: it opens Google's consent screen through
 * WebAuthenticator, exchanges the returned authorization code for an access token, reads the
 * user's profile with that token, then posts the profile to the app's auth server. The code is
 * kept in Preferences under GoogleCode as soon as it arrives and is blanked again on several
 * failure paths and after a successful signup. For login, the server's account number is also
 * stored, and the app navigates to the menu. When the server reports an unconfirmed email,
 * ResendConfirmation is offered through a Yes/No popup.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;


namespace MIRIVEL
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Only "login" and "signup" are compared against mode; any other value sends an empty
        /// account number and, on server success, follows the login branch.
        /// </summary>
        private async Task GoogleAuth(string mode)
        {
            // The TaskCanceledException handler must stay ahead of the general Exception handler,
            // since it derives from Exception.
            try
            {
                // These stay empty unless the profile request succeeds, and they are what the auth
                // server receives.
                var authCode = "";
                var name = "";
                var avatar = "";
                var google_id = "";
                var email = "";
                var google_client_id = GlobalSettings.Get<string>("google_client_id_app", "");
                // The same redirect URI serves as the callback WebAuthenticator waits for and as a
                // token-exchange field, because OAuth requires it to match the one used in the
                // authorization request.
                var redirect_uri = "com.example.rentalapp:/callback";

                // This resolves when the browser reaches the callback URI; a cancelled browser
                // flow surfaces as TaskCanceledException and ends in the "timed out" popup.
                var authResult = await WebAuthenticator.AuthenticateAsync(
                    new System.Uri(HostApp.Url("https://accounts.google.com/o/oauth2/v2/auth?") +
                                   $"client_id={google_client_id}&redirect_uri={redirect_uri}&response_type=code" +
                                   $"&scope=openid%20email%20profile"),
                    new System.Uri(redirect_uri)
                );

                // The null-conditional also covers a null result; nothing has been stored yet, so
                // there is nothing to blank.
                if (authResult?.Properties == null || !authResult.Properties.ContainsKey("code"))
                {
                    SharedPopup.Show("Missing authorization code from Google login.", true, null, "Close");
                    return;
                }

                authCode = authResult.Properties["code"];
                // The code is stored before the exchange, so each later failure path below has to
                // reset it.
                Preferences.Set("GoogleCode", authCode);

                using (var http = new HttpClient())
                {
                    var tokenResponse = await http.PostAsync(HostApp.Url("https://oauth2.googleapis.com/token"), new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("code", authCode),
                        new KeyValuePair<string, string>("client_id", google_client_id),
                        new KeyValuePair<string, string>("redirect_uri", redirect_uri),
                        new KeyValuePair<string, string>("grant_type", "authorization_code")
                    }));

                    var tokenResult = await tokenResponse.Content.ReadAsStringAsync();
                    if (!tokenResponse.IsSuccessStatusCode)
                    {
                        Preferences.Set("GoogleCode", "");
                        SharedPopup.Show("Failed to retrieve access token.", true, null, "Close");
                        return;
                    }

                    // accessToken is null if the response has no access_token field.
                    dynamic tokenData = JsonConvert.DeserializeObject(tokenResult);
                    string accessToken = tokenData.access_token;

                    // This inner try lets profile-lookup errors blank GoogleCode, which the outer
                    // catch handlers do not do.
                    try
                    {
                        using (var userClient = new HttpClient())
                        {
                            var userResponse = await userClient.GetAsync(HostApp.Url("https://www.googleapis.com/oauth2/v1/userinfo?alt=json&access_token=") + accessToken);
                            if (!userResponse.IsSuccessStatusCode)
                            {
                                var errorContent = await userResponse.Content.ReadAsStringAsync();
                                // For example, mode "login" gives "Google login session expired or
                                // is invalid. Please login again."
                                SharedPopup.Show($"Google {mode} session expired or is invalid. Please {mode} again.", true, null, "Close");
                                Preferences.Set("GoogleCode", "");
                                return;
                            }
                            var userResult = await userResponse.Content.ReadAsStringAsync();
                            dynamic userData = JsonConvert.DeserializeObject(userResult);
                            // The userinfo response supplies picture and id, which are stored here
                            // as avatar and google_id.
                            email = userData.email;
                            name = userData.name;
                            avatar = userData.picture;
                            google_id = userData.id;
                            Preferences.Set("GoogleEmail", email);
                        }
                    }
                    catch (Exception ex)
                    {
                        SharedPopup.Show("Unexpected error while retrieving Google user info.", true, null, "Close");
                        Preferences.Set("GoogleCode", "");
                        return;
                    }

                    var account_number = "";
                    // Only a login sends the account number typed into LoginAccount; a signup
                    // sends an empty string.
                    if (mode == "login")
                    {
                        account_number = LoginAccount.Text;
                    }
                    string registerUrl = HostApp.Url("https://auth-server.example/api/google_auth.php");
                    var registerContent = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("email", email),
                        new KeyValuePair<string, string>("name", name),
                        new KeyValuePair<string, string>("avatar", avatar),
                        new KeyValuePair<string, string>("google_id", google_id),
                        new KeyValuePair<string, string>("mode", mode),
                        new KeyValuePair<string, string>("account_number", account_number),
                    });
                    using var httpClient = new HttpClient();
                    var registerResponse = await httpClient.PostAsync(registerUrl, registerContent);
                    var registerResponseContent = await registerResponse.Content.ReadAsStringAsync();
                    dynamic registerJson = JsonConvert.DeserializeObject(registerResponseContent);
                    // Both conditions must hold, so an HTTP 200 whose body has success false still
                    // goes to the error branch.
                    if (registerResponse.IsSuccessStatusCode && registerJson.success == true)
                    {
                        // A signup only blanks the code and stays on the page. A login saves the
                        // account number and navigates only when SetLoginVariables returns true.
                        if(mode == "signup")
                        {
                            Preferences.Set("GoogleCode", "");
                        }
                        else
                        {
                            Preferences.Set("GoogleAccoutNumber", Convert.ToString(registerJson.account_number));
                            if (SetLoginVariables(registerJson))
                            {
                                await Shell.Current.GoToAsync("///menu");
                            }
                        }
                    }
                    else
                    {
                        if (registerJson?.resend_confirmation == true)
                        {
                            string confirmEmailResult = registerJson?.error;
                            // The lambda captures email, so the resend targets the address just
                            // verified with Google; GoogleCode is left as it is on this path.
                            YesNoPopup.Show(confirmEmailResult, "Resend Email", "Close", () => ResendConfirmation(email), 200);
                        }
                        else
                        {
                            // When the server gives no error text, the fallback uses mode; for
                            // example, "signup" gives "signup failed.".
                            string signupFailedResult = registerJson.error ?? $"{mode} failed.";
                            SharedPopup.Show(signupFailedResult, true, null, "Close");
                            Preferences.Set("GoogleCode", "");
                        }
                    }
                }
            }
            catch (System.Threading.Tasks.TaskCanceledException)
            {
                // This also catches HttpClient timeouts, which throw TaskCanceledException.
                SharedPopup.Show($"Google {mode} timed out.", true, null, "Close");
            }
            catch (Exception ex)
            {
                // The code stored in GoogleCode is left untouched when an error reaches this
                // handler.
                SharedPopup.Show($"Unexpected error: {ex.Message}", true, null, "Close");
            }
        }

        /// <summary>Asks the server to send the account's confirmation email again.</summary>
        private async Task ResendConfirmation(string email)
        {
            try
            {
                using var http = new HttpClient();
                // Sends a JSON body of the form {"email": ...}, unlike the form-encoded posts in
                // GoogleAuth.
                var content = new StringContent(JsonConvert.SerializeObject(new { email }), System.Text.Encoding.UTF8, "application/json");
                var response = await http.PostAsync(HostApp.Url("https://auth-server.example/api/resend_confirmation.php"), content);
                // The body is parsed before the status is checked, so both branches can use the
                // server's message or error text. When the body is empty, result is null and the
                // default text is shown instead.
                dynamic result = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                if (response.IsSuccessStatusCode)
                    SharedPopup.Show((string)(result?.message ?? "Confirmation email sent."), false, null, "Close");
                else
                    SharedPopup.Show((string)(result?.error ?? "Could not resend the confirmation email."), true, null, "Close");
            }
            catch (Exception ex)
            {
                SharedPopup.Show($"Unexpected error: {ex.Message}", true, null, "Close");
            }
        }
    }
}
