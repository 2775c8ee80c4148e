/*
 * A XAML resource dictionary, compiled at build time, that loads its resources when constructed.
 */
namespace Telerik.Theming.Telerik.Styles
{
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Toolbar : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        /// <summary>
        /// Until the generated InitializeComponent runs, the dictionary holds no resources.
        /// </summary>
        public Toolbar() => InitializeComponent();
    }
}
