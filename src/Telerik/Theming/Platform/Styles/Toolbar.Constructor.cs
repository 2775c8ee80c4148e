/*
 * A MAUI resource dictionary whose entries come from a XAML file that is compiled at build time.
 */
namespace Telerik.Theming.Platform.Styles {
    
    
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\Toolbar.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Toolbar : global::Microsoft.Maui.Controls.ResourceDictionary {
        
        public Toolbar() {
            // The generated InitializeComponent adds the XAML's resources to this dictionary, so
            // skipping the call would leave it empty.
            this.InitializeComponent();
        }
    }
}
