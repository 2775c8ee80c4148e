/*
 * Backs a .NET MAUI resource dictionary whose entries come from its paired XAML, compiled at build
 * time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataForm: ResourceDictionary {

        public DataForm() {
            // Loads the XAML entries into this dictionary; without this call it stays empty.
            InitializeComponent();
        }
    }
}
