/*
 * Defines a MAUI resource dictionary whose entries come from a compiled XAML file and are loaded
 * when an instance is constructed.
 */
namespace Telerik.Theming.Telerik.Styles {
    
    
    /// <summary>
    /// TabView
    /// </summary>
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Telerik\\TabView.xaml")]
    public partial class TabView : global::Microsoft.Maui.Controls.ResourceDictionary {
        
        public TabView() {
            // Loads the entries declared in the XAML file into this dictionary; skipping this call
            // would leave it empty.
            this.InitializeComponent();
        }
    }
}
