/*
 * Defines a MAUI resource dictionary compiled from XAML, whose constructor loads its entries from
 * the paired markup.
 */
namespace Telerik.Theming.Telerik.Styles {
    [Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class CheckBox : Microsoft.Maui.Controls.ResourceDictionary {
        public CheckBox() {
            // Without this call, the dictionary stays empty of the resources declared in the XAML.
            InitializeComponent();
        }
    }
}
