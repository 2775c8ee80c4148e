/*
 * Code-behind for a compiled XAML resource dictionary; constructing an instance loads its
 * resources.
 */
namespace Telerik.Theming.Telerik.Styles {
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class BusyIndicator : global::Microsoft.Maui.Controls.ResourceDictionary {
        public BusyIndicator() {
            // Populates the dictionary from its paired XAML; without this call the dictionary
            // stays empty.
            InitializeComponent();
        }
    }
}
