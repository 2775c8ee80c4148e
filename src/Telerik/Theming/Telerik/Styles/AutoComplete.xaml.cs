/*
 * A MAUI resource dictionary whose entries are defined in a compiled XAML file.
 */
namespace Telerik.Theming.Telerik.Styles {
    // Generated from XAML
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Telerik\\AutoComplete.xaml")]
    public partial class AutoComplete : global::Microsoft.Maui.Controls.ResourceDictionary {
	    
	    public AutoComplete() {
		    // Fills this dictionary with the XAML-defined resources; skipping this call leaves the
		    // dictionary empty.
		    InitializeComponent();
	    }
    }
}
