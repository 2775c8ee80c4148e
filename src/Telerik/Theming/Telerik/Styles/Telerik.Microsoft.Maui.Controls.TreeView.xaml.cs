/*
 * Resource dictionary of tree view styles, built from a caller-supplied checkbox dictionary merged
 * in ahead of its own compiled XAML resources.
 */
namespace Telerik.Theming.Telerik.Styles {
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class TreeView : global::Microsoft.Maui.Controls.ResourceDictionary {
        
        public TreeView(global::Microsoft.Maui.Controls.ResourceDictionary checkbox) {
            // Merged before InitializeComponent, so the checkbox resources are already present
            // when this dictionary's XAML loads.
            this.MergedDictionaries.Add(checkbox);
            this.InitializeComponent();
        }
    }
}
