/*
 * Adds a private nested class, holding nothing but an empty constructor, to a resource dictionary
 * whose XAML is compiled at build time.
 */
namespace Telerik.Theming.Platform.Styles {
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Platform\\DataGrid.xaml")]
    public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary {
        
        private sealed class ResourceScope {
            
            public ResourceScope() {
            }
        }
    }
}
