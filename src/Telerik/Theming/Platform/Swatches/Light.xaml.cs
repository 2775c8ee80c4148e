/*
 * Builds a MAUI resource dictionary whose RadPrimaryColor is the WinUI system accent color
 * SystemAccentColorDark1, copied channel by channel.
 */
namespace Telerik.Theming.Platform.Swatches
{
    public partial class Light : Microsoft.Maui.Controls.ResourceDictionary
    {
        public Light()
        {
            // Needs a running WinUI application, and the direct cast throws if the resource is not
            // a Windows.UI.Color.
            var color = (Windows.UI.Color)Microsoft.UI.Xaml.Application.Current.Resources["SystemAccentColorDark1"];
            this.Add("RadPrimaryColor", Microsoft.Maui.Graphics.Color.FromRgba(color.R, color.G, color.B, color.A));
            this.InitializeComponent();
        }
    }
}
