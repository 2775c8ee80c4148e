/*
 * Builds a resource dictionary that merges in a caller-supplied data grid dictionary, then loads
 * its own compiled XAML resources.
 */
#pragma warning disable
namespace Telerik.Theming.Telerik.Styles
{
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class TreeDataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        public TreeDataGrid(global::Microsoft.Maui.Controls.ResourceDictionary datagrid)
        {
            // Keys defined in this dictionary's own XAML are looked up before merged ones, so they
            // override matching keys in the supplied dictionary.
            this.MergedDictionaries.Add(datagrid);
            
            InitializeComponent();
        }
    }
}
#pragma warning restore
