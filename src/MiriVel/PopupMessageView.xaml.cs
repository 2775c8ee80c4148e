/*
 * Shows a popup holding either a text message or an image loaded from a URL, styled as normal or
 * error from app-wide style resources. Show and ShowImage set up the controls and open the popup
 * after a 100 ms delay without being awaitable. ShowAsync does the same, then polls every 100 ms
 * until the close button is pressed. OnCloseClicked closes the popup, sets the flag that ends that
 * polling, and then awaits the callback stored by the last Show or ShowAsync call.
 */
using Microsoft.Maui.Controls;
using System;
using System.Net.Http.Json;
using System.Threading.Tasks;
using System.Text.Json;
using System.Net.Http;
using System.Linq.Expressions;
using Telerik.Maui.Controls.Compatibility;
using Telerik.Maui.Controls;
using Telerik.Maui;
using System.Security.Cryptography;
using Microsoft.Maui.ApplicationModel;

namespace MIRIVEL
{
    public partial class PopupMessageView : ContentView
    {
        /// <summary>
        /// Kept from the last Show or ShowAsync call; ShowImage leaves it unchanged, so a close
        /// after an image still runs the earlier callback.
        /// </summary>
        private Func<Task> _onCloseCallback;
		/// <summary>
		/// ShowAsync's wait loop exits only once OnCloseClicked sets this to true.
		/// </summary>
		private bool is_close = false;
		public PopupMessageView()
        {
            InitializeComponent();
        }
        
        public async void Show(string message,bool berror = false, Func<Task> onClose = null, string closeButton_text = "Close")
        {
            _onCloseCallback = onClose;
            MessageLabel.IsVisible = true;
            PopupImage.IsVisible = false;
            MessageLabel.Text = message;
            CloseButton.Text = closeButton_text;
            PopupBorder.WidthRequest = 300;
            // Undoes the black background that ShowImage sets, so the border style's background
            // shows again.
            PopupBorder.ClearValue(Microsoft.Maui.Controls.VisualElement.BackgroundProperty);
            if(berror)
            {
                PopupBorder.Style = Microsoft.Maui.Controls.Application.Current.Resources["mySharedPopupBorderErrorStyle"] as Microsoft.Maui.Controls.Style;
                MessageLabel.TextColor =  Microsoft.Maui.Graphics.Colors.White;
                MessageLabel.FontAttributes =  FontAttributes.Bold;
            }
            else
            {
                PopupBorder.Style = Microsoft.Maui.Controls.Application.Current.Resources["mySharedPopupBorderNormalStyle"] as Microsoft.Maui.Controls.Style;
                MessageLabel.TextColor = Microsoft.Maui.Graphics.Colors.Black;
                MessageLabel.FontAttributes = FontAttributes.Bold;
            }
            // Show is async void, so the caller regains control here, before the popup is open.
            await Task.Delay(100);
            Popup.IsOpen = true;
        }
        public async Task ShowAsync(string message, bool berror = false, Func<Task> onClose = null, string closeButton_text = "Close")
        {
            _onCloseCallback = onClose;
            MessageLabel.IsVisible = true;
            PopupImage.IsVisible = false;
            MessageLabel.Text = message;
            CloseButton.Text = closeButton_text;
            PopupBorder.WidthRequest = 300;
            PopupBorder.ClearValue(Microsoft.Maui.Controls.VisualElement.BackgroundProperty);
            if (berror)
            {
                PopupBorder.Style = Microsoft.Maui.Controls.Application.Current.Resources["mySharedPopupBorderErrorStyle"] as Microsoft.Maui.Controls.Style;
                MessageLabel.TextColor = Microsoft.Maui.Graphics.Colors.White;
                MessageLabel.FontAttributes = FontAttributes.Bold;
            }
            else
            {
                PopupBorder.Style = Microsoft.Maui.Controls.Application.Current.Resources["mySharedPopupBorderNormalStyle"] as Microsoft.Maui.Controls.Style;
                MessageLabel.TextColor = Microsoft.Maui.Graphics.Colors.Black;
                MessageLabel.FontAttributes = FontAttributes.Bold;
            }

            await Task.Delay(100);
            Popup.IsOpen = true;
            // Reset after opening so a close from an earlier popup cannot end this wait; with 100
            // ms polling, ShowAsync returns up to 100 ms after the click.
            is_close = false;
            while (!is_close)
            {
                await Task.Delay(100);
            }
        }
        public async void ShowImage(string imageurl)
        {
            PopupBorder.MaximumWidthRequest = 350;
            MessageLabel.IsVisible = false;
            PopupBorder.Background = Microsoft.Maui.Graphics.Colors.Black;
            // A string that is not an absolute URI makes the Uri constructor throw, and the popup
            // does not open.
            PopupImage.Source = ImageSource.FromUri(new Uri(imageurl));
            PopupImage.IsVisible = true;
            await Task.Delay(100);
            Popup.IsOpen = true;
        }
        private async void OnCloseClicked(object sender, EventArgs e)
        {
            Popup.IsOpen = false;
		    // Set before the callback is awaited, so ShowAsync can return while the callback is
		    // still running.
		    is_close = true;
			if (_onCloseCallback != null)
            {
                await _onCloseCallback();
            }
        }
    }
}
