/*
 * Defines a XAML resource dictionary, compiled at build time, whose constructor loads the
 * resources from its paired markup.
 */
namespace Telerik.Theming.Telerik.Styles {
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class NavigationView : global::Microsoft.Maui.Controls.ResourceDictionary {
        public NavigationView() {
            // Without this call the dictionary would stay empty, because its resources are added
            // here.
            InitializeComponent();
        }
    }
}
