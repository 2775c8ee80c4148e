using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Text.Json;
using System.Threading.Tasks;
using MIRIVEL.MyClass; 
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace MIRIVEL
{
	public partial class MainPage : ContentPage
	{
		public MainPage()
		{
			InitializeComponent();

			NavigationPage.SetHasNavigationBar(this, false); // Explicitly disable NavigationPage's bar
			this.BackgroundColor = Colors.Transparent;      // Ensure background is transparent

            // Check if a user session exists
            if (DataModel.Get_Variable("ACCNO", "") != "")
            {
                var loginPage = new LoginPage();

                // Create a new modal navigation page with LoginPage as the root      
                var loginPage2 = new NavigationPage(loginPage)  
                {
                    BarBackgroundColor = Color.FromArgb("#3a0304"),
                    BarTextColor = Color.FromRgb(220, 189, 187),
                    Shadow = new Shadow { Brush = Brush.Black }
                };

                Navigation.PushModalAsync(loginPage2);
            }

        }


#region LOGIN PAGE

		// Focus the login button when Entry.Completed is triggered
		private void OnPasswordEntryCompleted(object sender, EventArgs e)
		{
			LoginButton.Focus(); // Move focus to the login button
		}
		public async void OnForgotPasswordLabelClicked(object sender, EventArgs e)
		{
            if (LoginAccount.Text == "") {
                ShowAlert("Alert","Please enter account number");
                LoginAccount.Focus();
                return;
            }

            String sEMail;
            String sAccount = LoginAccount.Text;

            // Check if the username or password is empty
            if (string.IsNullOrEmpty(LoginUsername.Text?.Trim()) || string.IsNullOrEmpty(LoginPassword.Text?.Trim()))
            {
                ForgotPasswordLayout.IsVisible = true;

                String pjson = await DataModel.HandleWebRequestAsync("https://portal.example/forgotpassword.php", JsonSerializer.Serialize(new { account_no = sAccount }));

                using var pdoc = JsonDocument.Parse(pjson);
                var proot = pdoc.RootElement;

                if (proot.GetProperty("Success").GetInt32() == 1)
                {
                    sEMail = proot.GetProperty("Message")
                              .EnumerateArray()
                              .FirstOrDefault(e=> e.GetProperty("PropertyName").GetString() == "email_address" )
                              .GetProperty("Value")
                              .GetString();

                    ForgotEmail.Text = Split_string(sEMail);

                    await ShowSharedPopupAsync("Forgot Password", "An email will be sent to the recorded email address on your account number "+ LoginAccount.Text + ". "+
                        "Be sure to confirm the email address in the box below before clicking Send button.");
                    return;
                }

                await ShowSharedPopupAsync("Failed", proot.GetProperty("Message").GetString());

                return;
            }

             String sUsername = LoginUsername.Text;
            String sPassword = LoginPassword.Text;

            SetBusy(true);

			//POST
			String json = await DataModel.HandleWebRequestAsync("https://portal.example/login_validate.php", JsonSerializer.Serialize(new { account_no = sAccount, username = sUsername, password = sPassword }));
           
            LoginButton.IsEnabled = false;

            SetBusy(false);

            using var doc = JsonDocument.Parse(json);
            var root = doc.RootElement;

            if (root.GetProperty("Success").GetInt32() == 0) {
                await ShowSharedPopupAsync("Unsuccessful", "Invalid account number, email, and password.");
                return;
            }

            var temp = await SecureStorage.GetAsync("RememberMe");
            if (temp == null)
            {
                // Save the 'Remember Me' state in SecureStorage
                await SecureStorage.SetAsync("RememberMe", RememberMeCheck.IsChecked ? "true" : "false");
                await SecureStorage.SetAsync("RememberMeAccount", LoginAccount.Text);
                Test();
            }

            var userId = root.GetProperty("UserId").GetString();
          
            var firstName = root.GetProperty("Firstname").GetString();

            DataModel.Set_Variable("ACCNO", sAccount);
            DataModel.Set_Variable("EMAIL", root.GetProperty("EMail").GetString());
            DataModel.Set_Variable("FIRSTNAME", firstName);
            DataModel.Set_Variable("USERID", userId);
           
            try
            {
                String smJson = await DataModel.HandleWebRequestAsync("https://portal.example/sm_validate.php", JsonSerializer.Serialize(new { account_no = sAccount, username = sUsername, userid = userId }));

                using var smDoc = JsonDocument.Parse(smJson);
                var smRoot = smDoc.RootElement;

                if (smRoot.GetProperty("Success").GetInt32() == 1)
                {
                    var smMessage = smRoot.GetProperty("Message");

                    var smFound = smMessage
                        .EnumerateArray()
                        .FirstOrDefault(e => e.GetProperty("PropertyName").GetString() == "sm_enabled");

                    if (smFound.ValueKind != JsonValueKind.Undefined)
                    {
                        if (smFound.GetProperty("Value").GetString() == "1")
                        {
                            DataModel.Set_Variable("DATATYPE", "LIVE");
                            await ShowSharedPopupAsync("LIVE DATA MODE", "You're now in LIVE DATA MODE.");
                        }
                        else {
                            DataModel.Set_Variable("DATATYPE", "TEST");
                            await ShowSharedPopupAsync("TEST DATA MODE", "You're now in TEST DATA MODE.");
                        }
                    }                  
                }
                else
                {
                    DataModel.Set_Variable("DATATYPE", "TEST");
                    await ShowSharedPopupAsync("TEST DATA MODE", "You're now in TEST DATA MODE.");
                }

            }
            catch { }

            var loginPage = new LoginPage();

            // Create a new modal navigation page with LoginPage as the root
            var loginPage2 = new NavigationPage(loginPage)
            {
                BarBackgroundColor = Color.FromArgb("#3a0304"),
                BarTextColor = Color.FromRgb(220, 189, 187),
                Shadow = new Shadow { Brush = Brush.Black }
            };

            await Navigation.PushModalAsync(loginPage2);

           
        }

        public async void TappedLoginGoogle(object sender, EventArgs e)
        {
            try
            {
                var result = await WebAuthenticator.AuthenticateAsync(new Uri(DataModel.Get_Variable("ALB","") + "/index.php"), new Uri("elrivel://callback"));
            }
            catch (Exception ex)
            {
                ShowAlert("Failed", ex.Message);
            }
        }

        public async void OnLoginClicked(object sender, EventArgs e)
        {

            if (LoginAccount.Text == "")
            {
                ShowAlert("Alert", "Please enter account number");
                LoginAccount.Focus();
                return;
            }

            if (LoginUsername.Text == "")
            {
                ShowAlert("Alert", "Please enter username");
                LoginUsername.Focus();
                return;
            }

            if (LoginPassword.Text == "")
            {
                ShowAlert("Alert", "Please enter password");
                LoginPassword.Focus();
                return;
            }
             
            String sAccount = LoginAccount.Text;
            String sUsername = LoginUsername.Text;
            String sPassword = LoginPassword.Text;

            SetBusy(true);

            //POST
            String json = await DataModel.HandleWebRequestAsync("https://portal.example/login_validate.php", JsonSerializer.Serialize(new { account_no = sAccount, username = sUsername, password = sPassword }));

            await Task.Delay(1000);

            LoginButton.IsEnabled = false;        
            
            SetBusy(false);
       
            using var doc = JsonDocument.Parse(json);
            var root = doc.RootElement;

            if (root.GetProperty("Success").GetInt32() == 0)
            {
                await ShowSharedPopupAsync("Unsuccessful", "Invalid account number, username, and password.");

                LoginButton.IsEnabled = true;
                
                return;
            }
            
           
            var userId = root.GetProperty("UserId").GetString();

            var firstName = root.GetProperty("Firstname").GetString();
 
            DataModel.Set_Variable("ACCNO", sAccount);


            if (string.IsNullOrEmpty(root.GetProperty("EMail").GetString())) {
                DataModel.Set_Variable("EMAIL", "info@"+sAccount+".com");
            } else
            {
                DataModel.Set_Variable("EMAIL", root.GetProperty("EMail").GetString());
            }
            
            DataModel.Set_Variable("ACCEMAIL", root.GetProperty("Account_EMail").GetString() ?? "");
            DataModel.Set_Variable("BLEASEEMAIL", root.GetProperty("Bounce_Lease_EMail").GetString() ?? "");
            DataModel.Set_Variable("ACCPN", root.GetProperty("Account_Phone_Number").GetString() ?? "");
            DataModel.Set_Variable("ACCWEB", root.GetProperty("Account_Website").GetString() ?? "");
            DataModel.Set_Variable("FIRSTNAME", firstName);
            DataModel.Set_Variable("USERID", userId);

            String sRemMePage = "";
            //REMEMBER ME? Save data first as details might change after.
            if (RememberMeCheck.IsChecked)
            {
                String token = JsonSerializer.Serialize(new { userid = userId, account_no = sAccount, username = sUsername, password = sPassword });

                await SaveData("RememberMe", lberrMessage, token);
                sRemMePage = "Your login details are being saved on this device to make the process faster and easier next time. ";
            }


            //STORE LAST USED ACCOUNT IF NOT YET LISTED
            var list2 = new List<string>();
            var Accs = new List<String>();

            String accs = await DataModel.HandleWebRequestAsync("https://www.portal.example/membership/gettopaccs.php", JsonSerializer.Serialize(new { account_no = sAccount }));
        
            using var docacc = JsonDocument.Parse(accs);
            var rootacc = docacc.RootElement;


            var accResult = rootacc.GetProperty("AccList")
                   .EnumerateArray()
                   .Select(e => e.GetProperty("AccNum").GetString())
                   .ToArray();

            Accs.AddRange(accResult);

            Boolean isFound = Accs.Any(acc => acc == sAccount);

            // If found do nothing. Else do below. 
            if (!isFound)
            {
                list2.Add(sAccount);
            }

            String token2 = String.Join(",", list2.ToArray());

            await DataModel.saveRecord("LastUsedAccount", token2);        
            var loginPage2 = new NavigationPage(new LoginPage())
            {
                BarBackgroundColor = Color.FromArgb("#3a0304"),
                BarTextColor = Color.FromRgb(220, 189, 187),
                Shadow = new Shadow { Brush = Brush.Black }
            };

            await Navigation.PushModalAsync(loginPage2);
        }
#endregion

#region SIGNUP PAGE
        public async void TappedSignupGoogle(object sender, EventArgs e)
        {          
            try
            {              
                var result = await WebAuthenticator.AuthenticateAsync(new Uri("https://portal.example/membership/flutterwave.php"), new Uri("elrivel://callback"));

                DataModel.Set_Variable("ALB", result.Properties["a"]);
                DataModel.Set_Variable("LINK", result.Properties["b"]);
                DataModel.Set_Variable("FAST", "https://portal.example/applyo/index.php?b=" + result.Properties["a"].Replace(" ", "+"));

                await Navigation.PopAsync();
            }
            catch (TaskCanceledException)
            {
                // This block runs when the user presses "Back"
                     await ShowSharedPopupAsync("Sign Up", "Sign up process was exited.");

                return;
            }
            catch (Exception ex)
            {
                // Handle other exceptions
                ShowAlert("Failed", ex.Message);
            }
        }

        private async void OnSignupClicked(object sender, EventArgs e)
        {
            // -------------------------------------------------------
            //        This below section is when clicking Sign Up
            // -------------------------------------------------------

            if (SignupFullName.Text == "")
            {
                ShowAlert("Alert","Please enter Full Name");
                SignupFullName.Focus();
                return;
            }

            // Validate inputs
            if (string.IsNullOrEmpty(SignupPhone.Text.Trim()))
            {
                ShowAlert("Required Field", "Please enter a valid phone number.");
                SignupPhone.Focus();
                return;
            }

            // Validate inputs
            if (string.IsNullOrEmpty(SignupEmailAddress.Text.Trim()))
            {
                ShowAlert("Required Field", "Please enter a valid emial address.");
                SignupEmailAddress.Focus();
                return;
            }

            // Validate inputs
            if (string.IsNullOrEmpty(SignupUsername.Text?.Trim()))
            {
                ShowAlert("Required Field", "Username is required to create an account.");
                SignupUsername.Focus();
                return;
            }

            if (string.IsNullOrEmpty(SignupPassword.Text?.Trim()))
            {
                ShowAlert("Required Field", "Password is required to create an account.");
                SignupPassword.Focus();
                return;
            }

            

            if (SignupPassword.Text != SignupConfirmPassword.Text)
            {
                ShowAlert("Password Mismatch", "Passwords are not match.");
                SignupConfirmPassword.Focus();
                return;
            }

            if (TermsAgreeCheck.IsChecked==false)
            {
                ShowAlert("Required","You must agree to the Terms of Service and Privacy Policy to continue.");
                TermsAgreeCheck.Focus();
                return;
            }

            String uname = SignupUsername.Text;
            String pass = SignupPassword.Text;

            SetBusy(true);

            String json = await DataModel.HandleWebRequestAsync("https://portal.example/check_admin.php", JsonSerializer.Serialize(new { username = uname, password = pass }));
            await Task.Delay(1000);

            SetBusy(false);

            using var doc = JsonDocument.Parse(json);
            var root = doc.RootElement;


            if (root.GetProperty("Success").GetInt32() == 0)
            {
                var message = root.GetProperty("Message").GetString();
                await ShowSharedPopupAsync("ERROR", message);
                return;
            }


           
            var userId = root.GetProperty("User_Id").GetString();      
            var fullName = root.GetProperty("Firstname").GetString();

            _ = LogTracker.LogClick("#86", userId, uname);

            List<string> tokens = new List<string> { fullName, SignupPhone.Text, SignupEmailAddress.Text, uname, pass, DataModel.Get_Variable("LINK", "") };
            String sLink = Uri.EscapeDataString(string.Join(",", tokens));

            String url = "";

#if ANDROID
            url = "https://portal.example/customauth.php?a=" + sLink + "&c=a";
#endif

#if WINDOWS
            url = "https://portal.example/customauth.php?a=" + sLink + "&c=w";
#endif

        

#if WINDOWS
            _ = DataModel.WinAuthenticatorSession(url, result =>
            {
            });
#endif


#if ANDROID
            try
            {
                WebAuthenticatorResult authResult = await WebAuthenticator.AuthenticateAsync(new Uri(url), new Uri("elrivel://"));     
                ShowAlert("Success", authResult.Properties["a"]);
               
            }
            catch (Exception ex)
            {                  
                ShowAlert("ERROR", ex.Message);
                return;
            }
#endif
        }
#endregion

        private async void OnToggleClicked(object sender, EventArgs e)
        {
            MessageLabel.IsVisible = false;

            ForgotPasswordLayout.IsVisible = false;

            if (LoginLayout.IsVisible)
            {
                LoginLayout.IsVisible = false;
                SignupLayout.IsVisible = true;

                BackgroundImage.IsVisible = true;
                PageTitle.Text = "Sign Up";

                SignupFullName.Text = "";
                SignupPhone.Text = "";
                SignupEmailAddress.Text = "";

                ToggleButton.Text = "Already have an account? Log In";
            }
            else
            {
                LoginLayout.IsVisible = true;
                SignupLayout.IsVisible = false;

                BackgroundImage.IsVisible = false;
                PageTitle.Text = "";

                ToggleButton.Text = "Don't have an account? Sign Up";
            }
        }

        private async void OnForgotPasswordTapped(object sender, EventArgs e)
        {
			if (LoginAccount.Text == "") {
				ShowAlert("Alert", "Please enter account number");
				LoginAccount.Focus();
				return;
			}
			MessageLabel.IsVisible = false;

            String sEMail;
            String sAccount = LoginAccount.Text;

			// Check if the username or password is empty
			if (string.IsNullOrEmpty(LoginUsername.Text?.Trim()) || string.IsNullOrEmpty(LoginPassword.Text?.Trim()))
			{
				ForgotPasswordLayout.IsVisible = true;

                String pjson = await DataModel.HandleWebRequestAsync("https://portal.example/forgotpassword.php", JsonSerializer.Serialize(new { account_no = sAccount }));


                using var pdoc = JsonDocument.Parse(pjson);
				var proot = pdoc.RootElement;

				if (proot.GetProperty("Success").GetInt32() == 1)
				{
					sEMail = proot.GetProperty("Message")
							  .EnumerateArray()
							  .FirstOrDefault(e => e.GetProperty("PropertyName").GetString() == "email_address")
							  .GetProperty("Value")
							  .GetString();

					ForgotEmail.Text = Split_string(sEMail);

					await ShowSharedPopupAsync("Forgot Password", "An email will be sent to the recorded email address on your account number " + LoginAccount.Text + ". " +
						"Be sure to confirm the email address in the box below before clicking Send button.");
					return;
				}

				await ShowSharedPopupAsync("Failed", proot.GetProperty("Message").GetString());

				return;
			}

            String username = LoginUsername.Text.Trim();
            String password = LoginPassword.Text.Trim();


            SetBusy(true);

			String loginPath = "https://portal.example/login_validate.php";
			String loginJsonBody = JsonSerializer.Serialize(new { account_no = sAccount, username = username, password = password });

			String loginJson = await DataModel.HandleWebRequestAsync(loginPath, loginJsonBody);

			using var loginDoc = JsonDocument.Parse(loginJson);
            var loginRoot = loginDoc.RootElement;

            if (loginRoot.GetProperty("Success").GetInt32()==0)
            {
                SetBusy(false);
                await ShowSharedPopupAsync("Unsuccessful", "Invalid account number, username, and password.");
                return;
            }
            
            var userId = loginRoot.GetProperty("UserId").GetString();

            String path = "https://portal.example/agreement_details.php";
            String jsonBody = JsonSerializer.Serialize(new { user_id = userId, account_no = sAccount });


            String json = await DataModel.HandleWebRequestAsync(path, jsonBody);

            SetBusy(false);

            using var doc = JsonDocument.Parse(json);
            var root = doc.RootElement;

            if (root.GetProperty("Success").GetInt32() == 1)
            {
                sEMail = root.GetProperty("Message")
                          .EnumerateArray()
                          .FirstOrDefault(e => e.GetProperty("PropertyName").GetString() == "email_address")
                          .GetProperty("Value")
                          .GetString();

                ForgotEmail.Text = Split_string(sEMail);              
                ForgotPasswordLayout.IsVisible = true;

                await ShowSharedPopupAsync("Forgot Password", "An email will be sent to the recorded email address on your account number " + LoginAccount.Text + ". " +
                    "Be sure to confirm the email address in the box below before clicking Send button.");              
            }
            else
            {
                await ShowSharedPopupAsync("Failed", root.GetProperty("Message").GetString());
            }
        }

        private async void OnForgotSendClicked(object sender, EventArgs e)
        {
            String path = "https://portal.example/forgot_send.php";
            String jsonBody = JsonSerializer.Serialize(new { account_no = LoginAccount.Text ?? "", mail_address = ForgotEmail.Text ?? "" });

            String json = await DataModel.HandleWebRequestAsync(path, jsonBody);
            
            SetBusy(false);

            using var doc = JsonDocument.Parse(json);
            var root = doc.RootElement;

            if (root.GetProperty("Success").GetInt32() == 1)
            {             
                await ShowSharedPopupAsync("An email has been sent to the recorded email address " + ForgotEmail.Text + ". Please check your inbox or spam folder.");

                LoginLayout.IsVisible = true;
                ForgotPasswordLayout.IsVisible = false;
            }
            else
            {
                // Check if the JSON contains a 404 or similar error
                if (root.TryGetProperty("StatusCode", out JsonElement statusCode) && statusCode.GetInt32() == 404)
                {
                    await ShowSharedPopupAsync("Failed", "The page you're looking for is not found. Please, try again later.");
                }
                else
                {
                    await ShowSharedPopupAsync("Failed", root.GetProperty("Message").GetString());
                }               
            }
        }
    }
}
