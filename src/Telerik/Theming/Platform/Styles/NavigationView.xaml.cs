/*
 * Defines a resource dictionary whose entries come from XAML compiled at build time and loaded on
 * construction.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationView : ResourceDictionary
    {
        public NavigationView()
        {
            // Loads the entries from the XAML markup; without this call the dictionary stays
            // empty.
            InitializeComponent();
        }
    }
}
