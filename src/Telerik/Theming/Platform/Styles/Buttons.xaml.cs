/*
 * Provides the resources declared in the paired Buttons.xaml markup as a resource dictionary that
 * can be merged into other resources.
 */
namespace Telerik.Theming.Platform.Styles
{
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\Buttons.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Buttons : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        
        public Buttons()
        {
            // Fills this dictionary from the XAML; without this call it would have none of the
            // markup's entries.
            this.InitializeComponent();
        }
    }
}
