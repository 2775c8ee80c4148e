/*
 * Code-behind for a XAML resource dictionary compiled ahead of time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Telerik.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Entry : ResourceDictionary
    {
        public Entry()
        {
            // Loads the dictionary's XAML-declared resources, so they exist once construction
            // finishes.
            InitializeComponent();
        }
    }
}
