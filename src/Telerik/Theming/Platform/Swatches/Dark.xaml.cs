using System.Linq;

namespace Telerik.Theming.Platform.Swatches
{
    public partial class Dark : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        /// <summary>
        /// Needs a running WinUI Application, since the accent colour is read from its resources.
        /// </summary>
        public Dark()
        {
            //NOTE: You can set the Primary color here so it can be used instantly from other ResourceDictionaries

            Windows.UI.Color accentColorLight2 = (Windows.UI.Color)Microsoft.UI.Xaml.Application.Current.Resources["SystemAccentColorLight2"];
            // Added before InitializeComponent so RadPrimaryColor already exists when the XAML
            // palette loads; WinUI colour bytes map one-to-one onto MAUI RGBA components.
            this.Add("RadPrimaryColor", Microsoft.Maui.Graphics.Color.FromRgba(accentColorLight2.R, accentColorLight2.G, accentColorLight2.B, accentColorLight2.A));

            InitializeComponent();
        }
    }
}
