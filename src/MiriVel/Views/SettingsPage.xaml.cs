/*
 * Persists the user's theme choice under the "AppTheme" preference and rebuilds the app's
 * resources when a theme radio button is checked. On construction, the page checks the button that
 * matches the stored value. Each handler acts only when its button becomes checked. It saves the
 * value, replaces Application.Current.Resources with a fresh set from
 * App.CreateDefaultResourceDictionaries, and, except for Light, calls ApplyTheme.
 */
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using MIRIVEL.Services;

namespace MIRIVEL.Views;

public partial class SettingsPage : ContentPage
{
    public SettingsPage()
    {
        InitializeComponent();
        LoadPreferences();
    }

    private void LoadPreferences()
    {
        // A missing preference defaults to "System", and any unrecognised stored string also falls
        // through to the System button.
        switch (Preferences.Get("AppTheme", "System"))
        {
            case "Light":
                LightThemeRadio.IsChecked = true;
                break;
            case "Dark":
                DarkThemeRadio.IsChecked = true;
                break;
            case "Soft":
                SoftThemeRadio.IsChecked = true;
                break;
            default:
                SystemThemeRadio.IsChecked = true;
                break;
        }
    }

    private void OnLightThemeChanged(object sender, CheckedChangedEventArgs e)
    {
        // The false transition, when this button is unchecked, is ignored, so nothing is saved or
        // rebuilt then.
        if (e.Value)
        {
            Preferences.Set("AppTheme", "Light");
            // Replaces the whole resource dictionary rather than merging into it, and needs
            // Application.Current to be an App for the cast.
            if (Application.Current?.Resources != null)
                Application.Current.Resources = ((App)Application.Current).CreateDefaultResourceDictionaries();
        }
    }

    private void OnDarkThemeChanged(object sender, CheckedChangedEventArgs e)
    {
        if (e.Value)
        {
            if (DeviceInfo.Idiom == DeviceIdiom.Phone)
            {
                // Returns before saving, so "Dark" is never stored on a phone idiom, and the
                // System button is checked instead.
                SystemThemeRadio.IsChecked = true;
                _ = DisplayAlert("Device Incompatibility",
                    $"Forbidden: You can't use the Dark theme on an {DeviceInfo.DeviceType}", "OK");
                return;
            }

            Preferences.Set("AppTheme", "Dark");
            if (Application.Current?.Resources != null)
                Application.Current.Resources = ((App)Application.Current).CreateDefaultResourceDictionaries();
            Microsoft.Maui.Controls.Application.Current.ApplyTheme();
        }
    }

    private void OnSoftThemeChanged(object sender, CheckedChangedEventArgs e)
    {
        if (e.Value)
        {
            Preferences.Set("AppTheme", "Soft");
            if (Application.Current?.Resources != null)
                Application.Current.Resources = ((App)Application.Current).CreateDefaultResourceDictionaries();
            Microsoft.Maui.Controls.Application.Current.ApplyTheme();
        }
    }

    private void OnSystemThemeChanged(object sender, CheckedChangedEventArgs e)
    {
        if (e.Value)
        {
            Preferences.Set("AppTheme", "System");
            if (Application.Current?.Resources != null)
                Application.Current.Resources = ((App)Application.Current).CreateDefaultResourceDictionaries();
            Microsoft.Maui.Controls.Application.Current.ApplyTheme();
        }
    }
}
