// Stand-in for the AdMob plugin Plugin.MauiMtAdmob (an ad service, not rebuilt):
// the members the app calls, serving no ad.
using Microsoft.Maui.Controls;

namespace Plugin.MauiMTAdmob.Controls
{
    public class MTAdView : ContentView
    {
        public static readonly BindableProperty AdsIdProperty = BindableProperty.Create(nameof(AdsId), typeof(string), typeof(MTAdView));
        public static readonly BindableProperty AdSizeProperty = BindableProperty.Create(nameof(AdSize), typeof(string), typeof(MTAdView));

        public string AdsId { get => (string)GetValue(AdsIdProperty); set => SetValue(AdsIdProperty, value); }
        public string AdSize { get => (string)GetValue(AdSizeProperty); set => SetValue(AdSizeProperty, value); }

        public event EventHandler AdsLoaded;
        public event EventHandler AdsFailedToLoad;

        /// <summary>No ad is served here: every load fails.</summary>
        public void LoadAd() => AdsFailedToLoad?.Invoke(this, EventArgs.Empty);
    }
}

namespace Plugin.MauiMTAdmob.Extra
{
    public enum AdSizeKind { Banner, MediumRectangle }
}
