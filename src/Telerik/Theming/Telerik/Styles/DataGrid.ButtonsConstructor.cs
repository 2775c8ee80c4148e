/*
 * Builds a MAUI resource dictionary from compiled DataGrid XAML, layered over a buttons dictionary
 * supplied by the caller.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using XamlFilePathAttribute = Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute;

namespace Telerik.Theming.Telerik.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("TelerikTheming\\Styles\\Telerik\\DataGrid.xaml")]
    public partial class DataGrid : ResourceDictionary
    {
        public DataGrid(ResourceDictionary buttons)
        {
            // Merged before InitializeComponent so that resources loaded from the XAML can resolve
            // entries from the buttons dictionary.
            MergedDictionaries.Add(buttons);
            InitializeComponent();
        }
    }
}
