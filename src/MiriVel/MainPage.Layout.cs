/*
 * Builds the whole sign-in page in code: a gradient grid holding a hidden background image, a
 * scrollable column with logo, title, login, signup and forgot-password sections (only login
 * starts visible), a toggle button and a message box, then three overlays on top. Taps and clicks
 * are wired to the page's handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace MIRIVEL
{
	public partial class MainPage : ContentPage
	{
#region LAYOUT

        /// <summary>
        /// Starts hidden with ZIndex 0, so it lies beneath the scroll view added after it.
        /// </summary>
        private Image BackgroundImage;
        private Label PageTitle;
        private VerticalStackLayout LoginLayout;
        private RadEntry LoginAccount;
        private RadEntry LoginUsername;
        private RadEntry LoginPassword;
        private CheckBox RememberMeCheck;
        private Label LabelRememberMeCheck;
        private Label LabelForgotPassword;
        private Button LoginButton;
        private Image LoginButtonGoogle;
        private VerticalStackLayout SignupLayout;
        private RadEntry SignupFullName;
        private RadEntry SignupPhone;
        private RadEntry SignupUsername;
        private RadEntry SignupPassword;
        private RadEntry SignupConfirmPassword;
        private RadEntry SignupEmailAddress;
        private CheckBox TermsAgreeCheck;
        private Label LabelTermsAgreeCheck;
        private Button SignupButton;
        private Image SignupButtonGoogle;
        private VerticalStackLayout ForgotPasswordLayout;
        private RadEntry ForgotEmail;
        private Button ForgotSendButton;
        private Button ToggleButton;
        private Label MessageLabel;
        /// <summary>
        /// The busy indicator and both popups share ZIndex 9998 and are added last, so they cover
        /// the scroll content.
        /// </summary>
        private BusyIndicatorView BusyIndicator;
        private PopupMessageView SharedPopup;
        private PopupYesNoPrompt YesNoPopup;

        /// <summary>
        /// Every control field is assigned only here, so this must run before any handler reads
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            bool isAndroid = DeviceInfo.Platform == DevicePlatform.Android;

            Shell.SetNavBarIsVisible(this, false);
            BackgroundColor = Colors.Transparent;

            // Page background gradient
            var gradient = new LinearGradientBrush
            {
                StartPoint = new Point(0.6, 0),
                EndPoint = new Point(0, 0.1)
            };
            gradient.GradientStops.Add(new GradientStop { Color = Color.FromArgb("#303030"), Offset = 1f });

            var mainBgStop = new GradientStop { Offset = 2f };
            if (Application.Current != null && Application.Current.Resources.TryGetValue("myGridMainBg", out var mainBg))
            {
                mainBgStop.SetValue(GradientStop.ColorProperty, mainBg);
            }
            gradient.GradientStops.Add(mainBgStop);

            var mainGrid = new Grid { Background = gradient };

            BackgroundImage = new Image
            {
                Aspect = Aspect.AspectFill,
                IsVisible = false,
                ZIndex = 0
            };
            mainGrid.Children.Add(BackgroundImage);

            var contentStack = new VerticalStackLayout
            {
                Padding = new Thickness(30, 20, 30, 0),
                Spacing = 20
            };

            contentStack.Children.Add(new Image
            {
                Source = ImageSource.FromFile("logo2.png"),
                HeightRequest = 120,
                HorizontalOptions = LayoutOptions.Center
            });

            PageTitle = new Label
            {
                Text = "",
                TextColor = Colors.White,
                FontSize = 16,
                HorizontalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold
            };
            contentStack.Children.Add(PageTitle);

            // Login section
            LoginLayout = new VerticalStackLayout
            {
                Spacing = 15,
                WidthRequest = isAndroid ? 290 : 300
            };

            LoginAccount = new RadEntry { Placeholder = "Enter your account number", Keyboard = Keyboard.Numeric, FontSize = 16 };
            LoginLayout.Children.Add(LoginAccount);

            LoginUsername = new RadEntry { Placeholder = "Enter username", FontSize = 16 };
            LoginLayout.Children.Add(LoginUsername);

            LoginPassword = new RadEntry { Placeholder = "Enter password", IsPassword = true, FontSize = 16 };
            LoginLayout.Children.Add(LoginPassword);

            var rememberGrid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto)),
                VerticalOptions = LayoutOptions.Center
            };

            RememberMeCheck = new CheckBox { Color = isAndroid ? Colors.Black : Colors.WhiteSmoke };
            Grid.SetColumn(RememberMeCheck, 0);
            rememberGrid.Children.Add(RememberMeCheck);

            LabelRememberMeCheck = new Label
            {
                Text = "Remember Me",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 0),
                TextColor = Colors.DimGray
            };
            Grid.SetColumn(LabelRememberMeCheck, 1);
            rememberGrid.Children.Add(LabelRememberMeCheck);

            LabelForgotPassword = new Label
            {
                Text = "Forgot Password? ",
                TextColor = Colors.DimGray,
                FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5)
            };
            Grid.SetColumn(LabelForgotPassword, 2);
            var forgotTap = new TapGestureRecognizer();
            forgotTap.Tapped += OnForgotPasswordTapped;
            LabelForgotPassword.GestureRecognizers.Add(forgotTap);
            rememberGrid.Children.Add(LabelForgotPassword);

            LoginLayout.Children.Add(rememberGrid);

            LoginButton = new Button
            {
                Text = "Login",
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
                BackgroundColor = Color.FromArgb("#1E1E1E"),
                TextColor = Colors.White,
                Opacity = 0.9
            };
            LoginButton.Clicked += OnLoginClicked;
            LoginLayout.Children.Add(LoginButton);

            LoginButtonGoogle = new Image
            {
                Source = ImageSource.FromFile("google_signin.png"),
                IsVisible = isAndroid
            };
            var loginGoogleTap = new TapGestureRecognizer();
            loginGoogleTap.Tapped += TappedLoginGoogle;
            LoginButtonGoogle.GestureRecognizers.Add(loginGoogleTap);
            LoginLayout.Children.Add(LoginButtonGoogle);

            contentStack.Children.Add(LoginLayout);

            // Sign up section
            SignupLayout = new VerticalStackLayout
            {
                IsVisible = false,
                Spacing = 10,
                WidthRequest = isAndroid ? 290 : 300
            };

            SignupFullName = new RadEntry { Placeholder = "Full Name", Opacity = 0.75, FontSize = 16 };
            SignupLayout.Children.Add(SignupFullName);

            SignupPhone = new RadEntry { Placeholder = "Phone Number", Opacity = 0.75, FontSize = 16 };
            SignupLayout.Children.Add(SignupPhone);

            SignupUsername = new RadEntry { Placeholder = "Admin Username", Opacity = 0.75, FontSize = 16 };
            SignupLayout.Children.Add(SignupUsername);

            SignupPassword = new RadEntry { Placeholder = "Set a password", IsPassword = true, Opacity = 0.75, FontSize = 16 };
            SignupLayout.Children.Add(SignupPassword);

            SignupConfirmPassword = new RadEntry { Placeholder = "Repeat password", IsPassword = true, Opacity = 0.75, FontSize = 16 };
            SignupLayout.Children.Add(SignupConfirmPassword);

            SignupEmailAddress = new RadEntry { Placeholder = "Email Address", Opacity = 0.75, FontSize = 16 };
            SignupLayout.Children.Add(SignupEmailAddress);

            var termsGrid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star)),
                RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto))
            };

            TermsAgreeCheck = new CheckBox { Color = isAndroid ? Colors.Black : Colors.WhiteSmoke };
            Grid.SetRow(TermsAgreeCheck, 0);
            Grid.SetColumn(TermsAgreeCheck, 0);
            termsGrid.Children.Add(TermsAgreeCheck);

            LabelTermsAgreeCheck = new Label
            {
                Text = "I agree of the terms of service",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 0),
                TextColor = Colors.DimGray
            };
            Grid.SetRow(LabelTermsAgreeCheck, 0);
            Grid.SetColumn(LabelTermsAgreeCheck, 1);
            termsGrid.Children.Add(LabelTermsAgreeCheck);

            SignupLayout.Children.Add(termsGrid);

            var termsLinkLabel = new Label
            {
                FontSize = 12,
                TextColor = Colors.DimGray,
                Text = "https://portal.example/terms_of_service.php",
                Margin = new Thickness(0, -15, 0, 0)
            };
            Grid.SetRow(termsLinkLabel, 1);
            Grid.SetColumnSpan(termsLinkLabel, 2);
            SignupLayout.Children.Add(termsLinkLabel);

            SignupButton = new Button
            {
                Text = "Sign Up",
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
                BackgroundColor = Color.FromArgb("#1E1E1E"),
                TextColor = Colors.White,
                Opacity = 0.9
            };
            SignupButton.Clicked += OnSignupClicked;
            SignupLayout.Children.Add(SignupButton);

            SignupButtonGoogle = new Image
            {
                Source = ImageSource.FromFile("google_signup.png"),
                IsVisible = isAndroid
            };
            var signupGoogleTap = new TapGestureRecognizer();
            signupGoogleTap.Tapped += TappedSignupGoogle;
            SignupButtonGoogle.GestureRecognizers.Add(signupGoogleTap);
            SignupLayout.Children.Add(SignupButtonGoogle);

            contentStack.Children.Add(SignupLayout);

            // Forgot password section
            ForgotPasswordLayout = new VerticalStackLayout
            {
                IsVisible = false,
                Spacing = 15,
                WidthRequest = 290
            };

            ForgotEmail = new RadEntry { Placeholder = "Enter your registered email", Opacity = 0.75, FontSize = 16 };
            ForgotPasswordLayout.Children.Add(ForgotEmail);

            ForgotSendButton = new Button
            {
                Text = "Send Reset Link",
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
                BackgroundColor = Colors.Black,
                TextColor = Colors.White,
                Opacity = 0.9
            };
            ForgotSendButton.Clicked += OnForgotSendClicked;
            ForgotPasswordLayout.Children.Add(ForgotSendButton);

            contentStack.Children.Add(ForgotPasswordLayout);

            ToggleButton = new Button
            {
                Text = "Don't have an account? Sign Up",
                TextColor = Colors.DimGray,
                FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                FontSize = 14,
                BackgroundColor = Colors.Transparent
            };
            ToggleButton.Clicked += OnToggleClicked;
            contentStack.Children.Add(ToggleButton);

            // Message box, visible together with its label
            var messageBorder = new Border
            {
                StrokeThickness = 0,
                Opacity = 0.8,
                BackgroundColor = Colors.Transparent,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(12) },
                Margin = new Thickness(0, 5),
                HorizontalOptions = LayoutOptions.Center
            };

            MessageLabel = new Label
            {
                TextColor = Color.FromArgb("#F97378"),
                Padding = new Thickness(12),
                FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                FontSize = 13,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                WidthRequest = 330,
                BackgroundColor = Colors.Transparent
            };

            messageBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsVisible", source: MessageLabel));
            messageBorder.Content = MessageLabel;
            contentStack.Children.Add(messageBorder);

            var scrollView = new ScrollView { Content = contentStack };
            mainGrid.Children.Add(scrollView);

            // Overlays
            BusyIndicator = new BusyIndicatorView
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                ZIndex = 9998
            };
            mainGrid.Children.Add(BusyIndicator);

            SharedPopup = new PopupMessageView
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                ZIndex = 9998
            };
            mainGrid.Children.Add(SharedPopup);

            YesNoPopup = new PopupYesNoPrompt
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                ZIndex = 9998
            };
            mainGrid.Children.Add(YesNoPopup);

            Content = mainGrid;
        }
#endregion
	}
}
