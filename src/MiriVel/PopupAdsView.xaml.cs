/*
 * Shows a popup sized by the caller, keeps its close button disabled through a countdown, then
 * polls until the popup is closed. If the ad fails to load, the ad area is hidden, the popup
 * shrinks to 200 high and a reload starts. A later successful load restores the stored height, so
 * ShowAsync must run first to set _height.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;
using Plugin.MauiMTAdmob.Controls;
using Plugin.MauiMTAdmob.Extra;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MIRIVEL
{
    public partial class PopupAdsView : ContentView
    {
        private int _width;
        private int _height;
        /// <summary>
        /// Set while a reload is pending, so failure events arriving within those 1.5 seconds start
        /// no further reload.
        /// </summary>
        private bool IsAdsLoading;
        private readonly CancellationTokenSource _cts = new();

        public PopupAdsView()
        {
            InitializeComponent();
        }

        public async Task ShowAsync(int width = 400, int height = 400, int lockSeconds = 10)
        {
            // Apply size first
            PopupBorder.WidthRequest = width;
            PopupBorder.HeightRequest = height;
            // The inner grid is 20 smaller than the border on each axis, e.g. 400 by 400 gives 380
            // by 380.
            PopupGrid.WidthRequest = width - 20;
            PopupGrid.HeightRequest = height - 20;

            _width = width;
            _height = height;

            PopupBorder.Style = (Style)Application.Current.Resources["mySharedPopupBorderNormalStyle"];

            Popup.IsOpen = true;

            // Lock close button
            CloseButton.IsEnabled = false;
            var countdownActive = true;

            // ShowAsync returns only after OnCloseClicked sets IsOpen to false, checked every 100
            // ms.
            while (Popup.IsOpen)
            {
                if (countdownActive)
                {
                    // With lockSeconds 10 the text counts 10 down to 1 over about ten seconds.
                    // Zero or a negative value skips straight to enabling the button.
                    for (var remaining = lockSeconds; remaining > 0; remaining--)
                    {
                        CloseButton.Text = $"Close in ({remaining}) sec{(remaining == 1 ? "" : "s")}";
                        await Task.Delay(1000);
                    }

                    countdownActive = false;

                    // Countdown finished → enable close button
                    CloseButton.Text = "Close";
                    CloseButton.IsEnabled = true;
                }

                await Task.Delay(100);
            }

        }

        private void OnCloseClicked(object sender, EventArgs e)
        {
            Popup.IsOpen = false;
        }

        private async void OnAdsFailedToLoad(object sender, EventArgs e)
        {
            if (IsAdsLoading) { return; }
            AdsRental.IsVisible = false;
            PopupBorder.HeightRequest = 200;
            PopupGrid.HeightRequest = 180;
            IsAdsLoading = true;
            Ads.LoadAd();
            // Keeps the guard set for 1.5 seconds after the reload is requested.
            await Task.Delay(1500);
            IsAdsLoading = false;
        }

        private void OnAdsLoaded(object sender, EventArgs e)
        {
            // Restores the size only when a failure had hidden the ad area.
            if (!AdsRental.IsVisible)
            {
                AdsRental.IsVisible = true;
                PopupBorder.HeightRequest = _height;
                PopupGrid.HeightRequest = _height - 20;
            }
        }
    }
}
