/*
 * Defines a MAUI resource dictionary whose entries come from its XAML, compiled ahead of time.
 */
namespace Telerik.Theming.Telerik.Styles {
    
    
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    #nullable enable
    public partial class Chart : global::Microsoft.Maui.Controls.ResourceDictionary {
        
        public Chart() {
            // Loads the XAML-defined resources; without this call the dictionary holds none of
            // them.
            InitializeComponent();
        }
    }
}
